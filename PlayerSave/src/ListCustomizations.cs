/*
 * Wraps a list of Customization messages in a protobuf-net message so the list can be saved as one
 * value. Each element is written as its own length-prefixed field 1 entry, in list order, and
 * loading appends to the readonly list.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"ListCustomizations")]
    public class ListCustomizations : global::ProtoBuf.IExtensible
  {
    public ListCustomizations() {}
    
    private readonly global::System.Collections.Generic.List<Customization> _customizations = new global::System.Collections.Generic.List<Customization>();
    [global::ProtoBuf.ProtoMember(1, Name=@"customizations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Customization> customizations
    {
      get { return _customizations; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
