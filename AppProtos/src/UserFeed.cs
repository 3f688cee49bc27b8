/*
 * Describes one feed entry in protobuf-net form: an id, the author's zenmetorId and username, a
 * FeedType, a list of byte blobs and a creation time. Empty strings, FEED_TYPE_1 and a zero time
 * are omitted when written and restored as those defaults when read.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"UserFeed")]
  public class UserFeed : IExtensible
  {
    private string _id = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default), DefaultValue("")]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private string _zenmetorId = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"zenmetorId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string zenmetorId
    {
      get { return _zenmetorId; }
      set { _zenmetorId = value; }
    }
    private string _username = string.Empty;
    [ProtoMember(3, IsRequired = false, Name=@"username", DataFormat = DataFormat.Default), DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    /// <summary>
    /// FEED_TYPE_1 is the initial value and the default, so it is never written and an entry
    /// without field 4 reads as FEED_TYPE_1; the enum has no zero member.
    /// </summary>
    private FeedType _type = FeedType.FEED_TYPE_1;
    [ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement), DefaultValue(FeedType.FEED_TYPE_1)]
    public FeedType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Each blob is its own length-delimited field-5 entry, kept in order; the bytes are not
    /// interpreted here.
    /// </summary>
    private readonly List<byte[]> _content = new List<byte[]>();
    [ProtoMember(5, Name=@"content", DataFormat = DataFormat.Default)]
    public List<byte[]> content
    {
      get { return _content; }
    }
    /// <summary>
    /// A varint like the other ints; 0 is omitted and a missing field 6 reads as 0.
    /// </summary>
    private long _dateCreated = default(long);
    [ProtoMember(6, IsRequired = false, Name=@"dateCreated", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long dateCreated
    {
      get { return _dateCreated; }
      set { _dateCreated = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    /// <summary>
    /// The ProtoEnum values fix the numbers on the wire, so renaming a member does not change what
    /// is sent, but changing a Value does.
    /// </summary>
    [ProtoContract(Name=@"FeedType")]
    public enum FeedType
    {
      [ProtoEnum(Name=@"FEED_TYPE_1", Value=1)] FEED_TYPE_1 = 1,
      [ProtoEnum(Name=@"FEED_TYPE_2", Value=2)] FEED_TYPE_2 = 2
    }
  }
}
