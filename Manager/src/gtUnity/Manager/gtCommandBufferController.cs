namespace gtUnity.Manager {

/// <summary> The game's handler of buffered commands. </summary>
public abstract class gtCommandBufferController
{
    /// <summary> True when the command was handled; an unhandled command is offered again next frame. </summary>
    public abstract bool HandleCommand( gtCommand cmd );
}
}
