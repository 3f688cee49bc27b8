/*
 * Defines a protobuf-net contract whose repeated field 1, npcList, carries NPCDefinition messages,
 * one length-delimited record per entry.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"NPCDefinitionList")]
    public class NPCDefinitionList : global::ProtoBuf.IExtensible
  {
    public NPCDefinitionList() {}
    
    /// <summary>
    /// Has no setter, so deserialization appends into this instance; an empty list writes nothing
    /// and reads back as empty.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NPCDefinition> _npcList = new global::System.Collections.Generic.List<NPCDefinition>();
    [global::ProtoBuf.ProtoMember(1, Name=@"npcList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NPCDefinition> npcList
    {
      get { return _npcList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
