/*
 * Records the last and previous location, the previous scene and the last project ID as a
 * protobuf-net message of three strings and an int. Values equal to "" or 0 are not written. As a
 * result, a reader cannot tell a project ID of 0 from one that was never set.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"GameManagerSave")]
    public class GameManagerSave : global::ProtoBuf.IExtensible
  {
    public GameManagerSave() {}
    
    private string _lastLocation = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"lastLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string lastLocation
    {
      get { return _lastLocation; }
      set { _lastLocation = value; }
    }
    /// <summary>
    /// Setting lastLocation does not move the old value into previousLocation. Any such shift has
    /// to happen outside these setters, before the old value is overwritten.
    /// </summary>
    private string _previousLocation = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"previousLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string previousLocation
    {
      get { return _previousLocation; }
      set { _previousLocation = value; }
    }
    private string _previousScene = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"previousScene", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string previousScene
    {
      get { return _previousScene; }
      set { _previousScene = value; }
    }
    /// <summary>
    /// Written as a varint under field 4, whose tag is the single byte 0x20. For example, an ID of
    /// 300 takes two bytes after that tag.
    /// </summary>
    private int _lastProjectID = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"lastProjectID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lastProjectID
    {
      get { return _lastProjectID; }
      set { _lastProjectID = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
