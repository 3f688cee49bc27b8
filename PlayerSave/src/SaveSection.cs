/*
 * Stores one section as an integer type id and a raw byte payload. The class does not interpret
 * the bytes, so decoding them is left to code that knows the typeId.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"SaveSection")]
    public class SaveSection : global::ProtoBuf.IExtensible
  {
    public SaveSection() {}
    
    private int _typeId = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"typeId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int typeId
    {
      get { return _typeId; }
      set { _typeId = value; }
    }
    /// <summary>
    /// Written as length-delimited bytes under tag 2 when not null; a section saved with a null
    /// payload reads back null.
    /// </summary>
    private byte[] _componentData = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"componentData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] componentData
    {
      get { return _componentData; }
      set { _componentData = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
