/*
 * Protobuf request for one user's feeds, carrying PayloadSecurity, the zenmetorId, a desc flag, a
 * lastFeedId string and a pageSize, under tags 1 to 5.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"FindUserFeedsRequest")]
  public class FindUserFeedsRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    private string _zenmetorId = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"zenmetorId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string zenmetorId
    {
      get { return _zenmetorId; }
      set { _zenmetorId = value; }
    }
    /// <summary>
    /// false matches the declared default, so only desc = true puts tag 3 on the wire, and a
    /// missing tag reads back as false.
    /// </summary>
    private bool _desc = default(bool);
    [ProtoMember(3, IsRequired = false, Name=@"desc", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
    public bool desc
    {
      get { return _desc; }
      set { _desc = value; }
    }
    /// <summary>
    /// Tag 4 is left out of the output while this equals string.Empty, so an unset value and an
    /// empty one look the same to a reader.
    /// </summary>
    private string _lastFeedId = string.Empty;
    [ProtoMember(4, IsRequired = false, Name=@"lastFeedId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string lastFeedId
    {
      get { return _lastFeedId; }
      set { _lastFeedId = value; }
    }
    /// <summary>
    /// TwosComplement writes a plain varint: pageSize = 20 becomes key byte 0x28 ((5 &lt;&lt; 3) |
    /// 0) followed by 0x14, a value of 0 is the default and is not written, and a negative value
    /// takes ten bytes.
    /// </summary>
    private int _pageSize = default(int);
    [ProtoMember(5, IsRequired = false, Name=@"pageSize", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int pageSize
    {
      get { return _pageSize; }
      set { _pageSize = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
