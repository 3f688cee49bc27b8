/*
 * Stores the player's contact counters and two lists of ContactDefinition entries as a
 * protobuf-net message, so the object is saved and loaded by field number rather than by property
 * name. Each scalar is written only when it differs from its default. Fields whose numbers this
 * class does not declare are kept by the extension object, so they are written back on the next
 * save.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"ContactsLists")]
    public class ContactsLists : global::ProtoBuf.IExtensible
  {
    public ContactsLists() {}
    
    private int _contactsListSize = default(int);
    /// <summary>
    /// Written as a varint under field 1. A value of 0 matches DefaultValue and is not written, and
    /// a missing field loads back as the initializer's 0, so the initializer and the DefaultValue
    /// must stay equal. A negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"contactsListSize", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int contactsListSize
    {
      get { return _contactsListSize; }
      set { _contactsListSize = value; }
    }
    private int _contactCount = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"contactCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int contactCount
    {
      get { return _contactCount; }
      set { _contactCount = value; }
    }
    /// <summary>
    /// The list is get-only, so deserializing adds each decoded element to this instance. Loading
    /// into an object that already holds contacts therefore appends to them rather than replacing
    /// them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ContactDefinition> _currentContacts = new global::System.Collections.Generic.List<ContactDefinition>();
    [global::ProtoBuf.ProtoMember(3, Name=@"currentContacts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ContactDefinition> currentContacts
    {
      get { return _currentContacts; }
    }
  
    private readonly global::System.Collections.Generic.List<ContactDefinition> _deletedContacts = new global::System.Collections.Generic.List<ContactDefinition>();
    [global::ProtoBuf.ProtoMember(4, Name=@"deletedContacts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ContactDefinition> deletedContacts
    {
      get { return _deletedContacts; }
    }
  
    private int _boughtContactSlots = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"boughtContactSlots", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int boughtContactSlots
    {
      get { return _boughtContactSlots; }
      set { _boughtContactSlots = value; }
    }
    /// <summary>
    /// Created by Extensible.GetExtensionObject only when createIfMissing is true, so it stays null
    /// until unknown fields are read.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
