/*
 * Links a nested SocialId message (tag 1) to a zenmetorId string (tag 2) and a username string
 * (tag 3).
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"SocialIdZenmetorId")]
  public class SocialIdZenmetorId : IExtensible
  {
    /// <summary>
    /// Null by default and then omitted. When set, the whole SocialId is written as one
    /// length-delimited field, and its own null id stays absent inside it.
    /// </summary>
    private SocialId _socialId = null;
    [ProtoMember(1, IsRequired = false, Name=@"socialId", DataFormat = DataFormat.Default), DefaultValue(null)]
    public SocialId socialId
    {
      get { return _socialId; }
      set { _socialId = value; }
    }
    private string _zenmetorId = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"zenmetorId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string zenmetorId
    {
      get { return _zenmetorId; }
      set { _zenmetorId = value; }
    }
    /// <summary>
    /// An empty username is the default and is skipped.
    /// </summary>
    private string _username = string.Empty;
    [ProtoMember(3, IsRequired = false, Name=@"username", DataFormat = DataFormat.Default), DefaultValue("")]
    public string username
    {
      get { return _username; }
      set { _username = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
