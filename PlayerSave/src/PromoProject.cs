/*
 * Describes one promo project entry as five optional fields: four strings and a float weight. It
 * is a plain protobuf-net message with no logic, so how the weight is used is decided by the code
 * that reads it.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PromoProject")]
    public class PromoProject : global::ProtoBuf.IExtensible
  {
    public PromoProject() {}
    
    /// <summary>
    /// Every string member here starts as empty rather than null, matching its DefaultValue. A
    /// field that is never set is omitted on write and reads back as empty.
    /// </summary>
    private string _type = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string type
    {
      get { return _type; }
      set { _type = value; }
    }
    private string _locationName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"locationName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string locationName
    {
      get { return _locationName; }
      set { _locationName = value; }
    }
    private string _role = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"role", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string role
    {
      get { return _role; }
      set { _role = value; }
    }
    private float _weight = default(float);
    /// <summary>
    /// FixedSize stores the float as four raw bytes whenever it is written, unlike the varint ints
    /// elsewhere. A weight of exactly 0 equals the default and is omitted.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"weight", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float weight
    {
      get { return _weight; }
      set { _weight = value; }
    }
    private string _projectName = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"projectName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string projectName
    {
      get { return _projectName; }
      set { _projectName = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
