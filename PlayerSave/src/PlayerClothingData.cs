/*
 * Defines the PlayerClothingData protobuf-net contract: a name at field 1, one list of
 * IntCustomizationPair at field 2, four lists of IntListCustomizationPair at fields 3 to 6 and a
 * long at field 7. The four same-typed lists are told apart on the wire only by their field
 * numbers, so swapping two numbers would load each list's data into the other. Every list is
 * created once and filled in place by readers.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"PlayerClothingData")]
    public class PlayerClothingData : global::ProtoBuf.IExtensible
  {
    public PlayerClothingData() {}
    
    private string _firstName = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"firstName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string firstName
    {
      get { return _firstName; }
      set { _firstName = value; }
    }
    /// <summary>
    /// Created once with no setter; deserialization adds each field 2 record into this instance,
    /// and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IntCustomizationPair> _playerCustomizations = new global::System.Collections.Generic.List<IntCustomizationPair>();
    [global::ProtoBuf.ProtoMember(2, Name=@"playerCustomizations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IntCustomizationPair> playerCustomizations
    {
      get { return _playerCustomizations; }
    }
  
    /// <summary>
    /// Field 3; shares its element type with fields 4, 5 and 6, so the ProtoMember number is the
    /// only thing that keeps these lists apart in saved data.
    /// </summary>
    private readonly global::System.Collections.Generic.List<IntListCustomizationPair> _ownedCustomizations = new global::System.Collections.Generic.List<IntListCustomizationPair>();
    [global::ProtoBuf.ProtoMember(3, Name=@"ownedCustomizations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IntListCustomizationPair> ownedCustomizations
    {
      get { return _ownedCustomizations; }
    }
  
    private readonly global::System.Collections.Generic.List<IntListCustomizationPair> _ownedColors = new global::System.Collections.Generic.List<IntListCustomizationPair>();
    [global::ProtoBuf.ProtoMember(4, Name=@"ownedColors", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IntListCustomizationPair> ownedColors
    {
      get { return _ownedColors; }
    }
  
    private readonly global::System.Collections.Generic.List<IntListCustomizationPair> _availableCustomizations = new global::System.Collections.Generic.List<IntListCustomizationPair>();
    [global::ProtoBuf.ProtoMember(5, Name=@"availableCustomizations", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IntListCustomizationPair> availableCustomizations
    {
      get { return _availableCustomizations; }
    }
  
    private readonly global::System.Collections.Generic.List<IntListCustomizationPair> _availableColors = new global::System.Collections.Generic.List<IntListCustomizationPair>();
    [global::ProtoBuf.ProtoMember(6, Name=@"availableColors", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<IntListCustomizationPair> availableColors
    {
      get { return _availableColors; }
    }
  
    /// <summary>
    /// Varint long; 0 is the default and is omitted, so an unset value reads back as 0.
    /// </summary>
    private long _lastDressedTime = default(long);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"lastDressedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long lastDressedTime
    {
      get { return _lastDressedTime; }
      set { _lastDressedTime = value; }
    }
    /// <summary>
    /// Undeclared fields read from the input are kept here and written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
