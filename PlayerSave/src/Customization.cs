/*
 * Holds one customization entry as a protobuf-net message: an index, three name strings, a uint
 * color and a list of Vector2 pivot overrides. It is nested inside IntCustomizationPair,
 * IntListCustomizationPair and ListCustomizations. Empty strings and zero numbers are the defaults
 * and are left out of the output.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"Customization")]
    public class Customization : global::ProtoBuf.IExtensible
  {
    public Customization() {}
    
    private int _customizationIndex = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"customizationIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int customizationIndex
    {
      get { return _customizationIndex; }
      set { _customizationIndex = value; }
    }
    /// <summary>
    /// Strings are written as length-prefixed UTF-8. An empty string equals DefaultValue, so it is
    /// skipped, and an absent field reads back as "".
    /// </summary>
    private string _customizationName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"customizationName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string customizationName
    {
      get { return _customizationName; }
      set { _customizationName = value; }
    }
    private string _slotName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"slotName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string slotName
    {
      get { return _slotName; }
      set { _slotName = value; }
    }
    private string _colorName = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"colorName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string colorName
    {
      get { return _colorName; }
      set { _colorName = value; }
    }
    /// <summary>
    /// A uint with TwosComplement is a plain varint. A value of 0 is omitted and 200 takes two
    /// bytes. Because the type is unsigned, uint.MaxValue takes five bytes rather than ten.
    /// </summary>
    private uint _color = default(uint);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"color", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(uint))]
    public uint color
    {
      get { return _color; }
      set { _color = value; }
    }
    /// <summary>
    /// Each Vector2 is written as its own length-prefixed field 6 entry, in list order. An empty
    /// list writes nothing, and loading appends to the existing list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Vector2> _pivotOverrides = new global::System.Collections.Generic.List<Vector2>();
    [global::ProtoBuf.ProtoMember(6, Name=@"pivotOverrides", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Vector2> pivotOverrides
    {
      get { return _pivotOverrides; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
