/*
 * Defines a protobuf-net contract whose only data is repeated field 1, a list of
 * ListCustomizations messages; fields it does not declare are kept in an extension object so they
 * survive a read and a rewrite.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"ListListCustomizations")]
    public class ListListCustomizations : global::ProtoBuf.IExtensible
  {
    public ListListCustomizations() {}
    
    /// <summary>
    /// Readonly with no setter, so a reader adds decoded entries into this same list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ListCustomizations> _customizationsLists = new global::System.Collections.Generic.List<ListCustomizations>();
    [global::ProtoBuf.ProtoMember(1, Name=@"customizationsLists", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ListCustomizations> customizationsLists
    {
      get { return _customizationsLists; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
