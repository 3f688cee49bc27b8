/*
 * Defines the protobuf-net message contracts in the AppProtos namespace. AckRequest carries
 * AckEntry items and typed notification lists and is answered by AckResponse. Album is a
 * standalone record, AppstoreIapValidationRequest embeds AnalyticsDataV2 and an identifier, and
 * the Award classes carry Currency values. Each class is a property bag whose ProtoMember tag
 * numbers determine the wire layout. protobuf-net runs the empty constructor before reading, so
 * field initializers supply the value of any field absent from the input, and a field equal to its
 * DefaultValue is skipped on write. All nine classes keep unknown fields in an extension object,
 * so those fields survive a read-then-write.
 */
namespace AppProtos {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AckEntry")]
  public partial class AckEntry : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Runs before any field is read, so every field starts at its initializer, and a field absent
    /// from the input keeps that starting value.
    /// </summary>
    public AckEntry() {}

    /// <summary>
    /// Starts as the empty string, which also matches its DefaultValue. An empty id is therefore
    /// not written, and a null id is skipped as well, so both read back as "".
    /// </summary>
    private string _notificationId = string.Empty;
    /// <summary>
    /// Tag 1 is how this field is matched on the wire; Name and the property name play no part in
    /// matching bytes. Renumbering makes payloads written earlier land in the wrong field or end up
    /// among the unknown fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"notificationId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string notificationId
    {
      get { return _notificationId; }
      set { _notificationId = value; }
    }
    /// <summary>
    /// The initializer is ACCEPTED and not default(AckType), because AckType has no member valued 0
    /// and default(AckType) would be that unnamed 0.
    /// </summary>
    private global::AppProtos.AckEntry.AckType _ack = global::AppProtos.AckEntry.AckType.ACCEPTED;
    /// <summary>
    /// TwosComplement writes the enum as a varint of its number, so REJECTED goes out as 2. Because
    /// DefaultValue is ACCEPTED, an accepted entry writes no field 2 at all, and the reader
    /// restores ACCEPTED from the initializer.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"ack", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::AppProtos.AckEntry.AckType.ACCEPTED)]
    public global::AppProtos.AckEntry.AckType ack
    {
      get { return _ack; }
      set { _ack = value; }
    }
    /// <summary>
    /// As with ack, the default is the member valued 1, NotificationUserFriendInvite. An entry of
    /// that type carries no field 3, while an entry of any other type, such as
    /// NotificationUserGuildApply, is written with 3.
    /// </summary>
    private global::AppProtos.AckEntry.NotificationType _type = global::AppProtos.AckEntry.NotificationType.NotificationUserFriendInvite;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::AppProtos.AckEntry.NotificationType.NotificationUserFriendInvite)]
    public global::AppProtos.AckEntry.NotificationType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Holds fields from the input whose tags this class does not declare. It stays null until
    /// protobuf-net asks for it with createIfMissing set to true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// Passing the field by ref lets Extensible create and store the extension object on first
    /// demand, so later calls get the same instance. With createIfMissing false and nothing stored
    /// yet, the result is null.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
      /// <summary>
      /// Each ProtoEnum Value equals the member's C# constant, so the number on the wire is the
      /// number in code; keep the two equal when adding members.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"AckType")]
  public enum AckType
  {
            
            /// <summary>
            /// Value 1 is both the first member and the default of AckEntry.ack, so renumbering it
            /// changes which acknowledgement is left off the wire.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"ACCEPTED", Value=1)]
    ACCEPTED = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"REJECTED", Value=2)]
    REJECTED = 2
  }
  
      /// <summary>
      /// These numbers, 1 to 17, are independent of the tag numbers of the typed lists in
      /// AckRequest. For example, NotificationUserGiftGive is 2 here but its list is field 3 there,
      /// so never compute one numbering from the other.
      /// </summary>
      [global::ProtoBuf.ProtoContract(Name=@"NotificationType")]
  public enum NotificationType
  {
            
            /// <summary>
            /// Being valued 1, this member is the default for AckEntry.type, so renumbering it
            /// changes which notification type is omitted when written.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationUserFriendInvite", Value=1)]
    NotificationUserFriendInvite = 1,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationUserGiftGive", Value=2)]
    NotificationUserGiftGive = 2,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationUserGuildApply", Value=3)]
    NotificationUserGuildApply = 3,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationUserGuildInvite", Value=4)]
    NotificationUserGuildInvite = 4,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationUserPartyInvite", Value=5)]
    NotificationUserPartyInvite = 5,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationServerSpecific", Value=6)]
    NotificationServerSpecific = 6,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationServerSpecificGift", Value=7)]
    NotificationServerSpecificGift = 7,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationServerSpecificGems", Value=8)]
    NotificationServerSpecificGems = 8,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationUserAlbumBroadcast", Value=9)]
    NotificationUserAlbumBroadcast = 9,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationServerGeneral", Value=10)]
    NotificationServerGeneral = 10,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationServerGift", Value=11)]
    NotificationServerGift = 11,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationServerEvent", Value=12)]
    NotificationServerEvent = 12,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationUserGuildJoined", Value=13)]
    NotificationUserGuildJoined = 13,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationUserGuildLeft", Value=14)]
    NotificationUserGuildLeft = 14,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationUserGuildUpdate", Value=15)]
    NotificationUserGuildUpdate = 15,
            
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationUserPrivateMsg", Value=16)]
    NotificationUserPrivateMsg = 16,
            
            /// <summary>
            /// Highest value so far, 17. A new member needs an unused number, because reusing one
            /// would make stored entries read as the new member.
            /// </summary>
            [global::ProtoBuf.ProtoEnum(Name=@"NotificationUserGuildProject", Value=17)]
    NotificationUserGuildProject = 17
  }
  
}
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AckRequest")]
  public partial class AckRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The ten list fields are created empty by their initializers, so a reader or caller can Add
    /// to them without checking for null.
    /// </summary>
    public AckRequest() {}
    
    /// <summary>
    /// With no initializer this starts null. A null nested message is not written, and an input
    /// without field 1 leaves it null, so callers must check before dereferencing it.
    /// </summary>
    private global::AppProtos.PayloadSecurity _payloadSecurity;
    /// <summary>
    /// DataFormat.Default on a message-typed member writes it as a length-prefixed embedded message
    /// under tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::AppProtos.PayloadSecurity))]
    public global::AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Readonly with no setter, so protobuf-net fills the existing list by adding decoded items.
    /// Deserializing into an object that already holds entries appends to them instead of replacing
    /// them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::AppProtos.AckEntry> _ackEntries = new global::System.Collections.Generic.List<global::AppProtos.AckEntry>();
    /// <summary>
    /// Repeated field: each AckEntry is written as its own tag-2 record in list order. An empty
    /// list writes nothing, so empty and absent are the same to a reader.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, Name=@"ackEntries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.AckEntry> ackEntries
    {
      get { return _ackEntries; }
    }
  
    /// <summary>
    /// Tags 3 through 12 each carry a list of one notification message type, handled the same way
    /// as ackEntries. Declaration order happens to follow tag order, but only the tags determine
    /// the layout.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::AppProtos.NotificationUserGiftGive> _notificationUserGiftGives = new global::System.Collections.Generic.List<global::AppProtos.NotificationUserGiftGive>();
    [global::ProtoBuf.ProtoMember(3, Name=@"notificationUserGiftGives", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.NotificationUserGiftGive> notificationUserGiftGives
    {
      get { return _notificationUserGiftGives; }
    }
  
    /// <summary>
    /// This list uses tag 4, while NotificationUserFriendInvite is valued 1 in
    /// AckEntry.NotificationType; the two numberings are unrelated.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::AppProtos.NotificationUserFriendInvite> _notificationUserFriendInvites = new global::System.Collections.Generic.List<global::AppProtos.NotificationUserFriendInvite>();
    [global::ProtoBuf.ProtoMember(4, Name=@"notificationUserFriendInvites", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.NotificationUserFriendInvite> notificationUserFriendInvites
    {
      get { return _notificationUserFriendInvites; }
    }
  
    private readonly global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildApply> _notificationUserGuildApplies = new global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildApply>();
    [global::ProtoBuf.ProtoMember(5, Name=@"notificationUserGuildApplies", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildApply> notificationUserGuildApplies
    {
      get { return _notificationUserGuildApplies; }
    }
  
    private readonly global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildInvite> _notificationUserGuildInvites = new global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildInvite>();
    [global::ProtoBuf.ProtoMember(6, Name=@"notificationUserGuildInvites", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildInvite> notificationUserGuildInvites
    {
      get { return _notificationUserGuildInvites; }
    }
  
    private readonly global::System.Collections.Generic.List<global::AppProtos.NotificationUserPartyInvite> _notificationUserPartyInvites = new global::System.Collections.Generic.List<global::AppProtos.NotificationUserPartyInvite>();
    [global::ProtoBuf.ProtoMember(7, Name=@"notificationUserPartyInvites", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.NotificationUserPartyInvite> notificationUserPartyInvites
    {
      get { return _notificationUserPartyInvites; }
    }
  
    private readonly global::System.Collections.Generic.List<global::AppProtos.NotificationUserAlbumBroadcast> _notificationUserAlbumBroadcasts = new global::System.Collections.Generic.List<global::AppProtos.NotificationUserAlbumBroadcast>();
    [global::ProtoBuf.ProtoMember(8, Name=@"notificationUserAlbumBroadcasts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.NotificationUserAlbumBroadcast> notificationUserAlbumBroadcasts
    {
      get { return _notificationUserAlbumBroadcasts; }
    }
  
    private readonly global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildJoined> _notificationUserGuildJoineds = new global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildJoined>();
    [global::ProtoBuf.ProtoMember(9, Name=@"notificationUserGuildJoineds", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildJoined> notificationUserGuildJoineds
    {
      get { return _notificationUserGuildJoineds; }
    }
  
    private readonly global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildLeft> _notificationUserGuildLefts = new global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildLeft>();
    [global::ProtoBuf.ProtoMember(10, Name=@"notificationUserGuildLefts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildLeft> notificationUserGuildLefts
    {
      get { return _notificationUserGuildLefts; }
    }
  
    private readonly global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildUpdate> _notificationUserGuildUpdates = new global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildUpdate>();
    [global::ProtoBuf.ProtoMember(11, Name=@"notificationUserGuildUpdates", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildUpdate> notificationUserGuildUpdates
    {
      get { return _notificationUserGuildUpdates; }
    }
  
    /// <summary>
    /// Tag 12 is the highest used by AckRequest, so any new list needs a tag number not yet taken,
    /// such as 13.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildProject> _notificationUserGuildProjects = new global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildProject>();
    [global::ProtoBuf.ProtoMember(12, Name=@"notificationUserGuildProjects", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.NotificationUserGuildProject> notificationUserGuildProjects
    {
      get { return _notificationUserGuildProjects; }
    }
  
    /// <summary>
    /// Lets fields with tags this class does not declare, for example 13 and above, be kept on read
    /// and written back out when the object is reserialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AckResponse")]
  public partial class AckResponse : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both members start null, so an empty input yields a response with neither payloadSecurity
    /// nor error set.
    /// </summary>
    public AckResponse() {}
    
    /// <summary>
    /// default(PayloadSecurity) is null, the same start value as AckRequest's uninitialized field;
    /// either form reads back null when tag 1 is absent.
    /// </summary>
    private global::AppProtos.PayloadSecurity _payloadSecurity = default(global::AppProtos.PayloadSecurity);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::AppProtos.PayloadSecurity))]
    public global::AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// error stays null unless field 2 was present in the input, so its presence is the only signal
    /// this class carries about the outcome.
    /// </summary>
    private global::AppProtos.Error _error = default(global::AppProtos.Error);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::AppProtos.Error))]
    public global::AppProtos.Error error
    {
      get { return _error; }
      set { _error = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Album")]
  public partial class Album : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Several fields start at nonzero values (100, 1, -1), and those are what a reader sees for
    /// any field the writer left out.
    /// </summary>
    public Album() {}
    
    /// <summary>
    /// Empty is both the initializer and the DefaultValue, so an empty or null id is not sent and
    /// reads back as "".
    /// </summary>
    private string _id = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _authorId = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"authorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string authorId
    {
      get { return _authorId; }
      set { _authorId = value; }
    }
    /// <summary>
    /// Each byte[] is written as its own length-delimited tag-3 entry, so element boundaries and
    /// order survive a round trip. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<byte[]> _content = new global::System.Collections.Generic.List<byte[]>();
    [global::ProtoBuf.ProtoMember(3, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> content
    {
      get { return _content; }
    }
  
    /// <summary>
    /// Starts at 100, and 100 is also the DefaultValue, so a score of exactly 100 is not sent and
    /// reads back as 100. A score of 0 differs from the default, so it is sent.
    /// </summary>
    private double _finalScore = 100D;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"finalScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(100D)]
    public double finalScore
    {
      get { return _finalScore; }
      set { _finalScore = value; }
    }
    /// <summary>
    /// Starts at -1, and DefaultValue -1 keeps that value off the wire. With TwosComplement, any
    /// other negative int is sign-extended to a 10-byte varint (-2 costs 10 bytes), while 0 to 127
    /// take one byte.
    /// </summary>
    private int _finalGlobalRank = -1;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"finalGlobalRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int finalGlobalRank
    {
      get { return _finalGlobalRank; }
      set { _finalGlobalRank = value; }
    }
    /// <summary>
    /// Same -1 rule as finalGlobalRank, but on tag 6. The two ranks are separate fields, and
    /// nothing here keeps them consistent with each other.
    /// </summary>
    private int _finalBracketRank = -1;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"finalBracketRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int finalBracketRank
    {
      get { return _finalBracketRank; }
      set { _finalBracketRank = value; }
    }
    /// <summary>
    /// An empty key is omitted on write, so empty and absent read back the same.
    /// </summary>
    private string _bracketKey = string.Empty;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"bracketKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string bracketKey
    {
      get { return _bracketKey; }
      set { _bracketKey = value; }
    }
    /// <summary>
    /// Initializer and DefaultValue are both 1, so 1 is not written. A value of 0 differs from the
    /// default, so it is written, and a reader sees 0 rather than 1.
    /// </summary>
    private double _baseSales = 1D;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"baseSales", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(1D)]
    public double baseSales
    {
      get { return _baseSales; }
      set { _baseSales = value; }
    }
    /// <summary>
    /// Same pattern as baseSales for an int: leaving it at 1 sends nothing, and setting it to 0
    /// sends tag 9 with 0.
    /// </summary>
    private int _bracketWeight = 1;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"bracketWeight", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(1)]
    public int bracketWeight
    {
      get { return _bracketWeight; }
      set { _bracketWeight = value; }
    }
    /// <summary>
    /// Only true is written; false and absent both read back as false.
    /// </summary>
    private bool _banned = default(bool);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"banned", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool banned
    {
      get { return _banned; }
      set { _banned = value; }
    }
    /// <summary>
    /// Zero is the default and is not written, so a date left unset and a date of exactly 0 cannot
    /// be told apart after reading.
    /// </summary>
    private long _dateCreated = default(long);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"dateCreated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long dateCreated
    {
      get { return _dateCreated; }
      set { _dateCreated = value; }
    }
    /// <summary>
    /// Same zero rule as dateCreated. A long varint covers the full 64-bit range, and negative
    /// values take 10 bytes.
    /// </summary>
    private long _dateLastUpdated = default(long);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"dateLastUpdated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long dateLastUpdated
    {
      get { return _dateLastUpdated; }
      set { _dateLastUpdated = value; }
    }
    /// <summary>
    /// Independent of the other two date fields; nothing in the class orders or checks them against
    /// each other.
    /// </summary>
    private long _datePublished = default(long);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"datePublished", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long datePublished
    {
      get { return _datePublished; }
      set { _datePublished = value; }
    }
    /// <summary>
    /// Zero is omitted, so a popularIndex of 0 and a missing one read back the same.
    /// </summary>
    private int _popularIndex = default(int);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"popularIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int popularIndex
    {
      get { return _popularIndex; }
      set { _popularIndex = value; }
    }
    /// <summary>
    /// An empty songName is omitted on write, and a null one is skipped too, so both arrive as "".
    /// </summary>
    private string _songName = string.Empty;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"songName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string songName
    {
      get { return _songName; }
      set { _songName = value; }
    }
    private string _genre = string.Empty;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"genre", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string genre
    {
      get { return _genre; }
      set { _genre = value; }
    }
    /// <summary>
    /// globalKey and bracketKey (tag 7) are separate strings, each defaulting to empty and each
    /// omitted when empty.
    /// </summary>
    private string _globalKey = string.Empty;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"globalKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string globalKey
    {
      get { return _globalKey; }
      set { _globalKey = value; }
    }
    /// <summary>
    /// Same -1 default as the rank fields, so -1 costs nothing on the wire and other negatives cost
    /// 10 bytes each.
    /// </summary>
    private int _finalVoteCounter = -1;
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"finalVoteCounter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int finalVoteCounter
    {
      get { return _finalVoteCounter; }
      set { _finalVoteCounter = value; }
    }
    /// <summary>
    /// Zero start and zero DefaultValue, so only nonzero counts are transmitted.
    /// </summary>
    private int _projectSales = default(int);
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"projectSales", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int projectSales
    {
      get { return _projectSales; }
      set { _projectSales = value; }
    }
    /// <summary>
    /// frameOne to frameFour use tags 20 to 23 and behave like content. Each entry is one
    /// length-delimited byte array, and nothing in this class ties the four list lengths together.
    /// </summary>
    private readonly global::System.Collections.Generic.List<byte[]> _frameOne = new global::System.Collections.Generic.List<byte[]>();
    [global::ProtoBuf.ProtoMember(20, Name=@"frameOne", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> frameOne
    {
      get { return _frameOne; }
    }
  
    private readonly global::System.Collections.Generic.List<byte[]> _frameTwo = new global::System.Collections.Generic.List<byte[]>();
    [global::ProtoBuf.ProtoMember(21, Name=@"frameTwo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> frameTwo
    {
      get { return _frameTwo; }
    }
  
    private readonly global::System.Collections.Generic.List<byte[]> _frameThree = new global::System.Collections.Generic.List<byte[]>();
    [global::ProtoBuf.ProtoMember(22, Name=@"frameThree", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> frameThree
    {
      get { return _frameThree; }
    }
  
    private readonly global::System.Collections.Generic.List<byte[]> _frameFour = new global::System.Collections.Generic.List<byte[]>();
    [global::ProtoBuf.ProtoMember(23, Name=@"frameFour", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<byte[]> frameFour
    {
      get { return _frameFour; }
    }
  
    /// <summary>
    /// Defaults to empty and is omitted when empty or null, like the other Album strings.
    /// </summary>
    private string _creatorName = string.Empty;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"creatorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string creatorName
    {
      get { return _creatorName; }
      set { _creatorName = value; }
    }
    /// <summary>
    /// -1 start and DefaultValue again, matching the other final* integer fields except finalScore,
    /// which starts at 100.
    /// </summary>
    private int _finalBracketAlbumCount = -1;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"finalBracketAlbumCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(-1)]
    public int finalBracketAlbumCount
    {
      get { return _finalBracketAlbumCount; }
      set { _finalBracketAlbumCount = value; }
    }
    /// <summary>
    /// Tag 26 is the highest used by Album, so a new field needs a tag number not yet taken.
    /// </summary>
    private string _guildName = string.Empty;
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guildName
    {
      get { return _guildName; }
      set { _guildName = value; }
    }
    /// <summary>
    /// Keeps unrecognized Album fields so that a read-then-write passes them through instead of
    /// dropping them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AnalyticsDataV2")]
  public partial class AnalyticsDataV2 : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Both Environment fields start at PROD, and the remaining fields start empty or zero.
    /// </summary>
    public AnalyticsDataV2() {}
    
    /// <summary>
    /// PROD is both the initializer and the DefaultValue, so PROD is never written and is what a
    /// reader gets when field 1 is absent. Any other value is sent as a varint of its number.
    /// </summary>
    private global::AppProtos.Environment _analyticsEnvironment = global::AppProtos.Environment.PROD;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"analyticsEnvironment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::AppProtos.Environment.PROD)]
    public global::AppProtos.Environment analyticsEnvironment
    {
      get { return _analyticsEnvironment; }
      set { _analyticsEnvironment = value; }
    }
    /// <summary>
    /// Defaults to PROD on its own; setting analyticsEnvironment does not affect it, so each must
    /// be set separately.
    /// </summary>
    private global::AppProtos.Environment _receiptEnvironment = global::AppProtos.Environment.PROD;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"receiptEnvironment", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(global::AppProtos.Environment.PROD)]
    public global::AppProtos.Environment receiptEnvironment
    {
      get { return _receiptEnvironment; }
      set { _receiptEnvironment = value; }
    }
    private string _analyticsGameId = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"analyticsGameId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string analyticsGameId
    {
      get { return _analyticsGameId; }
      set { _analyticsGameId = value; }
    }
    /// <summary>
    /// Omitted when empty, so a reader cannot tell an unset code from an empty one.
    /// </summary>
    private string _localCurrencyCode = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"localCurrencyCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string localCurrencyCode
    {
      get { return _localCurrencyCode; }
      set { _localCurrencyCode = value; }
    }
    /// <summary>
    /// FixedSize writes the float as a 4-byte 32-bit field whatever its value. Zero is the default
    /// and is not written, so a zero amount and a missing amount read the same.
    /// </summary>
    private float _localCurrencyAmount = default(float);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"localCurrencyAmount", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float localCurrencyAmount
    {
      get { return _localCurrencyAmount; }
      set { _localCurrencyAmount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AppstoreIapValidationRequest")]
  public partial class AppstoreIapValidationRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// All three strings start empty and both nested messages start null.
    /// </summary>
    public AppstoreIapValidationRequest() {}
    
    /// <summary>
    /// An empty receipt is not written at all; a reader gets "" whether the sender left it empty or
    /// omitted it.
    /// </summary>
    private string _receipt = string.Empty;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string receipt
    {
      get { return _receipt; }
      set { _receipt = value; }
    }
    private string _transactionId = string.Empty;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"transactionId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string transactionId
    {
      get { return _transactionId; }
      set { _transactionId = value; }
    }
    private string _productId = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"productId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string productId
    {
      get { return _productId; }
      set { _productId = value; }
    }
    /// <summary>
    /// Null until set. When set it is written as an embedded message under tag 4, and its own PROD
    /// defaults and empty strings are then omitted inside that message.
    /// </summary>
    private global::AppProtos.AnalyticsDataV2 _analyticsData = default(global::AppProtos.AnalyticsDataV2);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"analyticsData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::AppProtos.AnalyticsDataV2))]
    public global::AppProtos.AnalyticsDataV2 analyticsData
    {
      get { return _analyticsData; }
      set { _analyticsData = value; }
    }
    /// <summary>
    /// Same handling as analyticsData: null stays off the wire, and an absent tag 5 leaves it null
    /// after reading.
    /// </summary>
    private global::AppProtos.IdentifierV2 _identifier = default(global::AppProtos.IdentifierV2);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"identifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::AppProtos.IdentifierV2))]
    public global::AppProtos.IdentifierV2 identifier
    {
      get { return _identifier; }
      set { _identifier = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AwardPlayerRequest")]
  public partial class AwardPlayerRequest : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// payloadSecurity starts null and awardedCurrencies starts as an empty list.
    /// </summary>
    public AwardPlayerRequest() {}
    
    private global::AppProtos.PayloadSecurity _payloadSecurity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::AppProtos.PayloadSecurity))]
    public global::AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Each Currency is written as a separate tag-2 embedded message. Reading into an existing
    /// instance appends to whatever the list already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::AppProtos.Currency> _awardedCurrencies = new global::System.Collections.Generic.List<global::AppProtos.Currency>();
    [global::ProtoBuf.ProtoMember(2, Name=@"awardedCurrencies", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.Currency> awardedCurrencies
    {
      get { return _awardedCurrencies; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AwardPlayerResponse")]
  public partial class AwardPlayerResponse : global::ProtoBuf.IExtensible
  {
    public AwardPlayerResponse() {}
    
    /// <summary>
    /// No initializer, so null until set or read; a null value is not written.
    /// </summary>
    private global::AppProtos.PayloadSecurity _payloadSecurity;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::AppProtos.PayloadSecurity))]
    public global::AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Null unless tag 2 was present in the input.
    /// </summary>
    private global::AppProtos.Error _error;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"error", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::AppProtos.Error))]
    public global::AppProtos.Error error
    {
      get { return _error; }
      set { _error = value; }
    }
    /// <summary>
    /// Only true is written, so a response saying false and one that omits the field look identical
    /// to the reader.
    /// </summary>
    private bool _success = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"success", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool success
    {
      get { return _success; }
      set { _success = value; }
    }
    /// <summary>
    /// Filled by appending on read, like the request's awardedCurrencies. Nothing in this class
    /// relates these entries to the ones in the request.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::AppProtos.Currency> _currencies = new global::System.Collections.Generic.List<global::AppProtos.Currency>();
    [global::ProtoBuf.ProtoMember(4, Name=@"currencies", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::AppProtos.Currency> currencies
    {
      get { return _currencies; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AwardSubscriberRequest")]
  public partial class AwardSubscriberRequest : global::ProtoBuf.IExtensible
  {
    public AwardSubscriberRequest() {}
    
    /// <summary>
    /// default(PayloadSecurity) is null, so this starts unset and is only written once assigned.
    /// </summary>
    private global::AppProtos.PayloadSecurity _payloadSecurity = default(global::AppProtos.PayloadSecurity);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::AppProtos.PayloadSecurity))]
    public global::AppProtos.PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// A single Currency rather than a list. It stays null and unwritten until assigned, and an
    /// input without tag 2 leaves it null.
    /// </summary>
    private global::AppProtos.Currency _currency = default(global::AppProtos.Currency);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currency", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(global::AppProtos.Currency))]
    public global::AppProtos.Currency currency
    {
      get { return _currency; }
      set { _currency = value; }
    }
    /// <summary>
    /// Holds fields with tags other than 1 and 2 so that they are written back out when this
    /// request is reserialized.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}

#pragma warning restore 1591, 0612, 3021
