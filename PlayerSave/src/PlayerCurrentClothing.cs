/*
 * Defines a protobuf-net contract with a single repeated field 1 of IntCustomizationPair messages
 * and an extension object for undeclared fields.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerCurrentClothing")]
    public class PlayerCurrentClothing : global::ProtoBuf.IExtensible
  {
    public PlayerCurrentClothing() {}
    
    /// <summary>
    /// Getter-only; readers add decoded pairs into this list, and an empty list produces an empty
    /// message.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IntCustomizationPair> _playerCustomizations = new global::System.Collections.Generic.List<IntCustomizationPair>();
    [global::ProtoBuf.ProtoMember(1, Name=@"playerCustomizations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IntCustomizationPair> playerCustomizations
    {
      get { return _playerCustomizations; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
