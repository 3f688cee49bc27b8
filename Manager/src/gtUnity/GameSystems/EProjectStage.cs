namespace gtUnity.GameSystems {

/// <summary> Stage of a project instance, kept as an int in its basic data (see ProjectManager). </summary>
public enum EProjectStage
{
    Started = 1,
    Audition = 2,
    Working = 3,
    WaitForWorkingFinished = 4
}

/// <summary> Kind of a finished project, by its platform: "date", "hangout" or any other. </summary>
public enum EProjectType
{
    Professional,
    Date,
    Hangout
}
}
