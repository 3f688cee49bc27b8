namespace gtUnity.GameSystems {

/// <summary>
/// One project the player has taken on. The definition is shared with ProjectManager's table, so a
/// change made through projectDef holds for every instance of it; basicData is what the save keeps.
/// </summary>
public class ProjectInstance
{
    public PlayerSave.ProjectInstanceBasicData basicData = new PlayerSave.ProjectInstanceBasicData();
    public SProjectDef projectDef;
    public SProjectRole role;
    public SProjectPrefix prefix;
    public StarConsumableManager.ConsumableType usedConsumable;
}
}
