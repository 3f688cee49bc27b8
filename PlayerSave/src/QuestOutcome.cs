/*
 * Bundles what a quest outcome produces as three ordered lists: rewards, variable changes and
 * events. QuestData and QuestGoalData refer to it. Each list is created with the object and has no
 * setter, so an outcome always exposes three non-null lists, which are empty when nothing was
 * stored.
 */
namespace PlayerSave
{
    [global::System.Serializable, ProtoBuf.ProtoContract(Name = @"QuestOutcome")]
    public class QuestOutcome : global::ProtoBuf.IExtensible
  {
    public QuestOutcome() {}
    
    /// <summary>
    /// Items decoded under tag 1 are appended to this existing list. Decoding into an instance that
    /// already holds rewards therefore adds to them instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<QuestRewardData> _outcomeRewards = new global::System.Collections.Generic.List<QuestRewardData>();
    [global::ProtoBuf.ProtoMember(1, Name=@"outcomeRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QuestRewardData> outcomeRewards
    {
      get { return _outcomeRewards; }
    }
  
    private readonly global::System.Collections.Generic.List<QuestVarChangeData> _outcomeVarChanges = new global::System.Collections.Generic.List<QuestVarChangeData>();
    [global::ProtoBuf.ProtoMember(2, Name=@"outcomeVarChanges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QuestVarChangeData> outcomeVarChanges
    {
      get { return _outcomeVarChanges; }
    }
  
    private readonly global::System.Collections.Generic.List<QuestEventData> _outcomeEvents = new global::System.Collections.Generic.List<QuestEventData>();
    [global::ProtoBuf.ProtoMember(3, Name=@"outcomeEvents", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QuestEventData> outcomeEvents
    {
      get { return _outcomeEvents; }
    }
  
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
