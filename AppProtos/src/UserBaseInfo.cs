/*
 * Describes one player's public profile for protobuf-net: identity strings, counters, an online
 * status, crib id lists, five relationType string lists and a blackList. Scalars equal to their
 * declared defaults (empty strings, zero, ONLINE) are left off the wire and read back as those
 * defaults, so an absent field and a default value look the same to a reader. Every repeated field
 * is a getter-only list that is never null and gains items as the reader meets them.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"UserBaseInfo")]
  public class UserBaseInfo : IExtensible
  {
    /// <summary>
    /// Starts as string.Empty, not null, so reads see null only if a caller assigns one; an empty
    /// id is not written.
    /// </summary>
    private string _zenmetorId = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"zenmetorId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string zenmetorId
    {
      get { return _zenmetorId; }
      set { _zenmetorId = value; }
    }
    private string _username = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"username", DataFormat = DataFormat.Default), DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private bool _isBoy = default(bool);
    [ProtoMember(3, IsRequired = false, Name=@"isBoy", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
    public bool isBoy
    {
      get { return _isBoy; }
      set { _isBoy = value; }
    }
    private int _style = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"style", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int style
    {
      get { return _style; }
      set { _style = value; }
    }
    /// <summary>
    /// Plain varint: fame 300 goes out as key byte 0x28 (field 5, wire type 0) followed by 0xAC
    /// 0x02, while any negative fame takes ten bytes.
    /// </summary>
    private int _fame = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"fame", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int fame
    {
      get { return _fame; }
      set { _fame = value; }
    }
    private string _guildName = string.Empty;
    [ProtoMember(6, IsRequired = false, Name=@"guildName", DataFormat = DataFormat.Default), DefaultValue("")]
    public string guildName
    {
      get { return _guildName; }
      set { _guildName = value; }
    }
    private string _description = string.Empty;
    [ProtoMember(7, IsRequired = false, Name=@"description", DataFormat = DataFormat.Default), DefaultValue("")]
    public string description
    {
      get { return _description; }
      set { _description = value; }
    }
    private string _motto = string.Empty;
    [ProtoMember(8, IsRequired = false, Name=@"motto", DataFormat = DataFormat.Default), DefaultValue("")]
    public string motto
    {
      get { return _motto; }
      set { _motto = value; }
    }
    /// <summary>
    /// ONLINE is both the initial value and the DefaultValue, so a profile whose status is ONLINE
    /// writes no field 9, and a reader that finds none keeps ONLINE.
    /// </summary>
    private OnlineStatus _status = OnlineStatus.ONLINE;
    [ProtoMember(9, IsRequired = false, Name=@"status", DataFormat = DataFormat.TwosComplement), DefaultValue(OnlineStatus.ONLINE)]
    public OnlineStatus status
    {
      get { return _status; }
      set { _status = value; }
    }
    /// <summary>
    /// Repeated ints, not packed: each crib id is its own field-10 key and varint, so three ids
    /// cost three key bytes plus their values.
    /// </summary>
    private readonly List<int> _cribId = new List<int>();
    [ProtoMember(10, Name=@"cribId", DataFormat = DataFormat.TwosComplement)]
    public List<int> cribId
    {
      get { return _cribId; }
    }
    private int _fans = default(int);
    [ProtoMember(11, IsRequired = false, Name=@"fans", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int fans
    {
      get { return _fans; }
      set { _fans = value; }
    }
    private int _streetCredValue = default(int);
    [ProtoMember(12, IsRequired = false, Name=@"streetCredValue", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int streetCredValue
    {
      get { return _streetCredValue; }
      set { _streetCredValue = value; }
    }
    /// <summary>
    /// Fields 13 to 17 hold five string lists, each read by appending in arrival order; duplicate
    /// strings are kept, since List does not check for them.
    /// </summary>
    private readonly List<string> _relationTypeOne = new List<string>();
    [ProtoMember(13, Name=@"relationTypeOne", DataFormat = DataFormat.Default)]
    public List<string> relationTypeOne
    {
      get { return _relationTypeOne; }
    }
    private readonly List<string> _relationTypeTwo = new List<string>();
    [ProtoMember(14, Name=@"relationTypeTwo", DataFormat = DataFormat.Default)]
    public List<string> relationTypeTwo
    {
      get { return _relationTypeTwo; }
    }
    private readonly List<string> _relationTypeThree = new List<string>();
    [ProtoMember(15, Name=@"relationTypeThree", DataFormat = DataFormat.Default)]
    public List<string> relationTypeThree
    {
      get { return _relationTypeThree; }
    }
    private readonly List<string> _relationTypeFour = new List<string>();
    [ProtoMember(16, Name=@"relationTypeFour", DataFormat = DataFormat.Default)]
    public List<string> relationTypeFour
    {
      get { return _relationTypeFour; }
    }
    private readonly List<string> _relationTypeFive = new List<string>();
    [ProtoMember(17, Name=@"relationTypeFive", DataFormat = DataFormat.Default)]
    public List<string> relationTypeFive
    {
      get { return _relationTypeFive; }
    }
    /// <summary>
    /// Encoded like cribId but at field 18; nothing in this class links its entries to those of
    /// cribId.
    /// </summary>
    private readonly List<int> _lockedCribId = new List<int>();
    [ProtoMember(18, Name=@"lockedCribId", DataFormat = DataFormat.TwosComplement)]
    public List<int> lockedCribId
    {
      get { return _lockedCribId; }
    }
    /// <summary>
    /// A string list at field 19, sent in order with duplicates kept; the class attaches no meaning
    /// to its entries.
    /// </summary>
    private readonly List<string> _blackList = new List<string>();
    [ProtoMember(19, Name=@"blackList", DataFormat = DataFormat.Default)]
    public List<string> blackList
    {
      get { return _blackList; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
