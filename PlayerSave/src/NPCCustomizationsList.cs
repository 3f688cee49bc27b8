/*
 * Defines a protobuf-net contract holding one repeated field 1, npcList, of ListCustomizations
 * messages, plus an extension object for undeclared fields.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"NPCCustomizationsList")]
    public class NPCCustomizationsList : global::ProtoBuf.IExtensible
  {
    public NPCCustomizationsList() {}
    
    /// <summary>
    /// Created once and never replaced; deserialized entries are added to it in stream order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ListCustomizations> _npcList = new global::System.Collections.Generic.List<ListCustomizations>();
    [global::ProtoBuf.ProtoMember(1, Name=@"npcList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ListCustomizations> npcList
    {
      get { return _npcList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
