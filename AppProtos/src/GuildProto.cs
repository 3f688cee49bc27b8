/*
 * Declares the enumerations that protobuf-net messages carry for guild results, notifications,
 * presence, guild operations, client platforms, priorities, project states, searches, sorting and
 * source kinds. Each member's ProtoEnum Value sets the integer written on the wire, and Name sets
 * the label used in the schema. Renaming a C# identifier leaves encoded data alone, but changing a
 * Value does not. The types hold no state and make no calls, so both ends must agree on the same
 * numbers.
 */
using ProtoBuf;
namespace AppProtos
{
  /// <summary>
  /// Holds result codes for guild and project requests, numbered 1 to 31 with no gaps. SUCCESS is
  /// 1, so default(GuildCode) in C#, which is 0, matches no member, and comparing such a value with
  /// SUCCESS gives false.
  /// </summary>
  [ProtoContract(Name=@"GuildCode")]
  public enum GuildCode
  {
    
    [ProtoEnum(Name=@"SUCCESS", Value=1)]
    SUCCESS = 1,
    
    [ProtoEnum(Name=@"UNKNOW_REQ", Value=2)]
    UNKNOW_REQ = 2,
    
    [ProtoEnum(Name=@"ILLEGAL", Value=3)]
    ILLEGAL = 3,
    
    [ProtoEnum(Name=@"ALREADY_EXIST", Value=4)]
    ALREADY_EXIST = 4,
    
    [ProtoEnum(Name=@"ALREADY_IN_GUILD", Value=5)]
    ALREADY_IN_GUILD = 5,
    
    [ProtoEnum(Name=@"CAN_NOT_FIND_CUR_USER", Value=6)]
    CAN_NOT_FIND_CUR_USER = 6,
    
    [ProtoEnum(Name=@"GUILD_NOT_EXIST", Value=7)]
    GUILD_NOT_EXIST = 7,
    
    [ProtoEnum(Name=@"WAIT_FOR_APPROVED", Value=8)]
    WAIT_FOR_APPROVED = 8,
    
    [ProtoEnum(Name=@"NOT_IN_GUILD", Value=9)]
    NOT_IN_GUILD = 9,
    
    [ProtoEnum(Name=@"INVALID_GUILD_NAME", Value=10)]
    INVALID_GUILD_NAME = 10,
    
    [ProtoEnum(Name=@"CAN_NOT_FIND_TARGET_USER", Value=11)]
    CAN_NOT_FIND_TARGET_USER = 11,
    
    [ProtoEnum(Name=@"TARGET_USER_NOT_IN_GUILD", Value=12)]
    TARGET_USER_NOT_IN_GUILD = 12,
    
    [ProtoEnum(Name=@"NOT_IN_APPLICATION", Value=13)]
    NOT_IN_APPLICATION = 13,
    
    [ProtoEnum(Name=@"INVALID_APPLICATION", Value=14)]
    INVALID_APPLICATION = 14,
    
    [ProtoEnum(Name=@"ONLY_MEMBER_CAN_BE_KICKED_OUT", Value=15)]
    ONLY_MEMBER_CAN_BE_KICKED_OUT = 15,
    
    [ProtoEnum(Name=@"FOUNDER_CAN_NOT_BE_PROMOTED", Value=16)]
    FOUNDER_CAN_NOT_BE_PROMOTED = 16,
    
    [ProtoEnum(Name=@"FOUNDER_CAN_NOT_BE_DEMOTED", Value=17)]
    FOUNDER_CAN_NOT_BE_DEMOTED = 17,
    
    [ProtoEnum(Name=@"MEMBER_CAN_NOT_BE_DEMOTED", Value=18)]
    MEMBER_CAN_NOT_BE_DEMOTED = 18,
    
    [ProtoEnum(Name=@"NEED_UPDATE", Value=19)]
    NEED_UPDATE = 19,
    
    [ProtoEnum(Name=@"NO_UPDATE", Value=20)]
    NO_UPDATE = 20,
    
    [ProtoEnum(Name=@"IS_BANNED", Value=21)]
    IS_BANNED = 21,
    
    [ProtoEnum(Name=@"TARGET_USER_ALREADY_IN_GUILD", Value=22)]
    TARGET_USER_ALREADY_IN_GUILD = 22,
    
    [ProtoEnum(Name=@"GUILD_IS_FULL", Value=23)]
    GUILD_IS_FULL = 23,
    
