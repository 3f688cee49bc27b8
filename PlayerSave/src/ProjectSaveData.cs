/*
 * Serves as the top-level container for project state in a save. It holds a list of project
 * instances, an integer labelled uniqueInstanceId, an optional promo record and a list of project
 * definitions. The lists have no setters, so protobuf-net appends decoded items into the instances
 * created here.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"ProjectSaveData")]
    public class ProjectSaveData : global::ProtoBuf.IExtensible
  {
    public ProjectSaveData() {}
    
    /// <summary>
    /// The list reference never changes, so callers add or clear items rather than replace it. An
    /// empty list writes nothing and reads back as empty, not null.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProjectInstanceSerializeData> _projectTable = new global::System.Collections.Generic.List<ProjectInstanceSerializeData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"projectTable", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ProjectInstanceSerializeData> projectTable
    {
      get { return _projectTable; }
    }
  
    private int _uniqueInstanceId = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uniqueInstanceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int uniqueInstanceId
    {
      get { return _uniqueInstanceId; }
      set { _uniqueInstanceId = value; }
    }
    /// <summary>
    /// Null is the default, so a save without a promo writes no tag 3. It reads back with this
    /// property still null, and callers must check for that before use.
    /// </summary>
    private EvergreenPromo _evergreenPromo = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"evergreenPromo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public EvergreenPromo evergreenPromo
    {
      get { return _evergreenPromo; }
      set { _evergreenPromo = value; }
    }
    private readonly global::System.Collections.Generic.List<ProjectDef> _modifiedProjectDefs = new global::System.Collections.Generic.List<ProjectDef>();
    [global::ProtoBuf.ProtoMember(4, Name=@"modifiedProjectDefs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ProjectDef> modifiedProjectDefs
    {
      get { return _modifiedProjectDefs; }
    }
  
    /// <summary>
    /// Holds any fields whose tags this contract does not define, so they are written back
    /// unchanged when the same instance is serialized again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
