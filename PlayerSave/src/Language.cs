/*
 * Groups a list of LanguageEntry key/string pairs under a LangKey as a protobuf-net message. The
 * entries are written as field 1, and the LangKey follows as field 2.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"Language")]
    public class Language : global::ProtoBuf.IExtensible
  {
    public Language() {}
    
    /// <summary>
    /// Entries are not indexed here: they stay in list order, duplicate keys are kept, and loading
    /// appends to the existing list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LanguageEntry> _stringEntries = new global::System.Collections.Generic.List<LanguageEntry>();
    [global::ProtoBuf.ProtoMember(1, Name=@"stringEntries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LanguageEntry> stringEntries
    {
      get { return _stringEntries; }
    }
  
    private string _LangKey = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"LangKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string LangKey
    {
      get { return _LangKey; }
      set { _LangKey = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
