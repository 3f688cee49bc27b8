using UnityEngine;
using gtUnity;

// Testers' commands: in a debug build the "debug_commands" command list of the game data runs
// at each start of the game (see StarCommandMethods); a release build runs none.
public class StarDebugCommandManager
{
	private const string kDebugCommandList = "debug_commands";

	public void Init()
	{
		if (!Debug.isDebugBuild)
		{
			return;
		}
		gtLogger.Log("Running the debug command list");
		StarCommandMethods.RunCommandList(kDebugCommandList, null);
	}
}
