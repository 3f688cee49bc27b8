using System.Collections.Generic;

namespace gtUnity.Manager {

/// <summary>
/// One node of a chat tree: what the speaker (entityName) says at a location, offered while every
/// requirement holds; among nodes on offer the higher priority goes first. isCall makes it a phone call.
/// </summary>
public class ChatNodeData
{
    public string chatTreeName = "";
    public string entityName = "";
    public string locationName = "";
    public string style = "";
    public int priority = 0;
    public bool isCall = false;
    public List< ChatRequirementItem > requirements = new List< ChatRequirementItem >();
    public List< string > text = new List< string >();
    public List< ChatOptionData > options = new List< ChatOptionData >();
}
}
