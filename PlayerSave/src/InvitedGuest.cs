/*
 * Records one invited guest as a protobuf-net message: an entity name, an int location, an anchor
 * string, a project ID, and whether the guest has talked. Every member is optional and is omitted
 * at its default. For example, a guest with only entityName set writes just field 1.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"InvitedGuest")]
    public class InvitedGuest : global::ProtoBuf.IExtensible
  {
    public InvitedGuest() {}
    
    private string _entityName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"entityName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string entityName
    {
      get { return _entityName; }
      set { _entityName = value; }
    }
    /// <summary>
    /// The location here is an int, while GameManagerSave holds its locations as strings. These
    /// classes contain no conversion between the two.
    /// </summary>
    private int _location = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int location
    {
      get { return _location; }
      set { _location = value; }
    }
    private string _anchor = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"anchor", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string anchor
    {
      get { return _anchor; }
      set { _anchor = value; }
    }
    /// <summary>
    /// Written as a varint, and omitted at 0. So a guest loaded without this field reports
    /// projectId 0.
    /// </summary>
    private int _projectId = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"projectId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int projectId
    {
      get { return _projectId; }
      set { _projectId = value; }
    }
    /// <summary>
    /// A bool is written as a one-byte varint under tag 0x28. Because false is the default, only
    /// true is written, as 28 01.
    /// </summary>
    private bool _hasTalked = default(bool);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"hasTalked", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hasTalked
    {
      get { return _hasTalked; }
      set { _hasTalked = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
