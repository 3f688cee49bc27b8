/*
 * Keeps the player's guild identity, name and description, the applicant list, and the current
 * gig's id, file names and point tallies as one protobuf-net message with eleven numbered fields.
 * Scalars equal to "" or 0 are left out, and repeated fields write one entry per element, so a
 * default instance serializes to nothing. Fields with undeclared numbers are kept by the extension
 * object and written back on save.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"GuildData")]
    public class GuildData : global::ProtoBuf.IExtensible
  {
    public GuildData() {}
    
    private string _myGuild = "";
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"myGuild", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string myGuild
    {
      get { return _myGuild; }
      set { _myGuild = value; }
    }
    private string _guildName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guildName
    {
      get { return _guildName; }
      set { _guildName = value; }
    }
    private string _guildDesc = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guildDesc
    {
      get { return _guildDesc; }
      set { _guildDesc = value; }
    }
    /// <summary>
    /// Each applicant is written as a length-prefixed GuildApplicant message under field 4, in list
    /// order. Nothing here removes duplicates, and loading appends to the existing list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GuildApplicant> _applicants = new global::System.Collections.Generic.List<GuildApplicant>();
    [global::ProtoBuf.ProtoMember(4, Name=@"applicants", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GuildApplicant> applicants
    {
      get { return _applicants; }
    }
  
    /// <summary>
    /// Written as a long varint. Because 0 is the default and is not written, 0 on the wire is
    /// indistinguishable from no gig id.
    /// </summary>
    private long _gigId = default(long);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gigId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long gigId
    {
      get { return _gigId; }
      set { _gigId = value; }
    }
    private string _gigQuestFilename = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gigQuestFilename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gigQuestFilename
    {
      get { return _gigQuestFilename; }
      set { _gigQuestFilename = value; }
    }
    private string _gigProjectFilename = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"gigProjectFilename", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gigProjectFilename
    {
      get { return _gigProjectFilename; }
      set { _gigProjectFilename = value; }
    }
    /// <summary>
    /// This list is not packed, so each int is written with its own field 8 tag. For example, the
    /// list [5, 10] becomes the four bytes 40 05 40 0A. An empty list writes nothing, and loading
    /// appends to the existing list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _addToGigProgress = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(8, Name=@"addToGigProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> addToGigProgress
    {
      get { return _addToGigProgress; }
    }
  
    /// <summary>
    /// Stored separately from gigPointsFromOtherPlayers, and no total is stored. Any combined
    /// figure, such as 30 + 12 = 42, has to be computed by whoever reads the two fields.
    /// </summary>
    private int _gigPointsWeAdded = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"gigPointsWeAdded", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gigPointsWeAdded
    {
      get { return _gigPointsWeAdded; }
      set { _gigPointsWeAdded = value; }
    }
    private int _gigPointsFromOtherPlayers = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"gigPointsFromOtherPlayers", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gigPointsFromOtherPlayers
    {
      get { return _gigPointsFromOtherPlayers; }
      set { _gigPointsFromOtherPlayers = value; }
    }
    /// <summary>
    /// Written as a long varint under field 11. Its tag still fits in one byte (0x58), because
    /// field numbers up to 15 need only one tag byte.
    /// </summary>
    private long _lastJoinedGuildDateCreatedValue = default(long);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"lastJoinedGuildDateCreatedValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long lastJoinedGuildDateCreatedValue
    {
      get { return _lastJoinedGuildDateCreatedValue; }
      set { _lastJoinedGuildDateCreatedValue = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
