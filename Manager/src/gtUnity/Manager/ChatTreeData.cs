using System.Collections.Generic;

namespace gtUnity.Manager {

/// <summary>
/// A chat: its nodes, each a line of talk with the options the player answers with. A procedural
/// tree is made by the game at run time rather than read from the chat data.
/// </summary>
public class ChatTreeData
{
    public string name = "";
    public bool isProcedural = false;
    public List< ChatNodeData > nodes = new List< ChatNodeData >();
}
}
