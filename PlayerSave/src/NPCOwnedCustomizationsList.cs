/*
 * Defines a protobuf-net contract three levels deep: npcList at field 1 holds
 * ListListCustomizations messages, each of which holds its own list of ListCustomizations
 * messages.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"NPCOwnedCustomizationsList")]
    public class NPCOwnedCustomizationsList : global::ProtoBuf.IExtensible
  {
    public NPCOwnedCustomizationsList() {}
    
    /// <summary>
    /// Getter-only; reading fills this instance with one ListListCustomizations per field 1 record.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ListListCustomizations> _npcList = new global::System.Collections.Generic.List<ListListCustomizations>();
    [global::ProtoBuf.ProtoMember(1, Name=@"npcList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ListListCustomizations> npcList
    {
      get { return _npcList; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
