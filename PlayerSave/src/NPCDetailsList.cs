/*
 * Defines a protobuf-net contract wrapping one repeated field 1 of NPCDetails messages, with an
 * extension object for undeclared fields.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"NPCDetailsList")]
    public class NPCDetailsList : global::ProtoBuf.IExtensible
  {
    public NPCDetailsList() {}
    
    /// <summary>
    /// Getter-only and created once, so readers add entries here in the order they appear in the
    /// stream.
    /// </summary>
    private readonly global::System.Collections.Generic.List<NPCDetails> _npcList = new global::System.Collections.Generic.List<NPCDetails>();
    [global::ProtoBuf.ProtoMember(1, Name=@"npcList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<NPCDetails> npcList
    {
      get { return _npcList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
