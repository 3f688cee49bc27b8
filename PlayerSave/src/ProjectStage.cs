/*
 * Groups a scene name with the NPC placements saved for that scene, nesting ProjectPlacedNpc
 * messages under tag 2.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"ProjectStage")]
    public class ProjectStage : global::ProtoBuf.IExtensible
  {
    public ProjectStage() {}
    
    /// <summary>
    /// An empty scene name equals the default and is not written.
    /// </summary>
    private string _sceneName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sceneName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sceneName
    {
      get { return _sceneName; }
      set { _sceneName = value; }
    }
    /// <summary>
    /// Each placement is written as its own length-delimited entry under tag 2, in list order.
    /// Decoding appends them back in the same order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ProjectPlacedNpc> _placedNpcs = new global::System.Collections.Generic.List<ProjectPlacedNpc>();
    [global::ProtoBuf.ProtoMember(2, Name=@"placedNpcs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ProjectPlacedNpc> placedNpcs
    {
      get { return _placedNpcs; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
