/*
 * Names a group and holds its ordered list of SaveSection messages, each a type number with a byte
 * payload.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"SaveGroup")]
    public class SaveGroup : global::ProtoBuf.IExtensible
  {
    public SaveGroup() {}
    
    private string _groupName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"groupName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string groupName
    {
      get { return _groupName; }
      set { _groupName = value; }
    }
    /// <summary>
    /// Sections keep their list order through a save and load. Entries with the same typeId are
    /// stored as separate items, since nothing here checks for duplicates.
    /// </summary>
    private readonly global::System.Collections.Generic.List<SaveSection> _sections = new global::System.Collections.Generic.List<SaveSection>();
    [global::ProtoBuf.ProtoMember(2, Name=@"sections", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SaveSection> sections
    {
      get { return _sections; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
