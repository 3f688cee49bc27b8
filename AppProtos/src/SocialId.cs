/*
 * Pairs a SocialIdTypeEnum type (tag 1) with an id string (tag 2). The nested enum declares only
 * FACEBOOK, with wire value 1.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"SocialId")]
  public class SocialId : IExtensible
  {
    private SocialIdTypeEnum _type = SocialIdTypeEnum.FACEBOOK;
    [ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = DataFormat.TwosComplement), DefaultValue(SocialIdTypeEnum.FACEBOOK)]
    public SocialIdTypeEnum type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// Unlike the other strings here, the default is null. A null id is not written, while an empty
    /// string differs from that default and is sent as a zero-length field.
    /// </summary>
    private string _id = null;
    [ProtoMember(2, IsRequired = false, Name=@"id", DataFormat = DataFormat.Default), DefaultValue(null)]
    public string id
    {
      get { return _id; }
      set { _id = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    [ProtoContract(Name=@"SocialIdTypeEnum")]
    public enum SocialIdTypeEnum
    {
      [ProtoEnum(Name=@"FACEBOOK", Value=1)] FACEBOOK = 1
    }
  }
}
