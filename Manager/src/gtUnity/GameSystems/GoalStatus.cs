namespace gtUnity.GameSystems {

/// <summary> Where an active quest goal stands; saved as its number (PlayerSave.ActiveGoal.currentStatus). </summary>
public enum GoalStatus
{
    Hidden,
    Incomplete,
    Complete
}
}
