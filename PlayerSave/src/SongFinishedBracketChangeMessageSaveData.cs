/*
 * Records a bracket result for an album: an id string, a 64-bit creation value, two final ranks, a
 * bracket song count and an acknowledged flag. All members are independent optional fields, and
 * nothing here checks that a rank fits within the song count.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"SongFinishedBracketChangeMessageSaveData")]
    public class SongFinishedBracketChangeMessageSaveData : global::ProtoBuf.IExtensible
  {
    public SongFinishedBracketChangeMessageSaveData() {}
    
    private string _albumID = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"albumID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string albumID
    {
      get { return _albumID; }
      set { _albumID = value; }
    }
    /// <summary>
    /// Stored as a signed 64-bit varint. The class does not fix the unit of the value, and 0 is
    /// omitted as the default.
    /// </summary>
    private long _dateCreated = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dateCreated", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long dateCreated
    {
      get { return _dateCreated; }
      set { _dateCreated = value; }
    }
    /// <summary>
    /// Both rank fields default to 0, so a rank of 0 and an unset rank decode the same. If 0 means
    /// something to callers, they cannot tell the two apart after loading.
    /// </summary>
    private int _finalBracketRank = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"finalBracketRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int finalBracketRank
    {
      get { return _finalBracketRank; }
      set { _finalBracketRank = value; }
    }
    private int _finalGlobalRank = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"finalGlobalRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int finalGlobalRank
    {
      get { return _finalGlobalRank; }
      set { _finalGlobalRank = value; }
    }
    /// <summary>
    /// Defaults to false, so only a true value is written, and a message saved as acknowledged
    /// loads back as true.
    /// </summary>
    private bool _acknowledged = default(bool);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"acknowledged", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool acknowledged
    {
      get { return _acknowledged; }
      set { _acknowledged = value; }
    }
    private int _bracketSongCount = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"bracketSongCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bracketSongCount
    {
      get { return _bracketSongCount; }
      set { _bracketSongCount = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
