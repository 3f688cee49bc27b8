/*
 * Saves the state of one timed event as a protobuf-net message: its name, points collected now and
 * last time, a list of reward-collected flags, an enabled flag, a start time, an end time and a
 * time zone value. The class only stores these values. No code here checks that endTime follows
 * startTime or that rewardCollected has one entry per reward. Points are four-byte floats, and
 * values equal to their defaults are left out when written.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using ProtoBuf;

namespace PlayerSave
{
	[ProtoContract(Name="WeekendEvent")]
	[Serializable]
	public class WeekendEvent : IExtensible
	{
		private string _name = string.Empty;

		private float _pointsCollectedLast;

		private float _pointsCollected;

		/// <summary>
		/// A readonly list of flags kept in position order. It has no IsPacked setting, so each
		/// bool is written with its own tag, two bytes per entry, and loading appends to this
		/// existing list in order.
		/// </summary>
		private readonly List<bool> _rewardCollected = new List<bool>();

		private bool _isEnabled;

		private long _startTime;

		private long _endTime;

		/// <summary>
		/// A signed int, so values on either side of zero fit; its unit isn't fixed here.
		/// </summary>
		private int _timeZone;

		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="name", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue("")]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				this._name = value;
			}
		}

		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="pointsCollectedLast", DataFormat=global::ProtoBuf.DataFormat.FixedSize), DefaultValue(0f)]
		public float pointsCollectedLast
		{
			get
			{
				return this._pointsCollectedLast;
			}
			set
			{
				this._pointsCollectedLast = value;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="pointsCollected", DataFormat=global::ProtoBuf.DataFormat.FixedSize), DefaultValue(0f)]
		public float pointsCollected
		{
			get
			{
				return this._pointsCollected;
			}
			set
			{
				this._pointsCollected = value;
			}
		}

		[global::ProtoBuf.ProtoMember(4, Name="rewardCollected", DataFormat=global::ProtoBuf.DataFormat.Default)]
		public List<bool> rewardCollected
		{
			get
			{
				return this._rewardCollected;
			}
		}

		[global::ProtoBuf.ProtoMember(5, IsRequired=false, Name="isEnabled", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
		public bool isEnabled
		{
			get
			{
				return this._isEnabled;
			}
			set
			{
				this._isEnabled = value;
			}
		}

		[global::ProtoBuf.ProtoMember(6, IsRequired=false, Name="startTime", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public long startTime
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

		[global::ProtoBuf.ProtoMember(7, IsRequired=false, Name="endTime", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public long endTime
		{
			get
			{
				return this._endTime;
			}
			set
			{
				this._endTime = value;
			}
		}

		[global::ProtoBuf.ProtoMember(8, IsRequired=false, Name="timeZone", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int timeZone
		{
			get
			{
				return this._timeZone;
			}
			set
			{
				this._timeZone = value;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
