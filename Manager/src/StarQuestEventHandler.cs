using System.Collections.Generic;
using gtUnity;
using gtUnity.Manager;
using gtUnity.Objects;

// Quest events and variable changes. Handlers are registered under an event name
// (StarQuestEvents.RegisterQuestEvents); QuestEvent calls the one registered under the event's type.
// VarChange is the QuestDataManager variable-adjust callback; its events come through HandledGameEvent.
public static class StarQuestEventHandler
{
	public delegate void QuestEventCallback(QuestEventData eventData);

	// Handlers by the hash of their event name.
	private static Dictionary<int, QuestEventCallback> s_Handlers = new Dictionary<int, QuestEventCallback>();

	// A second registration under the same name replaces the first.
	public static void RegisterQuestEvent(string eventName, QuestEventCallback callback)
	{
		s_Handlers[gtHelpers.Hash(eventName)] = callback;
	}

	public static void QuestEvent(QuestEventData eventData)
	{
		QuestEventCallback callback;
		if (!s_Handlers.TryGetValue(gtHelpers.Hash(eventData.eventType), out callback))
		{
			gtLogger.LogWarning("managers", "No handler for quest event " + eventData.eventType);
			return;
		}
		callback(eventData);
	}

	// Sets the variable, then reports the change to the quests: a goal of type "var" whose
	// goalHashValue1 names the variable progresses, with the new value checked against its range.
	public static void VarChange(QuestVarChangeData varChange)
	{
		gtVariableTable.SetValue(varChange.variableName, varChange.variableValue);

		if (gtSingleton<QuestDataManager>.Exists())
		{
			gtSingleton<QuestDataManager>.Instance.GoalProgressCheck(gtHelpers.Hash("var"), gtHelpers.Hash(varChange.variableName), 0, varChange.variableValue);
		}
	}

	// Sets the named variable to 1, as a flag; an empty name changes nothing.
	public static void SetVarChange(string var)
	{
		if (string.IsNullOrEmpty(var))
		{
			return;
		}
		VarChange(new QuestVarChangeData(var, 1, VarChangeType.Set));
	}
}
