/*
 * Describes a single quest goal: display strings, a type name, a completion requirement, two
 * string values, a value range, a reveal index and an optional outcome applied on completion.
 * QuestData holds these in order in its questGoals list. Every member is optional with an empty or
 * zero default, so a goal decoded from sparse data has empty strings, zeros and a null outcome
 * rather than missing values.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"QuestGoalData")]
    public class QuestGoalData : global::ProtoBuf.IExtensible
  {
    public QuestGoalData() {}
    
    private string _goalName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goalName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string goalName
    {
      get { return _goalName; }
      set { _goalName = value; }
    }
    private string _localizedName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"localizedName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string localizedName
    {
      get { return _localizedName; }
      set { _localizedName = value; }
    }
    private string _goalShortHand = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goalShortHand", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string goalShortHand
    {
      get { return _goalShortHand; }
      set { _goalShortHand = value; }
    }
    /// <summary>
    /// Null when the goal has no completion outcome. As with the quest-level outcomes, it is
    /// written only when set.
    /// </summary>
    private QuestOutcome _goalCompletionOutcome = null;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goalCompletionOutcome", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public QuestOutcome goalCompletionOutcome
    {
      get { return _goalCompletionOutcome; }
      set { _goalCompletionOutcome = value; }
    }
    private string _goalTypeName = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"goalTypeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string goalTypeName
    {
      get { return _goalTypeName; }
      set { _goalTypeName = value; }
    }
    /// <summary>
    /// Signed varint with default 0, so a requirement of 0 is not written and a negative one costs
    /// ten bytes.
    /// </summary>
    private int _goalCompletionRequirement = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"goalCompletionRequirement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int goalCompletionRequirement
    {
      get { return _goalCompletionRequirement; }
      set { _goalCompletionRequirement = value; }
    }
    /// <summary>
    /// Both hash value fields are plain strings kept as given; nothing here computes or checks
    /// them.
    /// </summary>
    private string _goalHashValue1 = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"goalHashValue1", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string goalHashValue1
    {
      get { return _goalHashValue1; }
      set { _goalHashValue1 = value; }
    }
    private string _goalHashValue2 = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"goalHashValue2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string goalHashValue2
    {
      get { return _goalHashValue2; }
      set { _goalHashValue2 = value; }
    }
    /// <summary>
    /// Min and max are separate fields, and nothing enforces min &lt;= max. Both default to 0, so
    /// an unset range reads back as 0 to 0.
    /// </summary>
    private int _goalValueRangeMin = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"goalValueRangeMin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int goalValueRangeMin
    {
      get { return _goalValueRangeMin; }
      set { _goalValueRangeMin = value; }
    }
    private int _goalValueRangeMax = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"goalValueRangeMax", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int goalValueRangeMax
    {
      get { return _goalValueRangeMax; }
      set { _goalValueRangeMax = value; }
    }
    /// <summary>
    /// Also defaults to 0, so an unset reveal index and an explicit 0 decode the same.
    /// </summary>
    private int _goalRevealIndex = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"goalRevealIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int goalRevealIndex
    {
      get { return _goalRevealIndex; }
      set { _goalRevealIndex = value; }
    }
    /// <summary>
    /// Unknown tags read from a stream are kept here and emitted again when the instance is
    /// serialized, so fields beyond tag 11 survive a round trip.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
