/*
 * Names a gift target by targetZenmetorId and carries a list of customization key strings plus a
 * stylePoints count, as a protobuf-net message.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"GiftToSend")]
    public class GiftToSend : global::ProtoBuf.IExtensible
  {
    public GiftToSend() {}
    
    private string _targetZenmetorId = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"targetZenmetorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string targetZenmetorId
    {
      get { return _targetZenmetorId; }
      set { _targetZenmetorId = value; }
    }
    /// <summary>
    /// Each key is written as its own field 2 string, in list order. Duplicates are kept as
    /// separate entries, an empty list writes nothing, and loading appends to whatever the list
    /// already holds.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _customizationKeys = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(2, Name=@"customizationKeys", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> customizationKeys
    {
      get { return _customizationKeys; }
    }
  
    /// <summary>
    /// A value of 0 is omitted. The type allows negative values, and each one encodes in ten bytes
    /// as a varint.
    /// </summary>
    private int _stylePoints = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"stylePoints", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stylePoints
    {
      get { return _stylePoints; }
      set { _stylePoints = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
