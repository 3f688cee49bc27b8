using System.Collections.Generic;
using gtUnity.Objects;

namespace gtUnity.Manager {

/// <summary>
/// The chat trees on offer to the chat windows, those of the chat data and those the game makes at
/// run time. Trees are known by name; a tree added under a name already listed replaces it.
/// </summary>
public class ChatDataManager : gtSingleton< ChatDataManager >
{
    private List< ChatTreeData > m_chatTrees = new List< ChatTreeData >();

    /// <summary> refreshChats asks the open chat windows to look again at once; without it they see the tree at their next refresh. </summary>
    public void AddChatTreeToList( ChatTreeData tree, bool refreshChats )
    {
        m_chatTrees.RemoveAll( item => item.name == tree.name );
        m_chatTrees.Add( tree );

        if( refreshChats && StarChatUIManager.Exists() ) StarChatUIManager.Instance.RefreshChatWindows();
    }

    public void RemoveChatTree( string treeName )
    {
        m_chatTrees.RemoveAll( item => item.name == treeName );
    }
}
}
