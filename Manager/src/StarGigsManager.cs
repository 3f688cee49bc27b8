/*
 * Tracks the local player's guild gig, a shared project whose progress is queued locally, sent to
 * the server and mirrored back as points from other members. Rewards collected in the matching
 * project, and debug calls, append to GuildData.addToGigProgress. At most every ten seconds,
 * Update sends the queued total. While the gig's project is active, it also fetches the guild's
 * project list into gigs and emits the other members' new progress as rewards. OnProjectComplete
 * clears the gig fields in GuildData, which stops these updates.
 */
using System;
using System.Collections.Generic;
using AppProtos;
using gtUnity;
using gtUnity.GameSystems;
using gtUnity.Manager;
using gtUnity.Objects;
using UnityEngine;

public class StarGigsManager : MonoBehaviour
{
	/// <summary>
	/// Client view of one server project: IsUnclaimed holds when there is no project or it has no
	/// members, and IsFull holds when the member count reaches maxMembers.
	/// </summary>
	public class Gig
	{
		public int runTimeHours = 0;
		public string rewardsString = null;
		public Project project = null;

		//	properties
		public bool IsUnclaimed { get { return project == null || project.members.Count == 0; } }
		public bool IsFull { get { return project != null && project.members.Count >= project.maxMembers; } }
	}
	public enum EGigType { none, solo, duet, group }
	
	public List<Gig> gigs;
	
	DateTime lastUpdateGigProgressTime = DateTime.MinValue;
	bool isUpdatingGigProgress = false;
	bool doingGigsAction = false;
	
	/// <summary>
	/// Looked up on StarGameManager on each access; null when no StarGameManager exists.
	/// </summary>
	public static StarGigsManager Instance
	{
		get
		{
			return StarGameManager.Instance != null ? StarGameManager.Instance.GetComponent<StarGigsManager>() : null;
		}
	}

	/// <summary>
	/// Parses names of the form gig_&lt;type&gt;_&lt;hours&gt;hr_... without regard to case.
	/// Example: 'gig_duet_3hr_xxxx' splits into gig, duet, 3hr and xxxx, giving duet and 3 hours,
	/// because the last two characters of the third part are dropped before parsing. A quest whose
	/// file name matches the whole name, ignoring case, must also exist. On any failure it returns
	/// false with the reason in error.
	/// </summary>
	public static bool GetGigQuestParamsFromFilename(string filename, out QuestData questData, out EGigType gigType, out int runTimeHours, out string error)
	{
		error = null;
		questData = null;
		gigType = EGigType.none;
		runTimeHours = 0;
		
		if (string.IsNullOrEmpty(filename))
		{
			error = "filename not supplied";
			return false;
		}
		string filenameLwr = filename.ToLowerInvariant();
		
		string[] parts = filenameLwr.Split(new char[]{'_'});
		if (parts == null || parts.Length < 3)
		{
			error = "filename needs to be in correct form: Ex: 'gig_duet_3hr_xxxx'";
			return false;
		}
		if (parts[0] != "gig")
		{
			error = "must start with 'gig_'";
			return false;
		}
		
		string typeString = parts[1];
		switch (parts[1])
		{
		case "solo":	gigType = EGigType.solo;	break;
		case "duet":	gigType = EGigType.duet;	break;
		case "group":	gigType = EGigType.group;	break;
		default:
			error = "type must be solo, duet, or group";
			return false;
		}
		
		string timeString = parts[2];
		if (timeString.Length < 3 || !int.TryParse(timeString.Substring(0, timeString.Length-2), out runTimeHours))
		{
			error = "run time must be in the form: 3hr";
			return false;
		}
		
		questData = QuestDataManager.Instance.GetQuests().Find(q => q.fileName.ToLowerInvariant() == filenameLwr);
		if (questData == null)
		{
			error = "no quest exists with filename: " + filename;
			return false;
		}
		
		return true;
	}

	public void OnCollectProjectReward(ProjectInstance curProject, string rewardType, int rewardValue)
	{
		// Zero or negative values are not queued, and neither are 'project_net' rewards, the type
		// UpdateIncomingPoints uses for other members' points.
		if (rewardValue <= 0) return;
		if (rewardType == ("project_net")) return;

		string gigQuestFilename = StarPlayerInfo.Instance.GuildData.gigQuestFilename;
		
		//	Note: this is a hard-coded setting. we don't currently have a system in-place for determining which project/quest we're running
		gigQuestFilename = "gig_duet_3hr_starbeansfield_TODO";
		if (string.IsNullOrEmpty(gigQuestFilename)) return;

		// Only rewards from the project named in gigProjectFilename count.
		if (curProject.projectDef.name != StarPlayerInfo.Instance.GuildData.gigProjectFilename) return;
		
		StarPlayerInfo.Instance.GuildData.addToGigProgress.Add(rewardValue);
	}
	
