/*
 * Wraps the saved list of ActiveQuest entries in a single message so the quest state can be
 * written and read as one unit.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"QuestSaveData")]
    public class QuestSaveData : global::ProtoBuf.IExtensible
  {
    public QuestSaveData() {}
    
    /// <summary>
    /// Getter-only. Decoded entries are appended here, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ActiveQuest> _activeQuests = new global::System.Collections.Generic.List<ActiveQuest>();
    [global::ProtoBuf.ProtoMember(1, Name=@"activeQuests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ActiveQuest> activeQuests
    {
      get { return _activeQuests; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
