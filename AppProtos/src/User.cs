using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  // What the web save tells the server of its player, for the lookups of the others. No serializer
  // or caller of the first commit gives this message's fields: their numbers are this project's own.
  [Serializable, ProtoContract(Name=@"User")]
  public class User : IExtensible
  {
    private string _username = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"username", DataFormat = DataFormat.Default), DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private bool _isBoy = default(bool);
    [ProtoMember(2, IsRequired = false, Name=@"isBoy", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
    public bool isBoy
    {
      get { return _isBoy; }
      set { _isBoy = value; }
    }
    private int _fame = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"fame", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int fame
    {
      get { return _fame; }
      set { _fame = value; }
    }
    private int _style = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"style", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int style
    {
      get { return _style; }
      set { _style = value; }
    }
    // The outfit worn: a PlayerSave.PlayerCurrentClothing.
    private byte[] _currentClothing = null;
    [ProtoMember(5, IsRequired = false, Name=@"currentClothing", DataFormat = DataFormat.Default), DefaultValue(null)]
    public byte[] currentClothing
    {
      get { return _currentClothing; }
      set { _currentClothing = value; }
    }
    // The clothing record: a save group holding the clothing section ("PCID"), as the save files hold it.
    private byte[] _clothingInfo = null;
    [ProtoMember(6, IsRequired = false, Name=@"clothingInfo", DataFormat = DataFormat.Default), DefaultValue(null)]
    public byte[] clothingInfo
    {
      get { return _clothingInfo; }
      set { _clothingInfo = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
