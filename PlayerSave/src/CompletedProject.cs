/*
 * Holds the saved record of one completed project as a protocol buffer message that protobuf-net
 * reads and writes. Each property is bound to a fixed field tag. Members left at their
 * DefaultValue are not written, so the constructor's starting values are what a reader sees for
 * absent fields. The guests list is created once and only filled, never replaced, and the
 * extension store keeps any fields this class does not declare so they survive a load and save.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PlayerSave
{
	/// <summary>
	/// The contract name and the tag numbers below define the saved format; renumbering or reusing
	/// a tag makes older saves load into the wrong property.
	/// </summary>
	[Serializable, ProtoContract(Name=@"CompletedProject")]
	public class CompletedProject : IExtensible
	{
		private string _projectDefName;
		private readonly List<string> _projectGuests;
		private int _projectUniqueID;
		private float _projectRating;
		private int _projectSongID;
		private float _projectSongWeight;
		private long _reviewTime;
		private string _projectTweetInstant;
		private string _projectTweetDelay;
		private int _usedConsumable;
		private float _relationshipBonus;
		private int _energyUsed;
		/// <summary>
		/// Holds fields from the input whose tags this class does not declare; it stays null until
		/// such a field is read or a store is requested with createIfMissing true.
		/// </summary>
		private IExtension extensionObject;

		/// <summary>
		/// Strings start empty to match their DefaultValue(""). An empty string is not written, so
		/// without these lines it would read back as null instead of empty.
		/// </summary>
		public CompletedProject()
		{
			this._projectDefName = string.Empty;
			this._projectGuests = new List<string>();
			this._projectTweetInstant = string.Empty;
			this._projectTweetDelay = string.Empty;
		}

		[DefaultValue(""), ProtoMember(1, IsRequired=false, Name=@"projectDefName", DataFormat=DataFormat.Default)]
		public string projectDefName
		{
			get
			{
				return this._projectDefName;
			}
			set
			{
				this._projectDefName = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name=@"projectTweetInstant", DataFormat=DataFormat.Default), DefaultValue("")]
		public string projectTweetInstant
		{
			get
			{
				return this._projectTweetInstant;
			}
			set
			{
				this._projectTweetInstant = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name=@"projectTweetDelay", DataFormat=DataFormat.Default), DefaultValue("")]
		public string projectTweetDelay
		{
			get
			{
				return this._projectTweetDelay;
			}
			set
			{
				this._projectTweetDelay = value;
			}
		}

		/// <summary>
		/// TwosComplement writes a plain varint: 300 takes two bytes, but any negative value, such
		/// as -1, takes ten.
		/// </summary>
		[ProtoMember(4, IsRequired=false, Name=@"projectUniqueID", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int projectUniqueID
		{
			get
			{
				return this._projectUniqueID;
			}
			set
			{
				this._projectUniqueID = value;
			}
		}

		/// <summary>
		/// FixedSize stores the float as four bytes whatever its value; a rating of exactly 0 is
		/// skipped because it equals the default.
		/// </summary>
		[DefaultValue(0f), ProtoMember(5, IsRequired=false, Name=@"projectRating", DataFormat=DataFormat.FixedSize)]
		public float projectRating
		{
			get
			{
				return this._projectRating;
			}
			set
			{
				this._projectRating = value;
			}
		}

		[ProtoMember(6, IsRequired=false, Name=@"projectSongID", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int projectSongID
		{
			get
			{
				return this._projectSongID;
			}
			set
			{
				this._projectSongID = value;
			}
		}

		[ProtoMember(7, IsRequired=false, Name=@"projectSongWeight", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
		public float projectSongWeight
		{
			get
			{
				return this._projectSongWeight;
			}
			set
			{
				this._projectSongWeight = value;
			}
		}

		[ProtoMember(8, IsRequired=false, Name=@"reviewTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public long reviewTime
		{
			get
			{
				return this._reviewTime;
			}
			set
			{
				this._reviewTime = value;
			}
		}

		/// <summary>
		/// Getter only: deserialization adds the repeated strings to this existing list, so loading
		/// into an object that already has guests appends to them. An empty list writes nothing.
		/// </summary>
		[ProtoMember(9, Name=@"projectGuests", DataFormat=DataFormat.Default)]
		public List<string> projectGuests
		{
			get
			{
				return this._projectGuests;
			}
		}

		[ProtoMember(10, IsRequired=false, Name=@"usedConsumable", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int usedConsumable
		{
			get
			{
				return this._usedConsumable;
			}
			set
			{
				this._usedConsumable = value;
			}
		}

		[ProtoMember(11, IsRequired=false, Name=@"relationshipBonus", DataFormat=DataFormat.FixedSize), DefaultValue(0f)]
		public float relationshipBonus
		{
			get
			{
				return this._relationshipBonus;
			}
			set
			{
				this._relationshipBonus = value;
			}
		}

		[ProtoMember(12, IsRequired=false, Name=@"energyUsed", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int energyUsed
		{
			get
			{
				return this._energyUsed;
			}
			set
			{
				this._energyUsed = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