	/// <summary>
	/// Debug command to quickly add to the progress instead of waiting for an actual reward
	/// </summary>
	public static string DebugAddProgressToGig()
	{
		if(StarGuildsMenu.Instance != null && StarGuildsMenu.Instance.MainMenu != null)
		{
			Instance.AddProgressToGig(1);
			return "Adding 1 progress to current gig..";
		}
		else
		{
			return "You must have the guilds menu up to use this debug command!";
		}

	}
	
	/// <summary>
	/// Queues progress for the next sync; ignored when gigId is 0.
	/// </summary>
	void AddProgressToGig(int progress)
	{
		PlayerSave.GuildData guildData = StarPlayerInfo.Instance.GuildData;

		//	you are not in a gig, cannot add progress
		if (guildData.gigId == 0) return;
		
		guildData.addToGigProgress.Add(progress);
	}

	void Update()
	{
		PlayerSave.GuildData guildData = StarPlayerInfo.Instance.GuildData;
		if(guildData == null)		return;
		
		//	you are not in a gig, no need to update its progress
		if (guildData.gigId == 0) return;
		
		DateTime curTime = DateTime.UtcNow;
		
		// Throttles the work to once per ten seconds; the first call runs at once because the last
		// time starts at DateTime.MinValue.
		if (curTime < lastUpdateGigProgressTime + TimeSpan.FromSeconds(10)) return;
		lastUpdateGigProgressTime = curTime;
		
		ProjectManager projectManager = ProjectManager.Instance;
		bool isProjectActive = (projectManager != null && projectManager.CurrActiveProject != null && projectManager.CurrActiveProject.projectDef.name == guildData.gigProjectFilename);
		
		// Outgoing points are sent even when the gig project is not the active one, so queued
		// progress still reaches the server.
		UpdateOutgoingPoints();

		if (isProjectActive)
		{
			// RefreshGigs only starts a request, so UpdateIncomingPoints works on the list from an
			// earlier reply; on the first tick gigs may still be null and nothing is emitted.
			RefreshGigs();
			
			UpdateIncomingPoints();
		}
	}
	
