/*
 * Pairs an npc string with an anchor string as a protobuf-net message, and EvergreenPromo keeps a
 * list of these in its field 6. Both strings default to "" and are omitted when empty. An entry
 * with neither set therefore serializes to zero bytes, but it still loads back as one list
 * element.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"EvergreenNPC")]
    public class EvergreenNPC : global::ProtoBuf.IExtensible
  {
    public EvergreenNPC() {}
    
    private string _npc = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"npc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string npc
    {
      get { return _npc; }
      set { _npc = value; }
    }
    private string _anchor = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"anchor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string anchor
    {
      get { return _anchor; }
      set { _anchor = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
