/*
 * Pairs a reward id string with an integer amount; this is the item type stored in QuestOutcome's
 * reward list.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"QuestRewardData")]
    public class QuestRewardData : global::ProtoBuf.IExtensible
  {
    public QuestRewardData() {}
    
    private string _rewardId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"rewardId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string rewardId
    {
      get { return _rewardId; }
      set { _rewardId = value; }
    }
    /// <summary>
    /// Signed varint with default 0. An amount of 0 is omitted, so a zero reward and an unset one
    /// look the same after loading, and a negative amount takes ten bytes.
    /// </summary>
    private int _rewardAmount = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"rewardAmount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rewardAmount
    {
      get { return _rewardAmount; }
      set { _rewardAmount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
