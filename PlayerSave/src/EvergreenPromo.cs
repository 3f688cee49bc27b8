/*
 * Holds the current template, project and role strings, two int indices and a list of EvergreenNPC
 * entries as one protobuf-net message. Strings and ints are written only when they differ from ""
 * or 0, so a freshly constructed instance serializes to an empty message. Field numbers 1 to 8 fix
 * each member's place on the wire. The property names can change without breaking saved data, but
 * renumbering a field cannot.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"EvergreenPromo")]
    public class EvergreenPromo : global::ProtoBuf.IExtensible
  {
    public EvergreenPromo() {}
    
    private string _currentTemplate = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"currentTemplate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string currentTemplate
    {
      get { return _currentTemplate; }
      set { _currentTemplate = value; }
    }
    private string _currentProjectType = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"currentProjectType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string currentProjectType
    {
      get { return _currentProjectType; }
      set { _currentProjectType = value; }
    }
    private string _currentProjectLocation = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"currentProjectLocation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string currentProjectLocation
    {
      get { return _currentProjectLocation; }
      set { _currentProjectLocation = value; }
    }
    private string _currentProjectName = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"currentProjectName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string currentProjectName
    {
      get { return _currentProjectName; }
      set { _currentProjectName = value; }
    }
    private string _currentRole = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"currentRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string currentRole
    {
      get { return _currentRole; }
      set { _currentRole = value; }
    }
    /// <summary>
    /// Each nested EvergreenNPC message is written as its own field 6 entry, in list order. The
    /// list is readonly, so callers clear it or add to it rather than assigning a new one.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EvergreenNPC> _evergreenNPCs = new global::System.Collections.Generic.List<EvergreenNPC>();
    [global::ProtoBuf.ProtoMember(6, Name=@"evergreenNPCs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EvergreenNPC> evergreenNPCs
    {
      get { return _evergreenNPCs; }
    }
  
    /// <summary>
    /// This index is stored independently of currentProjectName and currentProjectType. Nothing
    /// here checks that it matches them or lies in any range, and a negative index costs ten bytes
    /// as a varint.
    /// </summary>
    private int _currentProjectIndex = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"currentProjectIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentProjectIndex
    {
      get { return _currentProjectIndex; }
      set { _currentProjectIndex = value; }
    }
    private int _currentTypeIndex = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"currentTypeIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentTypeIndex
    {
      get { return _currentTypeIndex; }
      set { _currentTypeIndex = value; }
    }
    /// <summary>
    /// Holds fields whose numbers this class does not declare. GetExtensionObject creates the store
    /// only when createIfMissing is true, so it stays null for data with no such fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