    [ProtoEnum(Name=@"SERVER_IS_BUSY", Value=24)]
    SERVER_IS_BUSY = 24,
    
    [ProtoEnum(Name=@"PROJECT_ID_INVALID", Value=25)]
    PROJECT_ID_INVALID = 25,
    
    [ProtoEnum(Name=@"PROJECT_NOT_EXIST", Value=26)]
    PROJECT_NOT_EXIST = 26,
    
    [ProtoEnum(Name=@"PROJECT_IS_FULL", Value=27)]
    PROJECT_IS_FULL = 27,
    
    [ProtoEnum(Name=@"CAN_NOT_JOIN_MORE_PROJECTS", Value=28)]
    CAN_NOT_JOIN_MORE_PROJECTS = 28,
    
    [ProtoEnum(Name=@"PROGRESS_INVALID", Value=29)]
    PROGRESS_INVALID = 29,
    
    [ProtoEnum(Name=@"NOT_IN_PROJECT", Value=30)]
    NOT_IN_PROJECT = 30,
    
    /// <summary>
    /// PROGRESS_OUT_OF_RANGE has the highest number, 31, so a code added after it needs an unused
    /// value such as 32, or it would clash on the wire.
    /// </summary>
    [ProtoEnum(Name=@"PROGRESS_OUT_OF_RANGE", Value=31)]
    PROGRESS_OUT_OF_RANGE = 31
  }
  
  /// <summary>
  /// NONE has the explicit value 1 rather than 0, so default(NotificationEnum) is 0 and is not the
  /// same as NONE. A value checked for "no notification" must be compared with NONE, not with 0.
  /// </summary>
  [ProtoContract(Name=@"NotificationEnum")]
  public enum NotificationEnum
  {
    
    [ProtoEnum(Name=@"NONE", Value=1)]
    NONE = 1,
    
    [ProtoEnum(Name=@"APPLICATION", Value=2)]
    APPLICATION = 2,
    
    [ProtoEnum(Name=@"ADD", Value=3)]
    ADD = 3,
    
    [ProtoEnum(Name=@"REMOVE", Value=4)]
    REMOVE = 4,
    
    [ProtoEnum(Name=@"PROMOTE_TO_FOUNDER", Value=5)]
    PROMOTE_TO_FOUNDER = 5,
    
    [ProtoEnum(Name=@"PROMOTE_TO_OFFICER", Value=6)]
    PROMOTE_TO_OFFICER = 6,
    
    [ProtoEnum(Name=@"DEMOTE_TO_OFFICER", Value=7)]
    DEMOTE_TO_OFFICER = 7,
    
    [ProtoEnum(Name=@"DEMOTE_TO_MEMBER", Value=8)]
    DEMOTE_TO_MEMBER = 8
  }
  
  /// <summary>
  /// Numbering starts at 0, so default(OnlineStatus) equals ONLINE, not OFFLINE.
  /// </summary>
  [ProtoContract(Name=@"OnlineStatus")]
  public enum OnlineStatus
  {
    
    [ProtoEnum(Name=@"ONLINE", Value=0)]
    ONLINE = 0,
    
    [ProtoEnum(Name=@"OFFLINE", Value=1)]
    OFFLINE = 1,
    
    [ProtoEnum(Name=@"BUSY", Value=2)]
    BUSY = 2
  }
  
  /// <summary>
  /// One enum covers visibility, leaving, application handling, kicking, rank changes, update
  /// checks and project calls. The values 1 to 12 run in order with no gaps, so a new operation
  /// would take 13.
  /// </summary>
  [ProtoContract(Name=@"OperateType")]
  public enum OperateType
  {
    
    [ProtoEnum(Name=@"SET_TO_PUBLIC", Value=1)]
    SET_TO_PUBLIC = 1,
    
    [ProtoEnum(Name=@"SET_TO_PRIVATE", Value=2)]
    SET_TO_PRIVATE = 2,
    
    [ProtoEnum(Name=@"LEAVE_GUILD", Value=3)]
    LEAVE_GUILD = 3,
    
    [ProtoEnum(Name=@"APPROVE_APPLICATION", Value=4)]
    APPROVE_APPLICATION = 4,
    
    [ProtoEnum(Name=@"IGNORE_APPLICATION", Value=5)]
    IGNORE_APPLICATION = 5,
    
    [ProtoEnum(Name=@"KICK_OUT", Value=6)]
    KICK_OUT = 6,
    
    [ProtoEnum(Name=@"PROMOTE", Value=7)]
    PROMOTE = 7,
    
