/*
 * Identifies one guild applicant by userName and zenmetorId, plus an addTimeUtc long, as a
 * protobuf-net message; GuildData keeps a list of these in its field 4.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"GuildApplicant")]
    public class GuildApplicant : global::ProtoBuf.IExtensible
  {
    public GuildApplicant() {}
    
    private string _userName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string userName
    {
      get { return _userName; }
      set { _userName = value; }
    }
    private string _zenmetorId = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"zenmetorId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string zenmetorId
    {
      get { return _zenmetorId; }
      set { _zenmetorId = value; }
    }
    /// <summary>
    /// Written as a long varint. Whoever fills this value decides its unit. Because 0 is both the
    /// default and the omitted value, an unset time and a time of 0 load the same. A negative value
    /// takes ten bytes.
    /// </summary>
    private long _addTimeUtc = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"addTimeUtc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long addTimeUtc
    {
      get { return _addTimeUtc; }
      set { _addTimeUtc = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
