using UnityEngine;

using gtUnity;
using gtUnity.Objects;
using gtUnity.Manager;
using gtUnity.GameSystems;
using QuestRewardData = PlayerSave.QuestRewardData;

public class StarRewardManager : gtRewardManager
{
	void Start () 
	{
		if (gtSingleton<QuestDataManager>.Exists())
		{
			// Quest rewards only come through while a QuestDataManager exists when Start runs.
			gtSingleton<QuestDataManager>.Instance.AddRewardCallback(GenerateQuestReward);
		}
	}

	public void GenerateQuestReward(QuestRewardData reward)
	{
		//The rewards are supposed to be over the NPC tray. It's hard coded here because it's very infrequent.
		Vector3 worldPos = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width - 200, 200, 0));
		GenerateReward(worldPos, gtHelpers.Hash(reward.rewardId), reward.rewardAmount);
	}

	public override void GenerateReward( Vector2 position, int rewardType, int amount, int npcIndex = -1)
	{
		// While recording_started is 1, inspiration rewards are dropped and nothing is spawned.
		if (rewardType == gtHelpers.Hash("inspiration"))
		{
			if( gtVariableTable.GetValue("recording_started") == 1 )
			{
				//if the player is recording today they should not be earning inspiration.
				return;
			}
		}

		base.GenerateReward(position, rewardType, amount, npcIndex);
	}

    public static void giveReward(QuestEventData eventData)
    {
        // The first event parameter is the reward type and the second the amount. int.Parse throws
        // if the amount is not a whole number.
        gtStaticComponent<gtRewardManager>.Instance.GenerateReward(SceneCamera.Instance.transform.position, eventData.eventParams[0], int.Parse(eventData.eventParams[1]));
    }
}
