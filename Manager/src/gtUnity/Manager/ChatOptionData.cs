namespace gtUnity.Manager {

/// <summary>
/// An answer the player can pick at a chat node: its text, what picking it hands out, and the node
/// of the same tree that the chat goes on to.
/// </summary>
public class ChatOptionData
{
    public string text = "";
    public QuestOutcome onSelectOutcome = new QuestOutcome();
    public ChatNodeData ownerNode;
    public int targetNodeIndex = -1;
}
}
