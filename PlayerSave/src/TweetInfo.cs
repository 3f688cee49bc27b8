/*
 * Saves one posted tweet as a protobuf-net message: a start time and a duration, a fame value and
 * a bonus, an index and a file name for a tweet list, and body, hashtag and extra-event strings.
 * The properties are plain storage. How startTime and duration combine, and how fameBonus relates
 * to fame, is decided by the callers. Both floats are written as fixed four-byte values, the
 * integers as varints, and each string at its empty default is left out.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace PlayerSave
{
	[ProtoContract(Name="TweetInfo")]
	[Serializable]
	public class TweetInfo : IExtensible
	{
		/// <summary>
		/// Unsigned 64-bit, so it holds any non-negative count up to about 1.8e19; its unit is set
		/// by the caller.
		/// </summary>
		private ulong _startTime;

		private uint _duration;

		private float _fame;

		private int _tweetListIndex;

		private string _tweetListFile = string.Empty;

		private string _body = string.Empty;

		private string _hashtags = string.Empty;

		private string _additionalEvents = string.Empty;

		private float _fameBonus;

		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="startTime", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0f)]
		public ulong startTime
		{
			get
			{
				return this._startTime;
			}
			set
			{
				this._startTime = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="duration", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint duration
		{
			get
			{
				return this._duration;
			}
			set
			{
				this._duration = value;
			}
		}

		/// <summary>
		/// FixedSize makes this exactly four bytes on the wire, the standard protobuf encoding for
		/// a float.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="fame", DataFormat=global::ProtoBuf.DataFormat.FixedSize), DefaultValue(0f)]
		public float fame
		{
			get
			{
				return this._fame;
			}
			set
			{
				this._fame = value;
			}
		}

		/// <summary>
		/// A plain int with no range check here; a negative value is written as a ten-byte varint.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="tweetListIndex", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int tweetListIndex
		{
			get
			{
				return this._tweetListIndex;
			}
			set
			{
				this._tweetListIndex = value;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="tweetListFile", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string tweetListFile
		{
			get
			{
				return this._tweetListFile;
			}
			set
			{
				this._tweetListFile = value;
			}
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="body", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string body
		{
			get
			{
				return this._body;
			}
			set
			{
				this._body = value;
			}
		}

		[global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="hashtags", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string hashtags
		{
			get
			{
				return this._hashtags;
			}
			set
			{
				this._hashtags = value;
			}
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired=false, Name="additionalEvents", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string additionalEvents
		{
			get
			{
				return this._additionalEvents;
			}
			set
			{
				this._additionalEvents = value;
			}
		}

		/// <summary>
		/// Kept as a separate field from fame, so both values are saved and restored on their own.
		/// </summary>
		[global::ProtoBuf.ProtoMember(9, IsRequired=false, Name="fameBonus", DataFormat=global::ProtoBuf.DataFormat.FixedSize), DefaultValue(0f)]
		public float fameBonus
		{
			get
			{
				return this._fameBonus;
			}
			set
			{
				this._fameBonus = value;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
