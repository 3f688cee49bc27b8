/*
 * LeaderboardEntry is a protobuf-net message for one leaderboard row. It holds an album id, a
 * floating-point score, a rank and a vote counter. Zero and empty values are defaults and are left
 * off the wire.
 */
using System;
using System.ComponentModel;
using ProtoBuf;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"LeaderboardEntry")]
  public class LeaderboardEntry : IExtensible
  {
    private string _albumId = string.Empty;
    [ProtoMember(1, IsRequired = false, Name=@"albumId", DataFormat = DataFormat.Default), DefaultValue("")]
    public string albumId
    {
      get { return _albumId; }
      set { _albumId = value; }
    }
    /// <summary>
    /// 0.0 is the default, so a zero score writes no tag 2 and reads back as 0.0.
    /// </summary>
    private double _score = default(double);
    [ProtoMember(2, IsRequired = false, Name=@"score", DataFormat = DataFormat.TwosComplement), DefaultValue(default(double))]
    public double score
    {
      get { return _score; }
      set { _score = value; }
    }
    /// <summary>
    /// Zero is the default and is omitted, so a reader cannot tell rank 0 from an unranked entry.
    /// voteCounter below follows the same rule.
    /// </summary>
    private int _rank = default(int);
    [ProtoMember(3, IsRequired = false, Name=@"rank", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    private int _voteCounter = default(int);
    [ProtoMember(4, IsRequired = false, Name=@"voteCounter", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
    public int voteCounter
    {
      get { return _voteCounter; }
      set { _voteCounter = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
