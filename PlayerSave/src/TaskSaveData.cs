/*
 * Stores one task's saved counters and flags as a protobuf-net message: a click total, a remaining
 * cooldown, and active and disabled flags. Nothing here ties the fields to each other. The two
 * flags are independent, so a task can be saved as both active and disabled.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace PlayerSave
{
	[ProtoContract(Name="TaskSaveData")]
	[Serializable]
	public class TaskSaveData : IExtensible
	{
		private int _totalClicks;

		/// <summary>
		/// Unsigned, so it can't hold a negative cooldown; subtracting past zero in unchecked code
		/// wraps to a value near 4.29 billion instead of stopping at 0.
		/// </summary>
		private uint _cooldownLeft;

		private bool _isActive;

		private bool _isDisabled;

		[global::ProtoBuf.ProtoMember(1, IsRequired=false, Name="totalClicks", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0)]
		public int totalClicks
		{
			get
			{
				return this._totalClicks;
			}
			set
			{
				this._totalClicks = value;
			}
		}

		/// <summary>
		/// TwosComplement on a uint writes a plain varint, so a cooldown of 0 to 127 takes one
		/// byte.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired=false, Name="cooldownLeft", DataFormat=global::ProtoBuf.DataFormat.TwosComplement), DefaultValue(0L)]
		public uint cooldownLeft
		{
			get
			{
				return this._cooldownLeft;
			}
			set
			{
				this._cooldownLeft = value;
			}
		}

		[global::ProtoBuf.ProtoMember(3, IsRequired=false, Name="isActive", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
		public bool isActive
		{
			get
			{
				return this._isActive;
			}
			set
			{
				this._isActive = value;
			}
		}

		[global::ProtoBuf.ProtoMember(4, IsRequired=false, Name="isDisabled", DataFormat=global::ProtoBuf.DataFormat.Default), DefaultValue(false)]
		public bool isDisabled
		{
			get
			{
				return this._isDisabled;
			}
			set
			{
				this._isDisabled = value;
			}
		}

		private IExtension extensionObject;

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
