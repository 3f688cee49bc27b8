/*
 * Declares a protobuf-net message that only stores data: a repeated list of LeaderboardEntry
 * submessages on tag 1, a key string, three long values on tags 3 to 5, and unknown-field storage.
 */
using System;
using System.ComponentModel;
using ProtoBuf;
using System.Collections.Generic;

namespace AppProtos
{
  [Serializable, ProtoContract(Name=@"RankLeaderboardList")]
  public class RankLeaderboardList : IExtensible
  {
    private readonly List<LeaderboardEntry> _leaderboardEntries = new List<LeaderboardEntry>();
    /// <summary>
    /// Each entry is written as its own length-delimited tag 1 submessage, in list order.
    /// Deserialization appends, so a reused instance keeps old entries.
    /// </summary>
    [ProtoMember(1, Name=@"leaderboardEntries", DataFormat = DataFormat.Default)]
    public List<LeaderboardEntry> leaderboardEntries
    {
      get { return _leaderboardEntries; }
    }
    private string _key = string.Empty;
    [ProtoMember(2, IsRequired = false, Name=@"key", DataFormat = DataFormat.Default), DefaultValue("")]
    public string key
    {
      get { return _key; }
      set { _key = value; }
    }
    private long _dateCreated = default(long);
    /// <summary>
    /// The three longs go out as raw varints and are omitted when zero, so an unset value and zero
    /// read back the same.
    /// </summary>
    [ProtoMember(3, IsRequired = false, Name=@"dateCreated", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long dateCreated
    {
      get { return _dateCreated; }
      set { _dateCreated = value; }
    }
    private long _dateEnd = default(long);
    [ProtoMember(4, IsRequired = false, Name=@"dateEnd", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long dateEnd
    {
      get { return _dateEnd; }
      set { _dateEnd = value; }
    }
    private long _dateReward = default(long);
    [ProtoMember(5, IsRequired = false, Name=@"dateReward", DataFormat = DataFormat.TwosComplement), DefaultValue(default(long))]
    public long dateReward
    {
      get { return _dateReward; }
      set { _dateReward = value; }
    }
    private IExtension extensionObject;
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
      => Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
  }
}
