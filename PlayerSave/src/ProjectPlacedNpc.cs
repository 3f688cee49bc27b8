/*
 * Describes one NPC placement as a protobuf-net message: a named anchor node, two integers and a
 * flip flag. ProjectStage keeps a list of these. The class has no logic of its own, so the meaning
 * of each value is set by the code that reads it.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"ProjectPlacedNpc")]
    public class ProjectPlacedNpc : global::ProtoBuf.IExtensible
  {
    public ProjectPlacedNpc() {}
    
    /// <summary>
    /// The initializer matches the DefaultValue attribute, which keeps round trips exact: an empty
    /// name is skipped on write, and a missing one is left as this initializer on read.
    /// </summary>
    private string _anchorNodeName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"anchorNodeName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string anchorNodeName
    {
      get { return _anchorNodeName; }
      set { _anchorNodeName = value; }
    }
    private int _location = default(int);
    /// <summary>
    /// Tag 2 is a plain varint. A value of 0 is not written at all, 5 takes one byte, and -1 takes
    /// ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int location
    {
      get { return _location; }
      set { _location = value; }
    }
    private int _npcIndex = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"npcIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int npcIndex
    {
      get { return _npcIndex; }
      set { _npcIndex = value; }
    }
    private bool _flipped = default(bool);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"flipped", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool flipped
    {
      get { return _flipped; }
      set { _flipped = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