    [ProtoEnum(Name=@"DEMOTE", Value=8)]
    DEMOTE = 8,
    
    [ProtoEnum(Name=@"CHECK_UPDATE", Value=9)]
    CHECK_UPDATE = 9,
    
    [ProtoEnum(Name=@"GET_PROJECT_LIST", Value=10)]
    GET_PROJECT_LIST = 10,
    
    [ProtoEnum(Name=@"JOIN_PROJECT", Value=11)]
    JOIN_PROJECT = 11,
    
    [ProtoEnum(Name=@"SYNC_PROJECT", Value=12)]
    SYNC_PROJECT = 12
  }
  
  /// <summary>
  /// The Name strings repeat the mixed-case identifiers exactly, so the schema labels keep that
  /// casing.
  /// </summary>
  [ProtoContract(Name=@"OsEnum")]
  public enum OsEnum
  {
    
    [ProtoEnum(Name=@"iOS", Value=1)]
    iOS = 1,
    
    [ProtoEnum(Name=@"Android", Value=2)]
    Android = 2,
    
    [ProtoEnum(Name=@"Facebook", Value=3)]
    Facebook = 3,
    
    [ProtoEnum(Name=@"PC", Value=4)]
    PC = 4,
    
    [ProtoEnum(Name=@"Mac", Value=5)]
    Mac = 5
  }

  /// <summary>
  /// Numeric order is not urgency order: MEDIUM is 1, HIGH 2, URGENT 3 and LOW 4. Comparing raw
  /// values therefore ranks LOW above URGENT, because 4 is greater than 3. Since nothing is 0,
  /// default(Priority) is not MEDIUM.
  /// </summary>
  [ProtoContract(Name=@"Priority")]
  public enum Priority
  {
    
    [ProtoEnum(Name=@"MEDIUM", Value=1)]
    MEDIUM = 1,
    
    [ProtoEnum(Name=@"HIGH", Value=2)]
    HIGH = 2,
    
    [ProtoEnum(Name=@"URGENT", Value=3)]
    URGENT = 3,
    
    [ProtoEnum(Name=@"LOW", Value=4)]
    LOW = 4
  }
  
  /// <summary>
  /// PS_NONE is 0, so default(ProjectStatus) equals PS_NONE.
  /// </summary>
  [ProtoContract(Name=@"ProjectStatus")]
  public enum ProjectStatus
  {
    
    [ProtoEnum(Name=@"PS_NONE", Value=0)]
    PS_NONE = 0,
    
    [ProtoEnum(Name=@"PS_START", Value=1)]
    PS_START = 1,
    
    [ProtoEnum(Name=@"PS_COMPLETED", Value=2)]
    PS_COMPLETED = 2,
    
    [ProtoEnum(Name=@"PS_EXPIRED", Value=3)]
    PS_EXPIRED = 3
  }
  
  /// <summary>
  /// Numbering starts at 0, so default(SearchType) equals FriendsOnly.
  /// </summary>
  [ProtoContract(Name=@"SearchType")]
  public enum SearchType
  {
    
    [ProtoEnum(Name=@"FriendsOnly", Value=0)]
    FriendsOnly = 0,
    
    [ProtoEnum(Name=@"SubscriptionsOnly", Value=1)]
    SubscriptionsOnly = 1,
    
    [ProtoEnum(Name=@"HotBeats", Value=2)]
    HotBeats = 2
  }
  
  /// <summary>
  /// Numbering starts at 0, so default(SortType) equals NumOfLikes.
  /// </summary>
  [ProtoContract(Name=@"SortType")]
  public enum SortType
  {
    
    [ProtoEnum(Name=@"NumOfLikes", Value=0)]
    NumOfLikes = 0,
    
    [ProtoEnum(Name=@"DateAdded", Value=1)]
    DateAdded = 1,
    
    [ProtoEnum(Name=@"Trending", Value=2)]
    Trending = 2
  }
  
  /// <summary>
  /// Numbering starts at 1, so default(SourceType), which is 0, matches neither ORIGINAL nor
  /// FOLLOWUP.
  /// </summary>
  [ProtoContract(Name=@"SourceType")]
  public enum SourceType
  {
    
    [ProtoEnum(Name=@"ORIGINAL", Value=1)]
    ORIGINAL = 1,
    
    [ProtoEnum(Name=@"FOLLOWUP", Value=2)]
    FOLLOWUP = 2
  }
}
