namespace gtUnity {

/// <summary> Events raised when an object is selected. </summary>
public enum EObjectSelection_Type
{
    Selected
}
}
