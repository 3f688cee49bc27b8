namespace gtUnity {

/// <summary> Events raised around a scene change. </summary>
public enum ESceneTransition_Type
{
    PreSceneChange,
    PostSceneChange,
    FadeInComplete
}
}
