/*
 * Defines the NPCDetails protobuf-net contract: a string at field 1 and two floats at fields 2 and
 * 3, each omitted when it equals its default, with undeclared fields kept for a round trip.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"NPCDetails")]
    public class NPCDetails : global::ProtoBuf.IExtensible
  {
    public NPCDetails() {}
    
    /// <summary>
    /// Starts as "" rather than null, matching its DefaultValue, so an unset personality writes no
    /// bytes.
    /// </summary>
    private string _personality = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"personality", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string personality
    {
      get { return _personality; }
      set { _personality = value; }
    }
    private float _fameLeech = default(float);
    /// <summary>
    /// Fixed 32-bit encoding: each non-zero value costs one tag byte plus four bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"fameLeech", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float fameLeech
    {
      get { return _fameLeech; }
      set { _fameLeech = value; }
    }
    private float _fameBucket = default(float);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"fameBucket", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    [global::System.ComponentModel.DefaultValue(default(float))]
    public float fameBucket
    {
      get { return _fameBucket; }
      set { _fameBucket = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
