/*
 * Pairs a string key with its locString as a protobuf-net message, held in Language.stringEntries.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"LanguageEntry")]
    public class LanguageEntry : global::ProtoBuf.IExtensible
  {
    public LanguageEntry() {}
    
    /// <summary>
    /// Both strings default to "" and are not written when empty. An entry with an empty key and
    /// empty text is still written as an empty nested message, and it loads back as one element of
    /// Language.stringEntries.
    /// </summary>
    private string _key = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }
    private string _locString = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"locString", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string locString
    {
      get { return _locString; }
      set { _locString = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
