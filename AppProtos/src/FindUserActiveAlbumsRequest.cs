/*
 * Declares the FindUserActiveAlbumsRequest message, which holds an optional PayloadSecurity at
 * field 1 and a zenmetorId string at field 2.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"FindUserActiveAlbumsRequest")]
  public class FindUserActiveAlbumsRequest : IExtensible
  {
    private PayloadSecurity _payloadSecurity = null;
    [ProtoMember(1, IsRequired = false, Name=@"payloadSecurity", DataFormat = DataFormat.Default), DefaultValue(null)]
    public PayloadSecurity payloadSecurity
    {
      get { return _payloadSecurity; }
      set { _payloadSecurity = value; }
    }
    /// <summary>
    /// Starts as an empty string, which matches its DefaultValue and so is not written; a reader
    /// that finds no field 2 keeps it empty rather than null.
    /// </summary>
    private string _zenmetorId = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"zenmetorId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string zenmetorId
    {
      get { return _zenmetorId; }
      set { _zenmetorId = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