	void UpdateOutgoingPoints()
	{
		long gigId = StarPlayerInfo.Instance.GuildData.gigId;
		
		//	you are not in a gig, no need to update its progress
		if (gigId == 0) return;

		// Only one sync is in flight at a time; the callback clears this flag whether the call
		// succeeded or failed.
		if (isUpdatingGigProgress) return;

		//	calculate amount to add
		List<int> addToProgress = StarPlayerInfo.Instance.GuildData.addToGigProgress;
		int numToUpdate = addToProgress.Count;
		if (numToUpdate == 0) return;
		// Sums every queued entry and sends the total as arg1, with the gig id as arg0. Example: a
		// queue of [5, 3] sends 8.
		int total = 0;
		foreach (int curAdd in addToProgress)
			total += curAdd;
		
		string guildName = StarPlayerInfo.Instance.m_GuildId;
		if (string.IsNullOrEmpty(guildName)) return;
		
		isUpdatingGigProgress = true;
		
		//	make request
		GuildUtilityRequest request = new GuildUtilityRequest();
		request.type = OperateType.SYNC_PROJECT;
		request.arg0 = gigId.ToString();
		request.arg1 = total.ToString();
		request.guildName = guildName;
		
		GenericRestCall<GuildUtilityRequest, GuildUtilityResponse> call = new GenericRestCall<GuildUtilityRequest, GuildUtilityResponse>(
			request, "/api/guildutility", 
			delegate(GuildUtilityResponse response, bool success, Error error) 
			{
				if(fdebug.guilds)
				{
				}

				isUpdatingGigProgress = false;

				if(!success || response == null || response.retVal != GuildCode.SUCCESS)
				{
					string text = "Unknown Error 1";
					if (!success)
					{
						if (error != null)
						{
							text = error.message.ToString();
						}
					}
					else if (response != null)
					{
						text = gtVariableTable.GetString("guilds_gigs_error_" + response.retVal.ToString().ToLowerInvariant());
						if (string.IsNullOrEmpty(text)) text = response.retVal.ToString();
					}
					else
					{
						text = "Unknown Error 2";
					}
					
					if(fdebug.guilds)
					{
					}
				}
				else
				{
					if(StarGuildsMenu.Instance != null && StarGuildsMenu.Instance.MainMenu != null)
						StarGuildsMenu.Instance.MainMenu.OnUpdatedGigProgress();
					
					// Removes only the entries counted when the request was made. Example: if [5,
					// 3] was sent and 2 was queued during the call, [2] is left for the next sync.
					// On failure nothing is removed, so the same points are sent again on the next
					// tick.
					StarPlayerInfo.Instance.GuildData.addToGigProgress.RemoveRange(0, numToUpdate);
				}
			}
			);
		
		StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(call));
	}
	
	void RefreshGigs()
	{
		string guildName = StarPlayerInfo.Instance.m_GuildId;
		if (string.IsNullOrEmpty(guildName)) return;
		
		doingGigsAction = true;
		
		//	make request
		GuildUtilityRequest request = new GuildUtilityRequest();
		request.type = OperateType.GET_PROJECT_LIST;
		request.guildName = guildName;
		
		GenericRestCall<GuildUtilityRequest, GuildUtilityResponse> call = new GenericRestCall<GuildUtilityRequest, GuildUtilityResponse>(
			request, "/api/guildutility", 
			delegate(GuildUtilityResponse response, bool success, Error error) 
			{
				if(fdebug.guilds)
				{
				}

				if(!success || response == null || response.retVal != GuildCode.SUCCESS)
				{
					string text = "Unknown Error 1";
					if (!success)
					{
						if (error != null)
						{
							text = error.message.ToString();
						}
					}
					else if (response != null)
					{
						text = gtVariableTable.GetString("guilds_" + response.retVal.ToString().ToLowerInvariant());
						if (string.IsNullOrEmpty(text)) text = response.retVal.ToString();
					}
					else
					{
						text = "Unknown Error 2";
					}
					
					if(fdebug.guilds)
					{
					}
				}
				else
				{
					if(fdebug.guilds)
					{
					}

					// Merges the reply into gigs rather than replacing it: gigs are matched by
					// project id and their project updated, new ids are added, and gigs whose type
					// fails to parse are removed, while gigs absent from the reply stay.
					if (gigs == null) gigs = new List<Gig>();
					foreach (Project proj in response.guild.projects)
					{
						if (proj == null) continue;

						// Hack substitute original server gigs for ones we have data with
						switch (proj.type)
						{
						case "test0" :
							proj.type = "gig_duet_3hr_axis_TODO";
							break;
						case "test1" :
							proj.type = "gig_duet_8hr_paperclip_TODO";
							break;
						case "test2" :
							proj.type = "gig_group_8hr_axis_TODO";
							break;
						case "test3" :
							proj.type = "gig_solo_3hr_axis_TODO";
							break;
						}

						QuestData questData;
						EGigType gigType;
						int runTimeHours;
						string parseError;
						if (!GetGigQuestParamsFromFilename(proj.type, out questData, out gigType, out runTimeHours, out parseError))
						{
							if(fdebug.guilds)
							{
							}
							
							gigs.RemoveAll(g => g.project.type == proj.type);
						}
						else
						{
							Gig gig = gigs.Find(g => g.project.id == proj.id);
							if (gig == null)
							{
								gig = new Gig();
								gigs.Add(gig);
							}
							gig.project = proj;
							gig.runTimeHours = runTimeHours;

							if(fdebug.guilds)
							{
							}
						}
					}
				}
			}
			);
		
		StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(call));
	}

	void UpdateIncomingPoints()
	{
		if (gigs == null) return;
		
		long gigId = StarPlayerInfo.Instance.GuildData.gigId;
		
		// Uses the gig whose project id equals the player's gigId; nothing happens until
		// RefreshGigs has stored it.
		Gig gig = gigs.Find(g => g.project.id == gigId);
		if (gig == null) return;
		
		int sum = 0;
		foreach (ProjectMember member in gig.project.members)
		{
			//	ignore our own contribution
			if (member.zenmetorId == NetworkUserProxy.Instance.ZenmetorId) continue;
			
			sum += member.progress;
		}
		
		// Only growth is emitted: the other members' progress minus the amount already credited.
		// Example: others totalling 11 with 6 credited emits 5 'project_net' points at the camera
		// and records 11; if the total drops, nothing is emitted and the record stays.
		int diffPoints = sum - StarPlayerInfo.Instance.GuildData.gigPointsFromOtherPlayers;
		if (diffPoints > 0)
		{
			//	emit droplets to fulfill these points
			Vector3 camPos = SceneCamera.Instance.transform.position;
			gtRewardManager.Instance.GenerateReward(camPos, "project_net", diffPoints);

			StarPlayerInfo.Instance.GuildData.gigPointsFromOtherPlayers += diffPoints;
		}
	}

	public void OnProjectComplete(ProjectInstance projectInstance)
	{
		PlayerSave.GuildData guildData = StarPlayerInfo.Instance.GuildData;
		
		//	ignore projects we're not supposed to worry about
		if (projectInstance.projectDef.name != guildData.gigProjectFilename) return;
		
		if(fdebug.guilds)
		{
		}

		float perfRating = projectInstance.basicData.performanceRating;

		// Clearing gigId makes Update, AddProgressToGig and UpdateOutgoingPoints return early
		// until a new gig is set.
		guildData.gigId = 0;
		guildData.gigPointsFromOtherPlayers = 0;
		guildData.addToGigProgress.Clear();
		guildData.gigPointsWeAdded = 0;
		guildData.gigProjectFilename = null;
		guildData.gigQuestFilename = null;
	}
}
