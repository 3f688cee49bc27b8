using System.Collections.Generic;
using gtUnity;
using gtUnity.Manager;

// Command lists of the game data: the rows of the "command_lists" list (columns list, command,
// params) whose list is the one asked for, run in order. A command is "set_var" (params: name,
// value) or else a quest event of that name; params are separated by commas.
public static class StarCommandMethods
{
	// extraParams, when given, follow the row's own params for every command of the list.
	public static void RunCommandList(string listName, List<string> extraParams)
	{
		int count = gtVariableTable.ListManager.GetListSize("command_lists:list");
		for (int i = 0; i < count; i++)
		{
			if (gtVariableTable.ListManager.GetItemAtIndex("command_lists:list", i) != listName)
			{
				continue;
			}
			QuestEventData command = new QuestEventData();
			command.eventType = gtVariableTable.ListManager.GetItemAtIndex("command_lists:command", i);
			string commandParams = gtVariableTable.ListManager.GetItemAtIndex("command_lists:params", i);
			if (commandParams.Length > 0)
			{
				command.eventParams.AddRange(commandParams.Split(','));
			}
			if (extraParams != null)
			{
				command.eventParams.AddRange(extraParams);
			}
			RunCommand(command);
		}
	}

	private static void RunCommand(QuestEventData command)
	{
		if (command.eventType == "set_var")
		{
			int value;
			if (command.eventParams.Count < 2 || !int.TryParse(command.eventParams[1], out value))
			{
				gtLogger.LogWarning("managers", "set_var needs a name and a whole number: " + string.Join(",", command.eventParams.ToArray()));
				return;
			}
			StarQuestEventHandler.VarChange(new QuestVarChangeData(command.eventParams[0], value, VarChangeType.Set));
			return;
		}
		StarQuestEventHandler.QuestEvent(command);
	}
}
