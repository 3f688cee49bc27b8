/*
 * Records one variable change as a name and an integer value; this is the item type listed under
 * QuestOutcome.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"QuestVarChangeData")]
    public class QuestVarChangeData : global::ProtoBuf.IExtensible
  {
    public QuestVarChangeData() {}
    
    private string _variableName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"variableName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string variableName
    {
      get { return _variableName; }
      set { _variableName = value; }
    }
    /// <summary>
    /// The class only stores the value; whether it is assigned or added is decided by the reading
    /// code. Because the default is 0, a change to 0 is omitted on write and restored as 0 on read.
    /// </summary>
    private int _variableValue = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"variableValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int variableValue
    {
      get { return _variableValue; }
      set { _variableValue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
