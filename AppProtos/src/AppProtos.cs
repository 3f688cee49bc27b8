/*
 * Declares protobuf-net contract classes that map C# properties onto numbered protocol buffer
 * fields for notifications, long polling, account merging, leaderboards, login and a string
 * key/value pair. Every class follows one pattern: each non-list member is a private field whose
 * initializer equals its DefaultValue attribute, exposed through a property tagged with a fixed
 * field number, and an IExtensible hook keeps unrecognized fields. Messages nest by reference, so
 * responses carry PayloadSecurity, Error, User and list members. No call order is needed: the
 * serializer builds each object with its parameterless constructor and then fills only the fields
 * it finds on the wire.
 */
using System;
using System.Collections.Generic;
namespace AppProtos {
    #region Messages
    /// <summary>
    /// Carries a timestamp, a NotificationEnum type and an optional Member. All three fields are
    /// optional, so a Notification left entirely at its defaults serializes to zero bytes, and
    /// reading zero bytes gives back an equal object.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Notification")]
    public class Notification : global::ProtoBuf.IExtensible {
        public Notification() {}
        
        /// <summary>
        /// Written as a plain varint because of TwosComplement. For example, 300 goes out as key
        /// byte 08 followed by AC 02. A negative value is sign-extended and always costs ten bytes.
        /// Zero matches the DefaultValue, so it is not written, and a reader cannot tell an
        /// explicit 0 from an absent field.
        /// </summary>
        private long _time = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"time", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long time {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// The initializer and the DefaultValue must stay equal. A type equal to NONE is skipped on
        /// the wire, and the reader rebuilds it from this initializer. If only one of the two
        /// changed, NONE and the new default would swap meaning between sender and receiver.
        /// </summary>
        private NotificationEnum _type = NotificationEnum.NONE;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(NotificationEnum.NONE)]
        public NotificationEnum type {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// A null member writes nothing, and the reader leaves it null. A non-null Member whose
        /// fields are all at their defaults still writes key 1A and length 00, so the receiver gets
        /// an empty Member rather than null.
        /// </summary>
        private Member _member = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"member", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Member member {
            get { return _member; }
            set { _member = value; }
        }
        /// <summary>
        /// Holds the raw bytes of fields whose numbers this class does not declare. It starts null,
        /// and the library creates it only when one is needed.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Implemented explicitly, so it is reachable only through an IExtensible reference. The
        /// library passes createIfMissing as true while reading unknown fields and as false when it
        /// only wants to check for them, which avoids allocating storage for messages that have
        /// none.
        /// </summary>
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Nested inside Notification as field 3, but it is a full message on its own and can be
    /// serialized alone.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"Member")]
    public class Member : global::ProtoBuf.IExtensible {
        public Member() {}
        
        /// <summary>
        /// Strings go out as UTF-8 behind a length prefix. zenmetorId "abc" becomes 0A 03 61 62 63.
        /// An empty string equals the default and is omitted, so an empty id and a missing id read
        /// back the same.
        /// </summary>
        private string _zenmetorId = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"zenmetorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string zenmetorId {
            get { return _zenmetorId; }
            set { _zenmetorId = value; }
        }
        private string _name = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string name {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Same varint rules as Notification.time. Field 3 with wire type 0 gives key byte 18, and
        /// 0 is not sent.
        /// </summary>
        private long _timeStamp = default(long);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"timeStamp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long timeStamp {
            get { return _timeStamp; }
            set { _timeStamp = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Field 1 nests the PayloadSecurity message. Fields 2 to 4 are scalars that are omitted at
    /// their defaults, and field 5 is a repeated AckEntry list, so a request with only gameName set
    /// carries just that one field.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LongPollingRequest")]
    public class LongPollingRequest : global::ProtoBuf.IExtensible {
        public LongPollingRequest() {}
        
        /// <summary>
        /// Defaults to null, so no payloadSecurity bytes appear unless a caller assigns an instance
        /// before serializing.
        /// </summary>
        private AppProtos.PayloadSecurity _payloadSecurity = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AppProtos.PayloadSecurity payloadSecurity {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }
        private string _gameName = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"gameName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string gameName {
            get { return _gameName; }
            set { _gameName = value; }
        }
        /// <summary>
        /// A false value is not written at all. A true value costs two bytes, key 18 and value 01.
        /// </summary>
        private bool _init = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"init", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool init {
            get { return _init; }
            set { _init = value; }
        }
        /// <summary>
        /// Field 4. The same rule as init applies: only true reaches the wire, as 20 01.
        /// </summary>
        private bool _heartbeat = false;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"heartbeat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool heartbeat {
            get { return _heartbeat; }
            set { _heartbeat = value; }
        }
        /// <summary>
        /// Readonly with a getter only, so callers cannot replace the list and must Add or Clear
        /// the existing one. The serializer also appends into this same instance, so reading into
        /// an object that already has entries adds to them instead of replacing them. Each element
        /// is written as its own length-prefixed field 5, in list order, and an empty list writes
        /// nothing.
        /// </summary>
        private readonly global::System.Collections.Generic.List<AckEntry> _ackEntries = new global::System.Collections.Generic.List<AckEntry>();
        [global::ProtoBuf.ProtoMember(5, Name = @"ackEntries", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<AckEntry> ackEntries {
            get { return _ackEntries; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// The server's long-poll reply. It holds an optional error, a timeout flag and one repeated
    /// list per notification kind under tags 4 to 16. A reply with every list empty and timeout
    /// false serializes to just the nested messages that were set.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LongPollingResponse")]
    public class LongPollingResponse : global::ProtoBuf.IExtensible {
        public LongPollingResponse() {}
        
        private AppProtos.PayloadSecurity _payloadSecurity = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AppProtos.PayloadSecurity payloadSecurity {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }
        /// <summary>
        /// Stays null unless the sender set an Error. Callers can test for null to detect the
        /// failure case, because an absent field 2 leaves the initializer's null in place.
        /// </summary>
        private AppProtos.Error _error = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AppProtos.Error error {
            get { return _error; }
            set { _error = value; }
        }
        /// <summary>
        /// Only true is transmitted. A reader sees false both when the server sent false and when
        /// it sent nothing.
        /// </summary>
        private bool _timeout = false;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"timeout", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool timeout {
            get { return _timeout; }
            set { _timeout = value; }
        }
        /// <summary>
        /// This and the twelve lists after it share one pattern: a readonly List initialized empty,
        /// with a getter only and no DefaultValue. Each tag carries its own element type, so a
        /// receiver sorts incoming notifications by tag without reading a type field. Unlike the
        /// scalar members, these lists are never null after construction, so callers can iterate
        /// without a null check.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NotificationServerGeneral> _notificationServerGenerals = new global::System.Collections.Generic.List<NotificationServerGeneral>();
        [global::ProtoBuf.ProtoMember(4, Name = @"notificationServerGenerals", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotificationServerGeneral> notificationServerGenerals {
            get { return _notificationServerGenerals; }
        }
  
        private readonly global::System.Collections.Generic.List<NotificationServerGift> _notificationServerGifts = new global::System.Collections.Generic.List<NotificationServerGift>();
        [global::ProtoBuf.ProtoMember(5, Name = @"notificationServerGifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotificationServerGift> notificationServerGifts {
            get { return _notificationServerGifts; }
        }
  
        private readonly global::System.Collections.Generic.List<NotificationServerEvent> _notificationServerEvents = new global::System.Collections.Generic.List<NotificationServerEvent>();
        [global::ProtoBuf.ProtoMember(6, Name = @"notificationServerEvents", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotificationServerEvent> notificationServerEvents {
            get { return _notificationServerEvents; }
        }
  
        private readonly global::System.Collections.Generic.List<NotificationServerSpecific> _notificationServerSpecifics = new global::System.Collections.Generic.List<NotificationServerSpecific>();
        [global::ProtoBuf.ProtoMember(7, Name = @"notificationServerSpecifics", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotificationServerSpecific> notificationServerSpecifics {
            get { return _notificationServerSpecifics; }
        }
  
        private readonly global::System.Collections.Generic.List<NotificationServerSpecificGift> _notificationServerSpecificGifts = new global::System.Collections.Generic.List<NotificationServerSpecificGift>();
        [global::ProtoBuf.ProtoMember(8, Name = @"notificationServerSpecificGifts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotificationServerSpecificGift> notificationServerSpecificGifts {
            get { return _notificationServerSpecificGifts; }
        }
  
        private readonly global::System.Collections.Generic.List<NotificationServerSpecificGems> _notificationServerSpecificGemses = new global::System.Collections.Generic.List<NotificationServerSpecificGems>();
        [global::ProtoBuf.ProtoMember(9, Name = @"notificationServerSpecificGemses", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotificationServerSpecificGems> notificationServerSpecificGemses {
            get { return _notificationServerSpecificGemses; }
        }
  
        private readonly global::System.Collections.Generic.List<NotificationUserGiftGive> _notificationUserGiftGives = new global::System.Collections.Generic.List<NotificationUserGiftGive>();
        [global::ProtoBuf.ProtoMember(10, Name = @"notificationUserGiftGives", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotificationUserGiftGive> notificationUserGiftGives {
            get { return _notificationUserGiftGives; }
        }
  
        private readonly global::System.Collections.Generic.List<NotificationUserFriendInvite> _notificationUserFriendInvites = new global::System.Collections.Generic.List<NotificationUserFriendInvite>();
        [global::ProtoBuf.ProtoMember(11, Name = @"notificationUserFriendInvites", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotificationUserFriendInvite> notificationUserFriendInvites {
            get { return _notificationUserFriendInvites; }
        }
  
        private readonly global::System.Collections.Generic.List<NotificationUserGuildApply> _notificationUserGuildApplies = new global::System.Collections.Generic.List<NotificationUserGuildApply>();
        [global::ProtoBuf.ProtoMember(12, Name = @"notificationUserGuildApplies", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotificationUserGuildApply> notificationUserGuildApplies {
            get { return _notificationUserGuildApplies; }
        }
  
        private readonly global::System.Collections.Generic.List<NotificationUserGuildInvite> _notificationUserGuildInvites = new global::System.Collections.Generic.List<NotificationUserGuildInvite>();
        [global::ProtoBuf.ProtoMember(13, Name = @"notificationUserGuildInvites", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotificationUserGuildInvite> notificationUserGuildInvites {
            get { return _notificationUserGuildInvites; }
        }
  
        private readonly global::System.Collections.Generic.List<NotificationUserPartyInvite> _notificationUserPartyInvites = new global::System.Collections.Generic.List<NotificationUserPartyInvite>();
        [global::ProtoBuf.ProtoMember(14, Name = @"notificationUserPartyInvites", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotificationUserPartyInvite> notificationUserPartyInvites {
            get { return _notificationUserPartyInvites; }
        }
  
        private readonly global::System.Collections.Generic.List<NotificationUserAlbumBroadcast> _notificationUserAlbumBroadcasts = new global::System.Collections.Generic.List<NotificationUserAlbumBroadcast>();
        [global::ProtoBuf.ProtoMember(15, Name = @"notificationUserAlbumBroadcasts", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotificationUserAlbumBroadcast> notificationUserAlbumBroadcasts {
            get { return _notificationUserAlbumBroadcasts; }
        }
  
        /// <summary>
        /// Tag 16 is the first tag here whose key needs two bytes. Field 16 with wire type 2 gives
        /// 130, which is encoded as 82 01. Tags 1 to 15 fit in a single key byte.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NotificationUserPrivateMsg> _notificationUserPrivateMsgs = new global::System.Collections.Generic.List<NotificationUserPrivateMsg>();
        [global::ProtoBuf.ProtoMember(16, Name = @"notificationUserPrivateMsgs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NotificationUserPrivateMsg> notificationUserPrivateMsgs {
            get { return _notificationUserPrivateMsgs; }
        }
  
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Names two zenmetorId values plus a selected and a current one. Only non-empty strings are
    /// sent, so a receiver has to treat an empty string as not supplied.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MergeRequest")]
    public class MergeRequest : global::ProtoBuf.IExtensible {
        public MergeRequest() {}
        
        private AppProtos.PayloadSecurity _payloadSecurity = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AppProtos.PayloadSecurity payloadSecurity {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }
        /// <summary>
        /// All four zenmetorId strings default to empty and are skipped when empty. Field numbers 2
        /// to 5 are fixed by the contract; reordering them here does not change the wire, but
        /// renumbering does.
        /// </summary>
        private string _selectedZenmetorId = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"selectedZenmetorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string selectedZenmetorId {
            get { return _selectedZenmetorId; }
            set { _selectedZenmetorId = value; }
        }
        private string _currentZenmetorId = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"currentZenmetorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string currentZenmetorId {
            get { return _currentZenmetorId; }
            set { _currentZenmetorId = value; }
        }
        private string _zenmetorId1 = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"zenmetorId1", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string zenmetorId1 {
            get { return _zenmetorId1; }
            set { _zenmetorId1 = value; }
        }
        private string _zenmetorId2 = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"zenmetorId2", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string zenmetorId2 {
            get { return _zenmetorId2; }
            set { _zenmetorId2 = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Replies to a merge with an optional User, an optional Error or both. Each is null unless the
    /// sender set it, and the two fields are independent of each other.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MergeResponse")]
    public class MergeResponse : global::ProtoBuf.IExtensible {
        public MergeResponse() {}
        
        private AppProtos.PayloadSecurity _payloadSecurity = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AppProtos.PayloadSecurity payloadSecurity {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }
        /// <summary>
        /// Field 2 nests a whole User message. Assigning an instance sends it even if all its
        /// fields are default, while null sends nothing.
        /// </summary>
        private AppProtos.User _user = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"user", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AppProtos.User user {
            get { return _user; }
            set { _user = value; }
        }
        private AppProtos.Error _error = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AppProtos.Error error {
            get { return _error; }
            set { _error = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Requests one page of the leaderboard named by key, starting at beginIndex and holding
    /// pageSize entries. How those numbers are applied is left to the receiver.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LeaderboardRequest")]
    public class LeaderboardRequest : global::ProtoBuf.IExtensible {
        public LeaderboardRequest() {}
        
        private AppProtos.PayloadSecurity _payloadSecurity = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AppProtos.PayloadSecurity payloadSecurity {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }
        /// <summary>
        /// An empty key equals the default and is omitted. The receiver therefore sees an empty key
        /// whether it was set to empty or never set.
        /// </summary>
        private string _key = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string key {
            get { return _key; }
            set { _key = value; }
        }
        /// <summary>
        /// Zero is the default and is not transmitted, so the first page (beginIndex 0) costs no
        /// bytes for this field. Index 20 is sent as 18 14.
        /// </summary>
        private int _beginIndex = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"beginIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int beginIndex {
            get { return _beginIndex; }
            set { _beginIndex = value; }
        }
        /// <summary>
        /// A pageSize of 0 is also skipped, so a receiver cannot tell it from an unset value. A
        /// negative pageSize would cost ten bytes under TwosComplement.
        /// </summary>
        private int _pageSize = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"pageSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int pageSize {
            get { return _pageSize; }
            set { _pageSize = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Returns an optional Error, the list of entries, and three long dates carried as raw varints
    /// under tags 4 to 6. Each date is omitted while it is 0.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LeaderboardResponse")]
    public class LeaderboardResponse : global::ProtoBuf.IExtensible {
        public LeaderboardResponse() {}
        
        private AppProtos.PayloadSecurity _payloadSecurity = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AppProtos.PayloadSecurity payloadSecurity {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }
        private AppProtos.Error _error = null;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AppProtos.Error error {
            get { return _error; }
            set { _error = value; }
        }
        /// <summary>
        /// Readonly and append-on-read, like the other repeated members. Entry order on the wire
        /// follows list order, so whatever ranking the sender used is kept.
        /// </summary>
        private readonly global::System.Collections.Generic.List<LeaderboardEntry> _leaderboardEntries = new global::System.Collections.Generic.List<LeaderboardEntry>();
        [global::ProtoBuf.ProtoMember(3, Name = @"leaderboardEntries", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<LeaderboardEntry> leaderboardEntries {
            get { return _leaderboardEntries; }
        }
  
        /// <summary>
        /// This and the two following dates are independent longs. One left at 0 is absent on the
        /// wire, and the reader sees 0.
        /// </summary>
        private long _dateCreated = default(long);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"dateCreated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long dateCreated {
            get { return _dateCreated; }
            set { _dateCreated = value; }
        }
        private long _dateEnd = default(long);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"dateEnd", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long dateEnd {
            get { return _dateEnd; }
            set { _dateEnd = value; }
        }
        private long _dateReward = default(long);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"dateReward", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long dateReward {
            get { return _dateReward; }
            set { _dateReward = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Every field is optional. The string ids, the tokens and locale are sent only when non-empty,
    /// and mergeDeviceAccount only when true, so one class covers each login route by filling just
    /// the fields that route needs.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginRequest")]
    public class LoginRequest : global::ProtoBuf.IExtensible {
        public LoginRequest() {}
        
        /// <summary>
        /// Field 1. Like the other string fields in this class, it defaults to "" so the property
        /// never starts out null.
        /// </summary>
        private string _id = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string id {
            get { return _id; }
            set { _id = value; }
        }
        private string _unityId = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"unityId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string unityId {
            get { return _unityId; }
            set { _unityId = value; }
        }
        private string _facebookId = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"facebookId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string facebookId {
            get { return _facebookId; }
            set { _facebookId = value; }
        }
        private string _facebookAuthToken = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"facebookAuthToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string facebookAuthToken {
            get { return _facebookAuthToken; }
            set { _facebookAuthToken = value; }
        }
        /// <summary>
        /// Signed int with TwosComplement. An offset of 60 takes one value byte (3C), but -60 is
        /// sign-extended to 64 bits and takes ten bytes. Zero is omitted.
        /// </summary>
        private int _timezoneOffset = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"timezoneOffset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int timezoneOffset {
            get { return _timezoneOffset; }
            set { _timezoneOffset = value; }
        }
        /// <summary>
        /// The default is DeviceType.ios, not a zero value. A login from an ios device therefore
        /// sends no deviceType field, and the reader fills ios back in from this initializer. Keep
        /// the initializer and the DefaultValue identical.
        /// </summary>
        private DeviceType _deviceType = DeviceType.ios;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"deviceType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(DeviceType.ios)]
        public DeviceType deviceType {
            get { return _deviceType; }
            set { _deviceType = value; }
        }
        private string _locale = "";
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"locale", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string locale {
            get { return _locale; }
            set { _locale = value; }
        }
        /// <summary>
        /// Fields 8 and 9 follow the same empty-means-absent string rule. They are independent of
        /// the other id fields.
        /// </summary>
        private string _qqOpenid = "";
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"qqOpenid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string qqOpenid {
            get { return _qqOpenid; }
            set { _qqOpenid = value; }
        }
        private string _qqOpenKey = "";
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"qqOpenKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string qqOpenKey {
            get { return _qqOpenKey; }
            set { _qqOpenKey = value; }
        }
        /// <summary>
        /// Field 10. It is written only when true, as key 50 and value 01.
        /// </summary>
        private bool _mergeDeviceAccount = false;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"mergeDeviceAccount", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(false)]
        public bool mergeDeviceAccount {
            get { return _mergeDeviceAccount; }
            set { _mergeDeviceAccount = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
  
    /// <summary>
    /// Returns the matching users, a Status and an optional Error. Status defaults to
    /// NewUserCreated, so a reply that omits field 3 reads as a new user.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"LoginResponse")]
    public class LoginResponse : global::ProtoBuf.IExtensible {

        public LoginResponse() {}
        
        private AppProtos.PayloadSecurity _payloadSecurity = null;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AppProtos.PayloadSecurity payloadSecurity {
            get { return _payloadSecurity; }
            set { _payloadSecurity = value; }
        }
        /// <summary>
        /// Readonly repeated field 2. Each User is a separate length-prefixed entry, so an empty
        /// reply carries no users bytes at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<User> _users = new global::System.Collections.Generic.List<User>();
        [global::ProtoBuf.ProtoMember(2, Name = @"users", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<User> users {
            get { return _users; }
        }
  
        /// <summary>
        /// NewUserCreated (wire value 1) is the default and is not sent. Only ExistingUserFound
        /// puts 18 02 on the wire. A receiver must not treat a missing status as unknown, because
        /// it means NewUserCreated.
        /// </summary>
        private Status _status = Status.NewUserCreated;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(Status.NewUserCreated)]
        public Status status {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// Null unless an Error was set. It is independent of users and status, which keep their
        /// own values when an error is present.
        /// </summary>
        private AppProtos.Error _error = null;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"error", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public AppProtos.Error error {
            get { return _error; }
            set { _error = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }

        /// <summary>
        /// Nested in LoginResponse, so it is referred to as LoginResponse.Status. The wire values
        /// come from the ProtoEnum Value attributes, which match the C# values here.
        /// </summary>
        [global::ProtoBuf.ProtoContract(Name = @"Status")]
        public enum Status {
            
            /// <summary>
            /// No member is numbered 0, so default(Status) would not match either named value. The
            /// field initializer avoids that by starting at NewUserCreated.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name = @"NewUserCreated", Value = 1)]
            NewUserCreated = 1,
            [global::ProtoBuf.ProtoEnum(Name = @"ExistingUserFound", Value = 2)]
            ExistingUserFound = 2
        }

    }
  
    /// <summary>
    /// A single string pair. Both fields are optional, so an empty key or an empty value is absent
    /// on the wire and reads back as "".
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"MapEntry")]
    public class MapEntry : global::ProtoBuf.IExtensible {
        public MapEntry() {}
        
        /// <summary>
        /// Field 1 uses key byte 0A, and field 2 uses 12.
        /// </summary>
        private string _key = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string key {
            get { return _key; }
            set { _key = value; }
        }
        /// <summary>
        /// Inside the setter, the bare word value is the C# implicit setter parameter, not this
        /// property, so the line stores the incoming string into the backing field.
        /// </summary>
        private string _value = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string value {
            get { return _value; }
            set { _value = value; }
        }
        /// <summary>
        /// As in the other classes, unknown fields land here and are written back when the object
        /// is serialized again.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
            return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
        }
    }
  
    #endregion
}
