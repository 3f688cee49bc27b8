namespace gtUnity.Manager {

/// <summary> How a quest variable change applies its value. </summary>
public enum VarChangeType
{
    Set
}
}
