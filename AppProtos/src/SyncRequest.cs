/*
 * Sends a nested User message (tag 2) and an int dirtyIndicator (tag 3) beside the optional
 * payloadSecurity message at tag 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"SyncRequest")]
  public class SyncRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// A null user means no tag 2 is written. A User that is set is encoded whole as one
    /// length-delimited field.
    /// </summary>
    private User _user = null;
    [ProtoMember(2, IsRequired = false, Name=@"user", DataFormat = DataFormat.Default), DefaultValue(null)]
    public User user
    {
      get { return _user; }
      set { _user = value; }
    }
    /// <summary>
    /// Zero is omitted and reads back as 0. Any non-zero value, for example 5, is written as a
    /// one-byte varint after the tag.
    /// </summary>
    private int _dirtyIndicator = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"dirtyIndicator", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int dirtyIndicator
    {
      get { return _dirtyIndicator; }
      set { _dirtyIndicator = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
