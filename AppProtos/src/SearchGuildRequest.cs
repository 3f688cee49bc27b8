/*
 * Sends a limitCount int (tag 2) and a searchKey string (tag 3) beside the optional
 * payloadSecurity message.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"SearchGuildRequest")]
  public class SearchGuildRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Defaults to 0, which is omitted, so a reader cannot tell 0 from an unset value. This class
    /// gives 0 no special meaning.
    /// </summary>
    private int _limitCount = default(int);
    [ProtoMember(2, IsRequired = false, Name=@"limitCount", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int limitCount
    {
      get { return _limitCount; }
      set { _limitCount = value; }
    }
    /// <summary>
    /// An empty key is the default and is not written.
    /// </summary>
    private string _searchKey = string.Empty;
    [ProtoMember(3, IsRequired = false, Name=@"searchKey", DataFormat = DataFormat.Default), DefaultValue("")]
    public string searchKey
    {
      get { return _searchKey; }
      set { _searchKey = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
