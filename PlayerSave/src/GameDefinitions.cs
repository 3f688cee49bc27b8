/*
 * Defines save messages for active categories, quests with their goals, and contacts, each a
 * protobuf-net contract with its own tag numbering. ActiveQuest nests a list of ActiveGoal and one
 * QuestData, ActiveGoal nests one QuestGoalData, and ActiveCategory nests a list of
 * IntTaskSaveDataPair, so loading a quest rebuilds the whole tree in one pass. Numeric fields left
 * at zero and bools left false are not written, and a nested message absent from the input leaves
 * its property null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace PlayerSave
{
	[Serializable, ProtoContract(Name=@"ActiveCategory")]
	public class ActiveCategory : IExtensible
	{
		private int _maxActiveTasks;
		private int _activeCategoryId;
		private int _activeProjectId;
		private int _activeCategoryType;
		private IExtension extensionObject;
		/// <summary>
		/// It is readonly and has no setter, so it is never null and protobuf-net fills it in
		/// place.
		/// </summary>
		private readonly List<IntTaskSaveDataPair> _taskSaveData;

		public ActiveCategory()
		{
			this._taskSaveData = new List<IntTaskSaveDataPair>();
		}

		/// <summary>
		/// A value of 0 is omitted on write and reads back as 0 from the field's default, so zero
		/// and absent cannot be told apart.
		/// </summary>
		[DefaultValue(0), ProtoMember(1, IsRequired=false, Name=@"maxActiveTasks", DataFormat=DataFormat.TwosComplement)]
		public int maxActiveTasks
		{
			get
			{
				return this._maxActiveTasks;
			}
			set
			{
				this._maxActiveTasks = value;
			}
		}

		[ProtoMember(2, IsRequired=false, Name=@"activeCategoryId", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int activeCategoryId
		{
			get
			{
				return this._activeCategoryId;
			}
			set
			{
				this._activeCategoryId = value;
			}
		}

		[DefaultValue(0), ProtoMember(3, IsRequired=false, Name=@"activeProjectId", DataFormat=DataFormat.TwosComplement)]
		public int activeProjectId
		{
			get
			{
				return this._activeProjectId;
			}
			set
			{
				this._activeProjectId = value;
			}
		}

		[ProtoMember(4, IsRequired=false, Name=@"activeCategoryType", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int activeCategoryType
		{
			get
			{
				return this._activeCategoryType;
			}
			set
			{
				this._activeCategoryType = value;
			}
		}

		/// <summary>
		/// Repeated nested messages: each IntTaskSaveDataPair is written as its own length-prefixed
		/// entry under tag 5, in list order.
		/// </summary>
		[ProtoMember(5, Name=@"taskSaveData", DataFormat=DataFormat.Default)]
		public List<IntTaskSaveDataPair> taskSaveData
		{
			get
			{
				return this._taskSaveData;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name=@"ActiveGoal")]
	public class ActiveGoal : IExtensible
	{
		/// <summary>
		/// No constructor sets this, so it stays null when the field is absent from the saved data.
		/// </summary>
		private QuestGoalData _evergreenGoal;
		private int _currentStatus;
		private int _progressCount;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name=@"evergreenGoal", DataFormat=DataFormat.Default), DefaultValue((object) null)]
		public QuestGoalData evergreenGoal
		{
			get
			{
				return this._evergreenGoal;
			}
			set
			{
				this._evergreenGoal = value;
			}
		}

		[DefaultValue(0), ProtoMember(2, IsRequired=false, Name=@"currentStatus", DataFormat=DataFormat.TwosComplement)]
		public int currentStatus
		{
			get
			{
				return this._currentStatus;
			}
			set
			{
				this._currentStatus = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name=@"progressCount", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int progressCount
		{
			get
			{
				return this._progressCount;
			}
			set
			{
				this._progressCount = value;
			}
		}

		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	[Serializable, ProtoContract(Name=@"ActiveQuest")]
	public class ActiveQuest : IExtensible
	{
		private readonly List<ActiveGoal> _activeGoals;
		/// <summary>
		/// This is likewise left null when absent; only the goal list is created in the
		/// constructor.
		/// </summary>
		private QuestData _evergreenQuest;
		private int _idHash;
		/// <summary>
		/// A uint is written as an unsigned varint, so even its largest value takes five bytes.
		/// </summary>
		private uint _startTime;
		private IExtension extensionObject;

		public ActiveQuest()
		{
			this._activeGoals = new List<ActiveGoal>();
		}

		[ProtoMember(1, IsRequired=false, Name=@"evergreenQuest", DataFormat=DataFormat.Default), DefaultValue((object) null)]
		public QuestData evergreenQuest
		{
			get
			{
				return this._evergreenQuest;
			}
			set
			{
				this._evergreenQuest = value;
			}
		}

		[DefaultValue(0), ProtoMember(2, IsRequired=false, Name=@"idHash", DataFormat=DataFormat.TwosComplement)]
		public int idHash
		{
			get
			{
				return this._idHash;
			}
			set
			{
				this._idHash = value;
			}
		}

		[ProtoMember(3, IsRequired=false, Name=@"startTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint startTime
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

		/// <summary>
		/// A readonly list filled in place on load; goals keep the order they were saved in.
		/// </summary>
		[ProtoMember(4, Name=@"activeGoals", DataFormat=DataFormat.Default)]
		public List<ActiveGoal> activeGoals
		{
			get
			{
				return this._activeGoals;
			}
		}

		/// <summary>
		/// Returns the store for fields not declared here; with createIfMissing false it may return
		/// null.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}

	/// <summary>
	/// There is no constructor: every field starts at 0 or false, which are also its declared
	/// defaults, so a fresh contact writes an empty message.
	/// </summary>
	[Serializable, ProtoContract(Name=@"ContactDefinition")]
	public class ContactDefinition : IExtensible
	{
		private int _npcIndex;
		private bool _isRomantic;
		private int _relationshipValue;
		private bool _broken;
		private uint _lastInvite;
		private uint _availableTime;
		private uint _numSexyTimes;
		private IExtension extensionObject;

		[ProtoMember(1, IsRequired=false, Name=@"npcIndex", DataFormat=DataFormat.TwosComplement), DefaultValue(0)]
		public int npcIndex
		{
			get
			{
				return this._npcIndex;
			}
			set
			{
				this._npcIndex = value;
			}
		}

		/// <summary>
		/// A bool is written as a one-byte varint only when true; false is the default and is
		/// skipped.
		/// </summary>
		[DefaultValue(false), ProtoMember(2, IsRequired=false, Name=@"isRomantic", DataFormat=DataFormat.Default)]
		public bool isRomantic
		{
			get
			{
				return this._isRomantic;
			}
			set
			{
				this._isRomantic = value;
			}
		}

		[DefaultValue(0), ProtoMember(3, IsRequired=false, Name=@"relationshipValue", DataFormat=DataFormat.TwosComplement)]
		public int relationshipValue
		{
			get
			{
				return this._relationshipValue;
			}
			set
			{
				this._relationshipValue = value;
			}
		}

		[DefaultValue(false), ProtoMember(4, IsRequired=false, Name=@"broken", DataFormat=DataFormat.Default)]
		public bool broken
		{
			get
			{
				return this._broken;
			}
			set
			{
				this._broken = value;
			}
		}

		/// <summary>
		/// The three uint fields share the same rule: 0 is not written, and an absent field reads
		/// back as 0.
		/// </summary>
		[ProtoMember(5, IsRequired=false, Name=@"lastInvite", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint lastInvite
		{
			get
			{
				return this._lastInvite;
			}
			set
			{
				this._lastInvite = value;
			}
		}

		[ProtoMember(6, IsRequired=false, Name=@"availableTime", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint availableTime
		{
			get
			{
				return this._availableTime;
			}
			set
			{
				this._availableTime = value;
			}
		}

		[ProtoMember(7, IsRequired=false, Name=@"numSexyTimes", DataFormat=DataFormat.TwosComplement), DefaultValue(0L)]
		public uint numSexyTimes
		{
			get
			{
				return this._numSexyTimes;
			}
			set
			{
				this._numSexyTimes = value;
			}
		}

		/// <summary>
		/// Keeps fields with undeclared tags, so a save carrying extra tags still has them after
		/// being loaded and saved here.
		/// </summary>
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{
			return Extensible.GetExtensionObject(ref this.extensionObject, createIfMissing);
		}
	}
}
