using UnityEngine;
using gtUnity.Manager;
using gtUnity.Objects;

/// <summary>
/// Game command buffer controller.
/// </summary>
public class GameCommandBufferController : gtCommandBufferController
{
    /// <summary>
    /// Handles the command.
    /// </summary>
    /// <returns><c>true</c>, if command was handled, <c>false</c> otherwise.</returns>
    /// <param name="cmd">Cmd.</param>
    public override bool HandleCommand(gtCommand cmd)
    {
        // Every command is reported as handled, even though nothing is done with it here.
        return true;
    }
}
