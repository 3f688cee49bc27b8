/*
 * Protobuf record for a gift notification. It carries an integer id, a gift type from the nested
 * NotificationServerGiftType enum, a repeated list of gift ids, message, creation date,
 * time-to-live, title and parameters. The enum is declared inside the class, and its values start
 * at 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"NotificationServerGift")]
  public class NotificationServerGift : IExtensible
  {
    private int _id = default(int);
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Initialised to GIFT_DROP rather than the enum's zero value, which has no name; because
    /// GIFT_DROP is also the declared default it is not serialized, and an absent tag 2 decodes as
    /// GIFT_DROP.
    /// </summary>
    private NotificationServerGiftType _giftType = NotificationServerGiftType.GIFT_DROP;
    [ProtoMember(2, IsRequired = false, Name=@"giftType", DataFormat = DataFormat.TwosComplement), DefaultValue(NotificationServerGiftType.GIFT_DROP)]
    public NotificationServerGiftType giftType
    {
      get { return _giftType; }
      set { _giftType = value; }
    }
    /// <summary>
    /// Each gift id is sent as its own tag 3 string, and duplicate ids are kept.
    /// </summary>
    private readonly List<string> _giftIds = new List<string>();
    [ProtoMember(3, Name=@"giftIds", DataFormat = DataFormat.Default)]
    public List<string> giftIds
    {
      get { return _giftIds; }
    }
    private string _message = string.Empty;
    [ProtoMember(4, IsRequired = false, Name=@"message", DataFormat = DataFormat.Default), DefaultValue("")]
    public string message
    {
      get { return _message; }
      set { _message = value; }
    }
    private long _dateCreated = default(long);
    [ProtoMember(5, IsRequired = false, Name=@"dateCreated", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long dateCreated
    {
      get { return _dateCreated; }
      set { _dateCreated = value; }
    }
    private long _timeToLive = default(long);
    [ProtoMember(6, IsRequired = false, Name=@"timeToLive", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long timeToLive
    {
      get { return _timeToLive; }
      set { _timeToLive = value; }
    }
    private string _title = string.Empty;
    [ProtoMember(7, IsRequired = false, Name=@"title", DataFormat = DataFormat.Default), DefaultValue("")]
    public string title
    {
      get { return _title; }
      set { _title = value; }
    }
    /// <summary>
    /// In this message parameters sits at tag 8 and title at 7, so both numbers differ from the
    /// same-named fields in the other notification records.
    /// </summary>
    private readonly List<string> _parameters = new List<string>();
    [ProtoMember(8, Name=@"parameters", DataFormat = DataFormat.Default)]
    public List<string> parameters
    {
      get { return _parameters; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// ProtoEnum keeps the wire values equal to the C# values: setting GIFT_GIFT writes key byte
    /// 0x10 for tag 2, followed by 0x03.
    /// </summary>
    [ProtoContract(Name=@"NotificationServerGiftType")]
    public enum NotificationServerGiftType
    {
      [ProtoEnum(Name=@"GIFT_DROP", Value=1)] GIFT_DROP = 1,
      [ProtoEnum(Name=@"GIFT_NEW_FOLLOWER", Value=2)] GIFT_NEW_FOLLOWER = 2,
      [ProtoEnum(Name=@"GIFT_GIFT", Value=3)] GIFT_GIFT = 3
    }
  }
}
