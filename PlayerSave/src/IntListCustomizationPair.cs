/*
 * Binds an int key to a list of Customization messages in protobuf-net form. Nothing here rejects
 * two pairs with the same key.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"IntListCustomizationPair")]
    public class IntListCustomizationPair : global::ProtoBuf.IExtensible
  {
    public IntListCustomizationPair() {}
    
    private int _key = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int key
    {
      get { return _key; }
      set { _key = value; }
    }
    /// <summary>
    /// Each Customization is written as its own field 2 entry. A key with an empty list therefore
    /// serializes to the key alone. Loading appends to this readonly list instead of replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Customization> _value = new global::System.Collections.Generic.List<Customization>();
    [global::ProtoBuf.ProtoMember(2, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Customization> value
    {
      get { return _value; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
