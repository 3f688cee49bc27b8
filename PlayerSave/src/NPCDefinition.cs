/*
 * Defines the NPCDefinition protobuf-net contract: eleven optional fields numbered 1 to 11, made
 * of two strings, three booleans, five integers and one float. Each backing field starts at the
 * value named by its DefaultValue attribute, so a new instance writes no field bytes and only
 * changed properties reach the wire. The numbers in ProtoMember, not the property names, identify
 * each value in saved data.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"NPCDefinition")]
    public class NPCDefinition : global::ProtoBuf.IExtensible
  {
    public NPCDefinition() {}
    
    /// <summary>
    /// Starts as an empty string, not null, so a new instance returns "" here until it is set.
    /// </summary>
    private string _firstName = "";
    /// <summary>
    /// Because the value equals the DefaultValue of "", an empty name is not written, and a reader
    /// that finds no field 1 leaves the starting "" in place.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"firstName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string firstName
    {
      get { return _firstName; }
      set { _firstName = value; }
    }
    private string _lastName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lastName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string lastName
    {
      get { return _lastName; }
      set { _lastName = value; }
    }
    private bool _isMale = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isMale", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isMale
    {
      get { return _isMale; }
      set { _isMale = value; }
    }
    private int _profession = default(int);
    /// <summary>
    /// TwosComplement encodes a plain varint: a profession of 5 takes one byte after the tag, while
    /// -1 is sign-extended and takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"profession", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int profession
    {
      get { return _profession; }
      set { _profession = value; }
    }
    private float _fame = default(float);
    /// <summary>
    /// FixedSize stores the float as four bytes after the tag, so 0.5f and 1000000f cost the same;
    /// 0f is left out as the default.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"fame", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float fame
    {
      get { return _fame; }
      set { _fame = value; }
    }
    private int _coupleValue = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"coupleValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int coupleValue
    {
      get { return _coupleValue; }
      set { _coupleValue = value; }
    }
    private int _partner = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"partner", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int partner
    {
      get { return _partner; }
      set { _partner = value; }
    }
    private int _style = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"style", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int style
    {
      get { return _style; }
      set { _style = value; }
    }
    private int _index = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"index", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int index
    {
      get { return _index; }
      set { _index = value; }
    }
    private bool _modifiedDefinition = default(bool);
    /// <summary>
    /// Booleans go out as varint 1; false matches the default and is not written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"modifiedDefinition", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool modifiedDefinition
    {
      get { return _modifiedDefinition; }
      set { _modifiedDefinition = value; }
    }
    private bool _modifiedClothes = default(bool);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"modifiedClothes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool modifiedClothes
    {
      get { return _modifiedClothes; }
      set { _modifiedClothes = value; }
    }
    /// <summary>
    /// Receives fields whose numbers this class does not declare; GetExtensionObject creates it
    /// only when createIfMissing is true.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
