/*
 * Holds one song's saved state as a protobuf-net message: three text fields, an int sales count,
 * two flags, an ordered list of PromoProject entries, album, bracket and key strings, and a 64-bit
 * sales figure. Each member is a plain field behind a property. The serializer reads and writes
 * each member by its tag number, so the tags, not the property names, fix the wire layout. A
 * member whose value equals its DefaultValue is left out of the output, and an omitted member
 * keeps its initialized value on load. Fields this class doesn't declare are kept in the extension
 * object, so they survive a load and save.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace PlayerSave
{
	[ProtoContract(Name="SongInfo")]
	[Serializable]
	public class SongInfo : IExtensible
	{
		/// <summary>
		/// Starts as an empty string rather than null, so an unnamed song matches the declared
		/// default of "" and reads back the same after a round trip.
		/// </summary>
		private string _songName = string.Empty;
		
		private string _songDescription1 = string.Empty;
		
		private string _songDescription2 = string.Empty;
		
		private int _songSales;

		private bool _isGeneric;

		private bool _isFinished;

		/// <summary>
		/// Readonly and created up front because the property has no setter. On load the serializer
		/// appends decoded PromoProject items to this existing list, and the items are written and
		/// read back in list order.
		/// </summary>
		private readonly List<PromoProject> _projectCycle = new List<PromoProject>();

		private string _albumID = string.Empty;

		private int _bracketWeight;

		private string _bracketKey = string.Empty;

		private long _serverSideVoterSales;

		private string _globalKey = string.Empty;

		/// <summary>
		/// Tag 1; a save is decoded field by field by number, so data already written depends on
		/// these tags staying the same.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="songName", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string songName
		{
			get
			{
				return this._songName;
			}
			set
			{
				this._songName = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="songDescription1", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string songDescription1
		{
			get
			{
				return this._songDescription1;
			}
			set
			{
				this._songDescription1 = value;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="songDescription2", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string songDescription2
		{
			get
			{
				return this._songDescription2;
			}
			set
			{
				this._songDescription2 = value;
			}
		}

		/// <summary>
		/// TwosComplement writes the int as a plain varint, so counts from 0 to 127 take one byte
		/// and any negative value takes ten.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="songSales", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int songSales
		{
			get
			{
				return this._songSales;
			}
			set
			{
				this._songSales = value;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="isGeneric", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
		public bool isGeneric
		{
			get
			{
				return this._isGeneric;
			}
			set
			{
				this._isGeneric = value;
			}
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="isFinished", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
		public bool isFinished
		{
			get
			{
				return this._isFinished;
			}
			set
			{
				this._isFinished = value;
			}
		}

		/// <summary>
		/// Has no DefaultValue, so an empty list writes nothing, and a missing field on load leaves
		/// the list empty.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, Name="projectCycle", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<PromoProject> projectCycle
		{
			get
			{
				return this._projectCycle;
			}
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired=false, Name="albumID", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string albumID
		{
			get
			{
				return this._albumID;
			}
			set
			{
				this._albumID = value;
			}
		}

		[global::ProtoBuf.ProtoMember(9, IsRequired=false, Name="bracketWeight", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int bracketWeight
		{
			get
			{
				return this._bracketWeight;
			}
			set
			{
				this._bracketWeight = value;
			}
		}

		[global::ProtoBuf.ProtoMember(10, IsRequired=false, Name="bracketKey", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string bracketKey
		{
			get
			{
				return this._bracketKey;
			}
			set
			{
				this._bracketKey = value;
			}
		}

		/// <summary>
		/// A long, unlike songSales, so it holds totals beyond int's limit of about 2.1 billion.
		/// </summary>
		[global::ProtoBuf.ProtoMember(11, IsRequired=false, Name="serverSideVoterSales", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public long serverSideVoterSales
		{
			get
			{
				return this._serverSideVoterSales;
			}
			set
			{
				this._serverSideVoterSales = value;
			}
		}

		[global::ProtoBuf.ProtoMember(12, IsRequired=false, Name="globalKey", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string globalKey
		{
			get
			{
				return this._globalKey;
			}
			set
			{
				this._globalKey = value;
			}
		}

		/// <summary>
		/// Stores fields found in the input that this class doesn't declare; it stays null until
		/// the helper below creates it.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// protobuf-net calls this with createIfMissing true to store unknown fields while reading,
		/// and calls it again while writing to emit them back.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
