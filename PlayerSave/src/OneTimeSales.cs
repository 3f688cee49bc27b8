/*
 * Defines a protobuf-net contract holding a repeated OneTimeSale list at field 1 and a single
 * string at field 2.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"OneTimeSales")]
    public class OneTimeSales : global::ProtoBuf.IExtensible
  {
    public OneTimeSales() {}
    
    /// <summary>
    /// Getter-only list: readers append each field 1 record here, preserving the order in which
    /// they were written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<OneTimeSale> _oneTimeSales = new global::System.Collections.Generic.List<OneTimeSale>();
    [global::ProtoBuf.ProtoMember(1, Name=@"oneTimeSales", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<OneTimeSale> oneTimeSales
    {
      get { return _oneTimeSales; }
    }
  
    /// <summary>
    /// Kept as "" rather than null by default; an empty value is omitted from the output and reads
    /// back as "".
    /// </summary>
    private string _lastUnlockedSpecialVideo = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lastUnlockedSpecialVideo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string lastUnlockedSpecialVideo
    {
      get { return _lastUnlockedSpecialVideo; }
      set { _lastUnlockedSpecialVideo = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
