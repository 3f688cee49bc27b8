using System.Collections.Generic;
using gtUnity.Collections;

namespace gtUnity.GameSystems {

/// <summary>
/// A project as the game data define it: a row of the list table "projects" (columns named as the
/// fields, plus "role", "auditionScene" and "workingScene"), its NPCs from "project_npcs" and its
/// variables from "project_vars".
/// </summary>
public class SProjectDef
{
    public string name = string.Empty;
    public string nameDesc = string.Empty;
    public string genre = string.Empty;
    public string platform = string.Empty;
    public bool consumablesEnabled;
    public int auditionBonusThreshold;

    public int nameHash;
    public int roleName;
    public string finishEvents;
    public string finishVars;
    public List< PlayerSave.ProjectNpc > pNpcs = new List< PlayerSave.ProjectNpc >();
    public SProjectStage auditionStage;
    public SProjectStage workingStage;

    /// <summary> Variable name hashes and values, handed to the project controller for each new instance. </summary>
    public List< KeyValuePair< int, string > > variables = new List< KeyValuePair< int, string > >();
}

/// <summary> A stage of a project: the scenes it plays in and the NPCs placed there. </summary>
public class SProjectStage
{
    public List< SProjectStageScene > scenes = new List< SProjectStageScene >();
    public List< PlayerSave.ProjectPlacedNpc > pPlacedNpcs = new List< PlayerSave.ProjectPlacedNpc >();

    public int numPlacedNpcs
    {
        get { return pPlacedNpcs.Count; }
    }
}

public class SProjectStageScene
{
    public string name;
    public int hashName;
}

/// <summary>
/// What a project pays and asks for: a row of the list table "project_roles", columns named as the
/// fields; projectRewards holds the rows of "project_rewards" (role, currency, minReward,
/// maxReward) by currency name hash.
/// </summary>
public class SProjectRole
{
    public string name = string.Empty;
    public int levelReq;
    public float fameMin;
    public float fameMax;
    public int timeSeconds;
    public float fameRewardMin;
    public float fameRewardMax;
    public float relationRewardMin;
    public float relationRewardMax;

    public int id;
    public gtHashTable< SProjectReward > projectRewards = new gtHashTable< SProjectReward >();
}

/// <summary> A currency a role pays, scaled between the two by the performance rating. </summary>
public class SProjectReward
{
    public float minReward;
    public float maxReward;
}

/// <summary> Level and fame a project name prefix asks for: a row of the list table "project_prefixes", columns named as the fields. </summary>
public class SProjectPrefix
{
    public string name = string.Empty;
    public int levelReq;
    public float fameMin;
    public float fameMax;

    public int id;
}

/// <summary> Professional range of an audition at one player level. </summary>
public class SAuditionThreshold
{
    public int level;
    public int minProfessional;
    public int maxProfessional;
}
}
