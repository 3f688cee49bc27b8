/*
 * Holds one player's saved game state as a protobuf-net message: profile strings, level and
 * currency counters, dialog and notification flags, social ID lists, and nested records for
 * events, sales and guild data. Each property wraps a private field whose initializer matches its
 * DefaultValue, so a freshly constructed object and a load that lacks a tag give the same values.
 * Scalar members with IsRequired false are written only when they differ from that default.
 * Collections are exposed through getters only, and the serializer fills them in place. Tags the
 * class does not declare are kept in the extension object so they survive a load and re-save.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace PlayerSave {
	/// <summary>
	/// In the binary format each member is identified only by its ProtoMember number, not its Name.
	/// Renaming a property leaves existing saves readable, but changing or reusing a number makes
	/// old data land in the wrong member.
	/// </summary>
	[ProtoContract(Name = "PlayerGameData")]
	[Serializable]
	public class PlayerGameData : IExtensible
	{
		/// <summary>
		/// Strings start at String.Empty to match DefaultValue(""), so an empty name is not
		/// written, and a save without tag 1 reads back as "" rather than null.
		/// </summary>
		private string _firstName = String.Empty;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"firstName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
		public string firstName {
			get { return _firstName; }
			set { _firstName = value; }
		}
		private string _lastName = String.Empty;
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"lastName", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
		public string lastName {
			get { return _lastName; }
			set { _lastName = value; }
		}
		/// <summary>
		/// False equals the declared default, so it is never written: a saved false and a missing
		/// field both load as false.
		/// </summary>
		private bool _isBoy = default(bool);
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"isBoy", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool isBoy {
			get { return _isBoy; }
			set { _isBoy = value; }
		}
		private int _curLevel = default(int);
		/// <summary>
		/// TwosComplement writes a plain varint, so small values are cheap. For example, 5 takes
		/// one byte and 300 takes two, while any negative int takes ten bytes. Zero is omitted
		/// entirely.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"curLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int curLevel {
			get { return _curLevel; }
			set { _curLevel = value; }
		}
		private int _highestRankAchieved = default(int);
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"highestRankAchieved", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int highestRankAchieved {
			get { return _highestRankAchieved; }
			set { _highestRankAchieved = value; }
		}
		private int _curXP = default(int);
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"curXP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int curXP {
			get { return _curXP; }
			set { _curXP = value; }
		}
		/// <summary>
		/// The currency counters use the same varint encoding and zero-omission as curLevel. A
		/// value of 0 is therefore indistinguishable from a field that was never saved.
		/// </summary>
		private int _cash = default(int);
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"cash", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int cash {
			get { return _cash; }
			set { _cash = value; }
		}
		private int _prem = default(int);
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"prem", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int prem {
			get { return _prem; }
			set { _prem = value; }
		}
		private int _thirdCurrency = default(int);
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"thirdCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int thirdCurrency {
			get { return _thirdCurrency; }
			set { _thirdCurrency = value; }
		}
		private int _curEnergy = default(int);
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"curEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int curEnergy {
			get { return _curEnergy; }
			set { _curEnergy = value; }
		}
		private int _curInsp = default(int);
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"curInsp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int curInsp {
			get { return _curInsp; }
			set { _curInsp = value; }
		}
		private int _curStyle = default(int);
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"curStyle", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int curStyle {
			get { return _curStyle; }
			set { _curStyle = value; }
		}
		/// <summary>
		/// FixedSize writes the float as four bytes after its tag whenever it is nonzero, whatever
		/// its magnitude.
		/// </summary>
		private float _curFame = default(float);
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"curFame", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float curFame {
			get { return _curFame; }
			set { _curFame = value; }
		}
		/// <summary>
		/// An unsigned 64-bit varint: small values stay short, and values near the top of the range
		/// take up to ten bytes. Zero is not written.
		/// </summary>
		private ulong _energyTime = default(ulong);
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"energyTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(ulong))]
		public ulong energyTime {
			get { return _energyTime; }
			set { _energyTime = value; }
		}
		private int _timesMonetized = default(int);
		[global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"timesMonetized", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int timesMonetized {
			get { return _timesMonetized; }
			set { _timesMonetized = value; }
		}
		private int _totalRevenue = default(int);
		[global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"totalRevenue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int totalRevenue {
			get { return _totalRevenue; }
			set { _totalRevenue = value; }
		}
		/// <summary>
		/// Stored like curFame: four fixed bytes when nonzero, nothing when 0.
		/// </summary>
		private float _gameTime = default(float);
		[global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"gameTime", DataFormat = global::ProtoBuf.DataFormat.FixedSize), global::System.ComponentModel.DefaultValueAttribute(default(float))]
		public float gameTime {
			get { return _gameTime; }
			set { _gameTime = value; }
		}
		private int _todosClomplete = default(int);
		[global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"todosClomplete", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int todosClomplete {
			get { return _todosClomplete; }
			set { _todosClomplete = value; }
		}
		private int _projectsComplete = default(int);
		[global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"projectsComplete", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int projectsComplete {
			get { return _projectsComplete; }
			set { _projectsComplete = value; }
		}
		private int _realFriends = default(int);
		[global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"realFriends", DataFormat = global::ProtoBuf.DataFormat.TwosComplement), global::System.ComponentModel.DefaultValueAttribute(default(int))]
		public int realFriends {
			get { return _realFriends; }
			set { _realFriends = value; }
		}
		/// <summary>
		/// List members are readonly with no setter, so deserialization adds items to the existing
		/// list through the getter. Callers must change the returned list in place instead of
		/// replacing it. Loading into an instance that already holds items appends to them, and an
		/// empty list writes nothing.
		/// </summary>
		private readonly List<PlayerSave.TweetInfo> _tweeters = new List<PlayerSave.TweetInfo>();
		[global::ProtoBuf.ProtoMember(21, Name = @"tweeters", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayerSave.TweetInfo> tweeters {
			get { return _tweeters; }
		}
		
		/// <summary>
		/// Not marked packed, so every int goes out as its own tagged entry, and list order is kept
		/// on load. With 3 items that means three tag-plus-varint pairs.
		/// </summary>
		private readonly List<int> _numConsumables = new List<int>();
		[global::ProtoBuf.ProtoMember(22, Name = @"numConsumables", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> numConsumables {
			get { return _numConsumables; }
		}
		private string _homeLocation = String.Empty;
		[global::ProtoBuf.ProtoMember(23, IsRequired = false, Name = @"homeLocation", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
		public string homeLocation {
			get { return _homeLocation; }
			set { _homeLocation = value; }
		}
		private string _tipBarText = String.Empty;
		[global::ProtoBuf.ProtoMember(24, IsRequired = false, Name = @"tipBarText", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute("")]
		public string tipBarText {
			get { return _tipBarText; }
			set { _tipBarText = value; }
		}
		private bool _showLevelUpDialog = default(bool);
		[global::ProtoBuf.ProtoMember(25, IsRequired = false, Name = @"showLevelUpDialog", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool showLevelUpDialog {
			get { return _showLevelUpDialog; }
			set { _showLevelUpDialog = value; }
		}
		private bool _showRankUpDialog = default(bool);
		[global::ProtoBuf.ProtoMember(26, IsRequired = false, Name = @"showRankUpDialog", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool showRankUpDialog {
			get { return _showRankUpDialog; }
			set { _showRankUpDialog = value; }
		}
		private bool _showNameEntryDialog = default(bool);
		[global::ProtoBuf.ProtoMember(27, IsRequired = false, Name = @"showNameEntryDialog", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool showNameEntryDialog {
			get { return _showNameEntryDialog; }
			set { _showNameEntryDialog = value; }
		}
		private bool _showMorningTab = default(bool);
		[global::ProtoBuf.ProtoMember(28, IsRequired = false, Name = @"showMorningTab", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool showMorningTab {
			get { return _showMorningTab; }
			set { _showMorningTab = value; }
		}
		private bool _sendPushNotifications = default(bool);
		[global::ProtoBuf.ProtoMember(29, IsRequired = false, Name = @"sendPushNotifications", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(bool))]
		public bool sendPushNotifications {
			get { return _sendPushNotifications; }
			set { _sendPushNotifications = value; }
		}
		
		/// <summary>
		/// Each IntLongPair is written as a separate nested message under tag 30, in list order.
		/// </summary>
		private readonly List<PlayerSave.IntLongPair> _huntAndPecks = new List<PlayerSave.IntLongPair>();
		[global::ProtoBuf.ProtoMember(30, Name = @"huntAndPecks", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayerSave.IntLongPair> huntAndPecks {
			get { return _huntAndPecks; }
		}
		
		/// <summary>
		/// Each ID string is its own tag-31 entry. Duplicates are stored as many times as they
		/// appear in the list.
		/// </summary>
		private readonly List<string> _blockedPlayerIDs = new List<string>();
		[global::ProtoBuf.ProtoMember(31, Name = @"blockedPlayerIDs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> blockedPlayerIDs {
			get { return _blockedPlayerIDs; }
		}
		
		private readonly List<PlayerSave.AlbumSave> _savedAlbumData = new List<PlayerSave.AlbumSave>();
		[global::ProtoBuf.ProtoMember(32, Name = @"savedAlbumData", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayerSave.AlbumSave> savedAlbumData {
			get { return _savedAlbumData; }
		}
		
		/// <summary>
		/// Same shape as blockedPlayerIDs but under tag 33. The two lists differ on the wire only
		/// by their tag numbers.
		/// </summary>
		private readonly List<string> _friendZenmetorIDs = new List<string>();
		[global::ProtoBuf.ProtoMember(33, Name = @"friendZenmetorIDs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> friendZenmetorIDs {
			get { return _friendZenmetorIDs; }
		}
		
		/// <summary>
		/// These nested members start at their type's default value, and a save that lacks tags
		/// 34–36 leaves them there. Code reading them after a load must handle that value.
		/// </summary>
		private WeekendEvents _weekendEvents = default(WeekendEvents);
		[global::ProtoBuf.ProtoMember(34, IsRequired = false, Name = @"weekendEvents", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(WeekendEvents))]
		public WeekendEvents weekendEvents {
			get { return _weekendEvents; }
			set { _weekendEvents = value; }
		}
		private OneTimeSales _oneTimeSales = default(OneTimeSales);
		[global::ProtoBuf.ProtoMember(35, IsRequired = false, Name = @"oneTimeSales", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(OneTimeSales))]
		public OneTimeSales oneTimeSales {
			get { return _oneTimeSales; }
			set { _oneTimeSales = value; }
		}
		private GuildData _guildData = default(GuildData);
		[global::ProtoBuf.ProtoMember(36, IsRequired = false, Name = @"guildData", DataFormat = global::ProtoBuf.DataFormat.Default), global::System.ComponentModel.DefaultValueAttribute(default(GuildData))]
		public GuildData guildData {
			get { return _guildData; }
			set { _guildData = value; }
		}
		
		/// <summary>
		/// Filled through the getter like the other lists. Each GiftToSend is a nested message
		/// under tag 37.
		/// </summary>
		private readonly List<PlayerSave.GiftToSend> _giftsToSend = new List<PlayerSave.GiftToSend>();
		[global::ProtoBuf.ProtoMember(37, Name = @"giftsToSend", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayerSave.GiftToSend> giftsToSend {
			get { return _giftsToSend; }
		}
		
		private readonly List<string> _unfriends = new List<string>();
		[global::ProtoBuf.ProtoMember(38, Name = @"unfriends", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> unfriends {
			get { return _unfriends; }
		}
		
		/// <summary>
		/// Tag 39 is separate from tag 33, so the two ID lists load independently and are never
		/// merged.
		/// </summary>
		private readonly List<string> _fbFriendZenmetorIDs = new List<string>();
		[global::ProtoBuf.ProtoMember(39, Name = @"fbFriendZenmetorIDs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<string> fbFriendZenmetorIDs {
			get { return _fbFriendZenmetorIDs; }
		}
		
		/// <summary>
		/// Holds any fields read with tag numbers this class does not declare, for example a tag
		/// 40, so they are written back on the next save. Extensible.GetExtensionObject creates the
		/// holder only when createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
				{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
}
