/*
 * Stores one quest event as a type string plus a list of string parameters.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"QuestEventData")]
    public class QuestEventData : global::ProtoBuf.IExtensible
  {
    public QuestEventData() {}
    
    private string _eventType = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"eventType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string eventType
    {
      get { return _eventType; }
      set { _eventType = value; }
    }
    /// <summary>
    /// Parameters are written as repeated tag 2 entries in order, so each string's meaning rests
    /// only on its position. An empty list writes no entries.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _eventParams = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"eventParams", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> eventParams
    {
      get { return _eventParams; }
    }
  
    /// <summary>
    /// Keeps unrecognised tags so they are written out again on re-serialization.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
