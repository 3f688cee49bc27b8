namespace gtUnity {

/// <summary> Touch events raised by UI objects. </summary>
public enum ETouchEvent_Type
{
    Click
}
}
