/*
 * Defines the OneTimeSale protobuf-net contract: a name string, three long values at fields 2, 4
 * and 5 and a purchased flag at field 3, each left out of the output while it holds its default.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"OneTimeSale")]
    public class OneTimeSale : global::ProtoBuf.IExtensible
  {
    public OneTimeSale() {}
    
    private string _name = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Stored as a varint by TwosComplement; a value of 0 is not written, so a reader cannot tell
    /// an unset startTime from one that was explicitly 0.
    /// </summary>
    private long _startTime = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long startTime
    {
      get { return _startTime; }
      set { _startTime = value; }
    }
    /// <summary>
    /// A false flag is not written, so only a true value adds bytes for this field.
    /// </summary>
    private bool _purchased = default(bool);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"purchased", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool purchased
    {
      get { return _purchased; }
      set { _purchased = value; }
    }
    /// <summary>
    /// A negative value is sign-extended and takes ten bytes as a varint; non-negative values take
    /// one to nine.
    /// </summary>
    private long _purchaseTime = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"purchaseTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long purchaseTime
    {
      get { return _purchaseTime; }
      set { _purchaseTime = value; }
    }
    private long _endTime = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long endTime
    {
      get { return _endTime; }
      set { _endTime = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
