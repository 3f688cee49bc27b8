/*
 * Defines a quest as a protobuf-net message with naming strings, separate success and fail
 * outcomes, timing fields, a priority and an ordered list of goals. Outcomes are QuestOutcome
 * messages that bundle rewards, variable changes and events, and each goal may carry its own
 * outcome, so a whole quest tree serializes from this one object. No member validates its value,
 * and consistency between the timing fields is left to the reading code.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"QuestData")]
    public class QuestData : global::ProtoBuf.IExtensible
  {
    public QuestData() {}
    
    private string _questName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"questName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string questName
    {
      get { return _questName; }
      set { _questName = value; }
    }
    private string _localizedName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"localizedName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string localizedName
    {
      get { return _localizedName; }
      set { _localizedName = value; }
    }
    private string _fileName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fileName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string fileName
    {
      get { return _fileName; }
      set { _fileName = value; }
    }
    /// <summary>
    /// Left null unless assigned. A quest saved without a success outcome has no tag 4 and decodes
    /// with this still null, so readers must handle null.
    /// </summary>
    private QuestOutcome _successOutcome = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"successOutcome", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public QuestOutcome successOutcome
    {
      get { return _successOutcome; }
      set { _successOutcome = value; }
    }
    /// <summary>
    /// Stored as a signed varint with default 0, so a fail time of 0 looks the same on disk as one
    /// never set.
    /// </summary>
    private int _failTime = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"failTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int failTime
    {
      get { return _failTime; }
      set { _failTime = value; }
    }
    private bool _absoluteTime = default(bool);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"absoluteTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool absoluteTime
    {
      get { return _absoluteTime; }
      set { _absoluteTime = value; }
    }
    private bool _hideTimer = default(bool);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"hideTimer", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hideTimer
    {
      get { return _hideTimer; }
      set { _hideTimer = value; }
    }
    /// <summary>
    /// Shares the QuestOutcome type with successOutcome, but the two are independent references.
    /// Assigning one instance to both writes it twice, once under each tag, and loading produces
    /// two separate objects.
    /// </summary>
    private QuestOutcome _failOutcome = null;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"failOutcome", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public QuestOutcome failOutcome
    {
      get { return _failOutcome; }
      set { _failOutcome = value; }
    }
    /// <summary>
    /// The list order is the order written and restored, so index-based lookups into it stay stable
    /// across a save and load.
    /// </summary>
    private readonly global::System.Collections.Generic.List<QuestGoalData> _questGoals = new global::System.Collections.Generic.List<QuestGoalData>();
    [global::ProtoBuf.ProtoMember(9, Name=@"questGoals", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QuestGoalData> questGoals
    {
      get { return _questGoals; }
    }
  
    private int _priority = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"priority", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int priority
    {
      get { return _priority; }
      set { _priority = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
