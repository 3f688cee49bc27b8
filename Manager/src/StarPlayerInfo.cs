using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using gtUnity;
using gtUnity.Collections;
using gtUnity.GameSystems;
using gtUnity.Manager;

// The player: profile, currencies and consumables, clothing, songs, project guests, completed
// projects and their reviews, fan posts, friends, gifts, guild and one-time sales. Saved in the
// group "PLAYER_DATA" as three sections: game data (PGID), project data (PPID) and clothing (PCID).
// Currencies are named as in the game data ("cash", "prem", "third", "xp", "energy", "style",
// "inspiration", "fame" and the consumables' "perfume_*" names) and passed around as name hashes.
public class StarPlayerInfo : MonoBehaviour
{
	public const string kSaveGroup = "PLAYER_DATA";
	public const string kSpecificNpcPrefix = "npc_specific_";

	public delegate void PurchaseCallback(bool successful, object callbackData);

	#region Nested types

	// One clothing item or colour, for the slot it is worn in. The colour is kept packed as RGBA
	// bytes, as it is saved.
	public class Customization
	{
		public int customizationIndex;
		public string customizationName = string.Empty;
		public string slotName = string.Empty;
		public string colorName = string.Empty;
		private uint m_Color;
		private List<PlayerSave.Vector2> m_PivotOverrides = new List<PlayerSave.Vector2>();

		public Customization(string name, string slot)
		{
			customizationName = name;
			slotName = slot;
		}

		public Customization(PlayerSave.Customization data)
		{
			customizationIndex = data.customizationIndex;
			customizationName = data.customizationName;
			slotName = data.slotName;
			colorName = data.colorName;
			m_Color = data.color;
			m_PivotOverrides.AddRange(data.pivotOverrides);
		}

		public Color GetColor()
		{
			return new Color((m_Color >> 24) / 255f, ((m_Color >> 16) & 0xFF) / 255f, ((m_Color >> 8) & 0xFF) / 255f, (m_Color & 0xFF) / 255f);
		}

		// Channels are rounded to bytes; the "unknown colour" of ColorUtil (-1) becomes 0.
		public void SetColor(Color color)
		{
			m_Color = (ToByte(color.r) << 24) | (ToByte(color.g) << 16) | (ToByte(color.b) << 8) | ToByte(color.a);
		}

		public PlayerSave.Customization ToProtoForm()
		{
			PlayerSave.Customization data = new PlayerSave.Customization();
			data.customizationIndex = customizationIndex;
			data.customizationName = customizationName;
			data.slotName = slotName;
			data.colorName = colorName;
			data.color = m_Color;
			data.pivotOverrides.AddRange(m_PivotOverrides);
			return data;
		}

		private static uint ToByte(float channel)
		{
			return (uint)Mathf.Clamp((int)(channel * 255f + 0.5f), 0, 255);
		}
	}

	// An NPC placed in a project: entityName is an NPC type, or "npc_specific_<index>" for a contact.
	public class InvitedGuest
	{
		public string entityName = string.Empty;
		public int location;
		public string anchor = string.Empty;
		public int projectId;
		public bool hasTalked;

		public InvitedGuest()
		{
		}

		public InvitedGuest(PlayerSave.InvitedGuest data)
		{
			entityName = data.entityName;
			location = data.location;
			anchor = data.anchor;
			projectId = data.projectId;
			hasTalked = data.hasTalked;
		}

		public PlayerSave.InvitedGuest ToProtoForm()
		{
			PlayerSave.InvitedGuest data = new PlayerSave.InvitedGuest();
			data.entityName = entityName;
			data.location = location;
			data.anchor = anchor;
			data.projectId = projectId;
			data.hasTalked = hasTalked;
			return data;
		}
	}

	// A finished project waiting for its completion popup and, for a song promotion, its review.
	public class CompletedProject
	{
		public string m_ProjectDefName = string.Empty;
		public string m_ProjectTweetInstant = string.Empty;
		public string m_ProjectTweetDelay = string.Empty;
		public int m_ProjectUniqueID;
		public float m_ProjectRating;
		public int m_ProjectSongID;
		public float m_ProjectSongWeight;
		public DateTime m_ReviewTime = gtHelpers.epoch;
		public List<string> m_ProjectGuests = new List<string>();
		public StarConsumableManager.ConsumableType m_UsedConsumable;
		// Share of the guests the player talked to during the project, 0 to 1; it adds that share
		// of the relationship gain.
		public float m_RelationshipBonus;
		public int m_energyUsed;

		public CompletedProject()
		{
		}

		public CompletedProject(PlayerSave.CompletedProject data)
		{
			m_ProjectDefName = data.projectDefName;
			m_ProjectTweetInstant = data.projectTweetInstant;
			m_ProjectTweetDelay = data.projectTweetDelay;
			m_ProjectUniqueID = data.projectUniqueID;
			m_ProjectRating = data.projectRating;
			m_ProjectSongID = data.projectSongID;
			m_ProjectSongWeight = data.projectSongWeight;
			m_ReviewTime = gtHelpers.FromUnixTime(data.reviewTime);
			m_ProjectGuests.AddRange(data.projectGuests);
			m_UsedConsumable = (StarConsumableManager.ConsumableType)data.usedConsumable;
			m_RelationshipBonus = data.relationshipBonus;
			m_energyUsed = data.energyUsed;
		}

		// The contacts among the guests; NPC types that are no contact are left out.
		public List<StarNPCManager.NPCDefinition> GetGuestsDef()
		{
			return GetNPCDefinitions(m_ProjectGuests);
		}

		public PlayerSave.CompletedProject ToProtoForm()
		{
			PlayerSave.CompletedProject data = new PlayerSave.CompletedProject();
			data.projectDefName = m_ProjectDefName;
			data.projectTweetInstant = m_ProjectTweetInstant;
			data.projectTweetDelay = m_ProjectTweetDelay;
			data.projectUniqueID = m_ProjectUniqueID;
			data.projectRating = m_ProjectRating;
			data.projectSongID = m_ProjectSongID;
			data.projectSongWeight = m_ProjectSongWeight;
			data.reviewTime = (long)(m_ReviewTime - gtHelpers.epoch).TotalSeconds;
			data.projectGuests.AddRange(m_ProjectGuests);
			data.usedConsumable = (int)m_UsedConsumable;
			data.relationshipBonus = m_RelationshipBonus;
			data.energyUsed = m_energyUsed;
			return data;
		}
	}

	// A song of the player: made in the song loop, then promoted through its cycle of promo
	// projects, the first of which is the one to play next.
	public class SongInfo
	{
		public string m_SongName = string.Empty;
		public string m_SongDescription1 = string.Empty;
		public string m_SongDescription2 = string.Empty;
		public string m_AlbumID = string.Empty;
		public string m_BracketKey = string.Empty;
		public string m_GlobalKey = string.Empty;
		public bool m_IsGeneric;
		public bool m_IsFinished;
		public int m_BracketWeight;
		public List<PlayerSave.PromoProject> m_ProjectCycle = new List<PlayerSave.PromoProject>();
		// Sales from the promo reviews, counted here; sales from album votes come from the server.
		public long ClientSideProjectSales;
		public long m_ServerSideVoterSales;

		public long TotalSales
		{
			get
			{
				return ClientSideProjectSales + m_ServerSideVoterSales;
			}
		}

		public SongInfo()
		{
		}

		public SongInfo(PlayerSave.SongInfo data)
		{
			m_SongName = data.songName;
			m_SongDescription1 = data.songDescription1;
			m_SongDescription2 = data.songDescription2;
			ClientSideProjectSales = data.songSales;
			m_IsGeneric = data.isGeneric;
			m_IsFinished = data.isFinished;
			m_ProjectCycle.AddRange(data.projectCycle);
			m_AlbumID = data.albumID;
			m_BracketWeight = data.bracketWeight;
			m_BracketKey = data.bracketKey;
			m_ServerSideVoterSales = data.serverSideVoterSales;
			m_GlobalKey = data.globalKey;
		}

		// The promo project to play next, "" when the cycle is done.
		public string GetProjectName()
		{
			return (m_ProjectCycle.Count > 0) ? m_ProjectCycle[0].projectName : string.Empty;
		}

		public float GetProjectWeight()
		{
			return (m_ProjectCycle.Count > 0) ? m_ProjectCycle[0].weight : 0f;
		}

		public void PopProject()
		{
			if (m_ProjectCycle.Count > 0)
			{
				m_ProjectCycle.RemoveAt(0);
			}
		}

		// A review of one of the song's promo projects: its sales count for the song and its weight
		// for the song's bracket.
		public void UpdateClientSideProjectSales(CompletedProject project, int sales)
		{
			ClientSideProjectSales += sales;
			m_BracketWeight += (int)(project.m_ProjectSongWeight + 0.5f);
			Instance.m_ProjectSave.markForSave = true;
		}

		public PlayerSave.SongInfo ToProtoForm()
		{
			PlayerSave.SongInfo data = new PlayerSave.SongInfo();
			data.songName = m_SongName;
			data.songDescription1 = m_SongDescription1;
			data.songDescription2 = m_SongDescription2;
			data.songSales = (int)ClientSideProjectSales;
			data.isGeneric = m_IsGeneric;
			data.isFinished = m_IsFinished;
			data.projectCycle.AddRange(m_ProjectCycle);
			data.albumID = m_AlbumID;
			data.bracketWeight = m_BracketWeight;
			data.bracketKey = m_BracketKey;
			data.serverSideVoterSales = m_ServerSideVoterSales;
			data.globalKey = m_GlobalKey;
			return data;
		}
	}

	// A section of the player's save; onSave puts the live state into saveData before it is written.
	private class SSaveData<T> : StarSaveManager.ProtoSave where T : class, new()
	{
		public T saveData = new T();
		private Action<T> m_OnSave;

		public SSaveData(Action<T> onSave)
		{
			m_OnSave = onSave;
		}

		public override void Save(ref MemoryStream m)
		{
			m_OnSave(saveData);
			StarProtoBufSerialization.PlayerSerializer.Serialize(m, saveData);
			base.Save(ref m);
		}

		public override void Load(MemoryStream m)
		{
			saveData = (T)StarProtoBufSerialization.PlayerSerializer.Deserialize(m, saveData, typeof(T));
		}
	}

	#endregion

	private static StarPlayerInfo s_Instance;

	private static readonly int kCash = gtHelpers.Hash("cash");
	private static readonly int kPrem = gtHelpers.Hash("prem");
	private static readonly int kThird = gtHelpers.Hash("third");
	private static readonly int kXP = gtHelpers.Hash("xp");
	private static readonly int kEnergy = gtHelpers.Hash("energy");
	private static readonly int kStyle = gtHelpers.Hash("style");
	private static readonly int kInspiration = gtHelpers.Hash("inspiration");
	private static readonly int kFame = gtHelpers.Hash("fame");

	// Home scene of a new player, until a quest sets another.
	public string m_StartHomeLocation = "house_player";

	private SSaveData<PlayerSave.PlayerGameData> m_GameSave;
	private SSaveData<PlayerSave.PlayerProjectData> m_ProjectSave;
	private SSaveData<PlayerSave.PlayerClothingData> m_ClothingSave;

	public List<StarHudTweeter.TweeterInfo> m_Tweeters = new List<StarHudTweeter.TweeterInfo>();
	public List<InvitedGuest> m_Guests = new List<InvitedGuest>();
	public List<CompletedProject> m_CompletedProjects = new List<CompletedProject>();
	private List<CompletedProject> m_ProjectReviews = new List<CompletedProject>();
	public List<SongInfo> m_SongInfo = new List<SongInfo>();

	// Worn items and owned items, by the hash of the slot name.
	public gtHashTable<Customization> m_PlayerCustomizations = new gtHashTable<Customization>();
	public gtHashTable<List<Customization>> m_OwnedCustomizations = new gtHashTable<List<Customization>>();

	public static StarPlayerInfo Instance
	{
		get
		{
			return s_Instance;
		}
	}

	// True once Setup has loaded the save or made a new player.
	public bool m_PlayerDataExists { get; private set; }

	#region Saved values

	private PlayerSave.PlayerGameData Game
	{
		get
		{
			return m_GameSave.saveData;
		}
	}

	public string m_CharacterFirstName { get { return Game.firstName; } set { Game.firstName = value; MarkGame(); } }
	public string m_CharacterLastName { get { return Game.lastName; } set { Game.lastName = value; MarkGame(); } }
	public bool m_isBoy { get { return Game.isBoy; } set { Game.isBoy = value; MarkGame(); } }
	public int m_CurLevel { get { return Game.curLevel; } set { Game.curLevel = value; MarkGame(); } }
	public int m_CurXP { get { return Game.curXP; } set { Game.curXP = value; MarkGame(); } }
	public int m_Cash { get { return Game.cash; } set { Game.cash = value; MarkGame(); } }
	public int m_Prem { get { return Game.prem; } set { Game.prem = value; MarkGame(); } }
	public int m_ThirdCurrency { get { return Game.thirdCurrency; } set { Game.thirdCurrency = value; MarkGame(); } }
	public int m_CurEnergy { get { return Game.curEnergy; } set { Game.curEnergy = value; MarkGame(); } }
	public int m_CurInsp { get { return Game.curInsp; } set { Game.curInsp = value; MarkGame(); } }
	public int m_CurStyle { get { return Game.curStyle; } set { Game.curStyle = value; MarkGame(); } }
	public float m_CurFame { get { return Game.curFame; } set { Game.curFame = value; MarkGame(); } }
	// Unix time in seconds at which the next energy point comes; 0 while the energy is full.
	public int m_EnergyTime { get { return (int)Game.energyTime; } set { Game.energyTime = (ulong)value; MarkGame(); } }
	public int m_TimesMonetized { get { return Game.timesMonetized; } set { Game.timesMonetized = value; MarkGame(); } }
	public int m_TotalRevenue { get { return Game.totalRevenue; } set { Game.totalRevenue = value; MarkGame(); } }
	public float m_GameTime { get { return Game.gameTime; } set { Game.gameTime = value; MarkGame(); } }
	public int m_ProjectsComplete { get { return Game.projectsComplete; } set { Game.projectsComplete = value; MarkGame(); } }

	public string m_HomeLocation
	{
		get
		{
			return string.IsNullOrEmpty(Game.homeLocation) ? m_StartHomeLocation : Game.homeLocation;
		}
		set
		{
			Game.homeLocation = value;
			MarkGame();
		}
	}

	public int m_CurFans
	{
		get
		{
			return StarUtilities.GetNumFans(m_CurFame);
		}
	}

	public int m_GoalInsp
	{
		get
		{
			return DesignVariables.GetValue<int>("InspirationGoal", 0);
		}
	}

	public int m_NumConsumeDate { get { return NumConsumables(StarConsumableManager.ConsumableType.Date); } }
	public int m_NumConsumeHang { get { return NumConsumables(StarConsumableManager.ConsumableType.Hangout); } }
	public int m_NumConsumeProf { get { return NumConsumables(StarConsumableManager.ConsumableType.Professional); } }
	public int m_NumConsumePromo { get { return NumConsumables(StarConsumableManager.ConsumableType.Promotional); } }

	public List<string> LocalFriendPlayerZenmetorIDs { get { return Game.friendZenmetorIDs; } }
	public List<string> m_Unfriends { get { return Game.unfriends; } }
	public List<PlayerSave.GiftToSend> m_GiftsToSend { get { return Game.giftsToSend; } }

	public PlayerSave.GuildData GuildData
	{
		get
		{
			if (Game.guildData == null)
			{
				Game.guildData = new PlayerSave.GuildData();
			}
			return Game.guildData;
		}
	}

	public string m_GuildId { get { return GuildData.myGuild; } set { GuildData.myGuild = value; MarkGame(); } }
	public string m_GuildName { get { return GuildData.guildName; } set { GuildData.guildName = value; MarkGame(); } }
	public string m_GuildDesc { get { return GuildData.guildDesc; } set { GuildData.guildDesc = value; MarkGame(); } }

	public PlayerSave.OneTimeSales m_OneTimeSales
	{
		get
		{
			if (Game.oneTimeSales == null)
			{
				Game.oneTimeSales = new PlayerSave.OneTimeSales();
			}
			return Game.oneTimeSales;
		}
	}

	// When the player last got dressed, to the second.
	public DateTime m_LastDressed
	{
		get
		{
			return gtHelpers.FromUnixTime(m_ClothingSave.saveData.lastDressedTime);
		}
		set
		{
			m_ClothingSave.saveData.lastDressedTime = (long)(value - gtHelpers.epoch).TotalSeconds;
			m_ClothingSave.markForSave = true;
		}
	}

	#endregion

	void Awake()
	{
		s_Instance = this;
		CreateSaveData();
	}

	void OnDestroy()
	{
		if (s_Instance == this)
		{
			s_Instance = null;
		}
	}

	void Update()
	{
		if (m_PlayerDataExists)
		{
			UpdateEnergy();
		}
	}

	#region Setup and save

	// Loads the player's sections; a save without a level is a new player, who starts at level 1
	// with full energy and the designer's starting currencies, dressed.
	public void Setup()
	{
		CreateSaveData();
		if (StarProtoBufSerialization.Exists())
		{
			StarProtoBufSerialization.Instance.RegisterAndLoadSaveData("PGID", kSaveGroup, m_GameSave);
			StarProtoBufSerialization.Instance.RegisterAndLoadSaveData("PPID", kSaveGroup, m_ProjectSave);
			StarProtoBufSerialization.Instance.RegisterAndLoadSaveData("PCID", kSaveGroup, m_ClothingSave);
		}

		ReadGameData(m_GameSave.saveData);
		ReadProjectData(m_ProjectSave.saveData);
		ReadClothingData(m_ClothingSave.saveData);

		if (m_CurLevel == 0)
		{
			m_CurLevel = 1;
			m_CurEnergy = DesignVariables.GetValue<int>("MaxEnergy", 0);
			m_Cash = DesignVariables.GetValue<int>("StartCash", 0);
			m_Prem = DesignVariables.GetValue<int>("StartPrem", 0);
			m_LastDressed = gtHelpers.GetCurrentTimeDateTime();
			m_ProjectSave.markForSave = true;
			// Dressed in the outfit of the game data for the body: an item key per row.
			string outfit = "player_outfit:" + (m_isBoy ? "boy" : "girl");
			for (int i = 0; i < gtVariableTable.ListManager.GetListSize(outfit); i++)
			{
				Customization worn = CreateCustomizationFromItemKey(gtVariableTable.ListManager.GetItemAtIndex(outfit, i));
				m_PlayerCustomizations[gtHelpers.Hash(worn.slotName)] = worn;
			}
		}
		m_PlayerDataExists = true;
	}

	// Runs once every manager is set up: credits the energy that came back while the game was
	// closed.
	public void FinalSetup()
	{
		UpdateEnergy();
	}

	private void CreateSaveData()
	{
		m_GameSave = new SSaveData<PlayerSave.PlayerGameData>(WriteGameData);
		m_ProjectSave = new SSaveData<PlayerSave.PlayerProjectData>(WriteProjectData);
		m_ClothingSave = new SSaveData<PlayerSave.PlayerClothingData>(WriteClothingData);
	}

	private void MarkGame()
	{
		m_GameSave.markForSave = true;
	}

	private void ReadGameData(PlayerSave.PlayerGameData data)
	{
		m_Tweeters.Clear();
		foreach (PlayerSave.TweetInfo tweet in data.tweeters)
		{
			m_Tweeters.Add(new StarHudTweeter.TweeterInfo(tweet));
		}
	}

	private void WriteGameData(PlayerSave.PlayerGameData data)
	{
		data.tweeters.Clear();
		foreach (StarHudTweeter.TweeterInfo tweet in m_Tweeters)
		{
			data.tweeters.Add(tweet.ToProtoForm());
		}
	}

	private void ReadProjectData(PlayerSave.PlayerProjectData data)
	{
		m_Guests = data.guests.ConvertAll(g => new InvitedGuest(g));
		m_CompletedProjects = data.completedProjectsWindows.ConvertAll(p => new CompletedProject(p));
		m_ProjectReviews = data.completedProjectsReviews.ConvertAll(p => new CompletedProject(p));
		m_SongInfo = data.songs.ConvertAll(s => new SongInfo(s));
	}

	private void WriteProjectData(PlayerSave.PlayerProjectData data)
	{
		data.guests.Clear();
		data.guests.AddRange(m_Guests.ConvertAll(g => g.ToProtoForm()));
		data.completedProjectsWindows.Clear();
		data.completedProjectsWindows.AddRange(m_CompletedProjects.ConvertAll(p => p.ToProtoForm()));
		data.completedProjectsReviews.Clear();
		data.completedProjectsReviews.AddRange(m_ProjectReviews.ConvertAll(p => p.ToProtoForm()));
		data.songs.Clear();
		data.songs.AddRange(m_SongInfo.ConvertAll(s => s.ToProtoForm()));
	}

	private void ReadClothingData(PlayerSave.PlayerClothingData data)
	{
		m_PlayerCustomizations.Clear();
		foreach (PlayerSave.IntCustomizationPair pair in data.playerCustomizations)
		{
			m_PlayerCustomizations[pair.key] = new Customization(pair.value);
		}
		m_OwnedCustomizations.Clear();
		foreach (PlayerSave.IntListCustomizationPair pair in data.ownedCustomizations)
		{
			m_OwnedCustomizations[pair.key] = pair.value.ConvertAll(c => new Customization(c));
		}
	}

	// The clothing section also carries the first name, for the players who look at this outfit.
	private void WriteClothingData(PlayerSave.PlayerClothingData data)
	{
		data.firstName = m_CharacterFirstName;
		data.playerCustomizations.Clear();
		foreach (KeyValuePair<int, Customization> worn in m_PlayerCustomizations)
		{
			PlayerSave.IntCustomizationPair pair = new PlayerSave.IntCustomizationPair();
			pair.key = worn.Key;
			pair.value = worn.Value.ToProtoForm();
			data.playerCustomizations.Add(pair);
		}
		data.ownedCustomizations.Clear();
		foreach (KeyValuePair<int, List<Customization>> owned in m_OwnedCustomizations)
		{
			PlayerSave.IntListCustomizationPair pair = new PlayerSave.IntListCustomizationPair();
			pair.key = owned.Key;
			pair.value.AddRange(owned.Value.ConvertAll(c => c.ToProtoForm()));
			data.ownedCustomizations.Add(pair);
		}
	}

	#endregion

	#region Profile

	// The player exists once a name was given.
	public bool PlayerCreated()
	{
		return !string.IsNullOrEmpty(m_CharacterFirstName);
	}

	// A player dresses once a day (UTC): the first visit of a new day goes to the daily spin.
	public bool ShouldRedress()
	{
		return PlayerCreated() && gtHelpers.GetCurrentTimeDateTime().Date > m_LastDressed.Date;
	}

	public void UpdateRedressTime()
	{
		m_LastDressed = gtHelpers.GetCurrentTimeDateTime();
	}

	// Fame never drops below zero. Passing a new fame rank is counted once.
	public void AddFame(float amount)
	{
		m_CurFame = Mathf.Max(0f, m_CurFame + amount);
		int rank = StarUtilities.GetNextFameRankIndex(m_CurFame);
		if (rank > Game.highestRankAchieved)
		{
			Game.highestRankAchieved = rank;
			StarAnalyticsEvents.FameUpEvent(rank);
		}
	}

	// XP raises the level along the "player_levels" list, whose rows give the total XP of each level.
	private void AddXP(int amount)
	{
		m_CurXP += amount;
		int next = gtVariableTable.ListManager.Find("player_levels:level", (m_CurLevel + 1).ToString());
		while (next >= 0 && m_CurXP >= int.Parse(gtVariableTable.ListManager.GetItemAtIndex("player_levels:xp", next)))
		{
			m_CurLevel++;
			StarAnalyticsEvents.LevelUpEvent(m_CurLevel);
			next = gtVariableTable.ListManager.Find("player_levels:level", (m_CurLevel + 1).ToString());
		}
	}

	// Below the designer's "MaxEnergy" an energy point comes back every "EnergyRegenSeconds", also
	// while the game is closed.
	private void UpdateEnergy()
	{
		int maxEnergy = DesignVariables.GetValue<int>("MaxEnergy", 0);
		int regenSeconds = DesignVariables.GetValue<int>("EnergyRegenSeconds", 0);
		if (m_CurEnergy >= maxEnergy || regenSeconds <= 0)
		{
			if (m_EnergyTime != 0)
			{
				m_EnergyTime = 0;
			}
			return;
		}

		int now = (int)gtHelpers.GetCurrentTimeSeconds();
		if (m_EnergyTime == 0)
		{
			m_EnergyTime = now + regenSeconds;
		}
		while (m_EnergyTime != 0 && now >= m_EnergyTime)
		{
			m_CurEnergy++;
			m_EnergyTime = (m_CurEnergy >= maxEnergy) ? 0 : m_EnergyTime + regenSeconds;
		}
	}

	#endregion

	#region Currencies

	// The teammates' gig points ("project_net", see StarGigsManager) are no currency.
	public void Reward(string type, int amount)
	{
		if (type == "project_net")
			return;
		int key = gtHelpers.Hash(type);
		if (key == kXP)
		{
			AddXP(amount);
		}
		else if (key == kFame)
		{
			AddFame(amount);
		}
		else if (key == kInspiration)
		{
			SetCurrency(key, Mathf.Min(m_CurInsp + amount, m_GoalInsp));
		}
		else
		{
			SetCurrency(key, GetCurrency(key) + amount);
		}
	}

	public void SetCurrency(int type, int value)
	{
		StarConsumableManager.ConsumableType consumable = GetConsumableType(type);
		if (type == kCash) m_Cash = value;
		else if (type == kPrem) m_Prem = value;
		else if (type == kThird) m_ThirdCurrency = value;
		else if (type == kXP) m_CurXP = value;
		else if (type == kEnergy) m_CurEnergy = value;
		else if (type == kStyle) m_CurStyle = value;
		else if (type == kInspiration) m_CurInsp = value;
		else if (type == kFame) m_CurFame = value;
		else if (consumable != StarConsumableManager.ConsumableType.None) SetConsumables(consumable, value);
		else gtLogger.LogWarning("StarPlayerInfo", "Unknown currency " + type);
	}

	public bool CheckCost(ChatCostItem cost)
	{
		return CheckCost(gtHelpers.Hash(cost.costName), cost.costValue);
	}

	public bool CheckCost(int type, int amount)
	{
		return GetCurrency(type) >= amount;
	}

	// Takes the amount when the player has it; the callback hears whether it was taken, with
	// itemName as its data.
	public void SpendCost(int type, int amount, PurchaseCallback callback = null, string itemName = null)
	{
		bool successful = CheckCost(type, amount);
		if (successful)
		{
			SetCurrency(type, GetCurrency(type) - amount);
		}
		if (callback != null)
		{
			callback(successful, itemName);
		}
	}

	private int GetCurrency(int type)
	{
		StarConsumableManager.ConsumableType consumable = GetConsumableType(type);
		if (type == kCash) return m_Cash;
		if (type == kPrem) return m_Prem;
		if (type == kThird) return m_ThirdCurrency;
		if (type == kXP) return m_CurXP;
		if (type == kEnergy) return m_CurEnergy;
		if (type == kStyle) return m_CurStyle;
		if (type == kInspiration) return m_CurInsp;
		if (type == kFame) return (int)m_CurFame;
		if (consumable != StarConsumableManager.ConsumableType.None) return NumConsumables(consumable);
		return 0;
	}

	// The consumable whose currency name hashes to type, else None.
	private static StarConsumableManager.ConsumableType GetConsumableType(int type)
	{
		for (StarConsumableManager.ConsumableType c = StarConsumableManager.ConsumableType.None + 1; c < StarConsumableManager.ConsumableType.Count; c++)
		{
			if (gtHelpers.Hash(StarConsumableManager.GetConsumableCurrencyName(c)) == type)
			{
				return c;
			}
		}
		return StarConsumableManager.ConsumableType.None;
	}

	public int NumConsumables(StarConsumableManager.ConsumableType type)
	{
		List<int> counts = Game.numConsumables;
		return ((int)type < counts.Count) ? counts[(int)type] : 0;
	}

	public void UseConsumable(StarConsumableManager.ConsumableType type)
	{
		int count = NumConsumables(type);
		if (count > 0)
		{
			SetConsumables(type, count - 1);
		}
	}

	private void SetConsumables(StarConsumableManager.ConsumableType type, int count)
	{
		List<int> counts = Game.numConsumables;
		while (counts.Count <= (int)type)
		{
			counts.Add(0);
		}
		counts[(int)type] = count;
		MarkGame();
	}

	#endregion

	#region Clothing

	public bool OwnsCustomization(Customization customization)
	{
		List<Customization> owned;
		if (!m_OwnedCustomizations.TryGetValue(gtHelpers.Hash(customization.slotName), out owned))
		{
			return false;
		}
		return owned.Exists(c => c.customizationName == customization.customizationName && c.GetColor() == customization.GetColor());
	}

	public void GiveCustomization(Customization customization)
	{
		if (OwnsCustomization(customization))
		{
			return;
		}
		int slot = gtHelpers.Hash(customization.slotName);
		if (!m_OwnedCustomizations.ContainsKey(slot))
		{
			m_OwnedCustomizations[slot] = new List<Customization>();
		}
		m_OwnedCustomizations[slot].Add(customization);
		m_ClothingSave.markForSave = true;
	}

	// Item keys are "slot:record" or "slot:record:subrecord", as gifts and sales name clothing.
	public static Customization CreateCustomizationFromItemKey(string itemKey)
	{
		string[] keys = itemKey.Split(':');
		if (keys.Length < 2)
		{
			return null;
		}
		return StarSpineInfo.ConvertCustomizationNameToPlayerInfo(Instance.m_isBoy ? "boy" : "girl", keys[0], keys[1], (keys.Length > 2) ? keys[2] : string.Empty);
	}

	// The item's row in the "<male|female>_clothing_<slot>" list, null when there is none.
	public static ClothingSchema GetClothingInfo(string itemKey)
	{
		int split = itemKey.IndexOf(':');
		if (split < 0)
		{
			return null;
		}
		string table = (Instance.m_isBoy ? "male" : "female") + "_clothing_" + itemKey.Substring(0, split);
		string record = itemKey.Substring(split + 1);
		if (gtVariableTable.ListManager.Find(table + ":name", record) < 0)
		{
			return null;
		}
		return gtVariableTable.ListManager.GetRecord<ClothingSchema>(table, "name", record);
	}

	// Adds the item to the list of its slot in a saved clothing table, unless it is there already.
	private void AddToSlotList(List<PlayerSave.IntListCustomizationPair> table, Customization customization)
	{
		int slot = gtHelpers.Hash(customization.slotName);
		PlayerSave.IntListCustomizationPair pair = table.Find(p => p.key == slot);
		if (pair == null)
		{
			pair = new PlayerSave.IntListCustomizationPair();
			pair.key = slot;
			table.Add(pair);
		}
		if (!pair.value.Exists(c => c.customizationName == customization.customizationName && c.colorName == customization.colorName))
		{
			pair.value.Add(customization.ToProtoForm());
		}
		m_ClothingSave.markForSave = true;
	}

	// Quest parameters "slot", "record" and optionally "subrecord".
	private static Customization CustomizationFromParams(QuestEventData eventData)
	{
		List<string> p = eventData.eventParams;
		return StarSpineInfo.ConvertCustomizationNameToPlayerInfo(Instance.m_isBoy ? "boy" : "girl", p[0], p[1], (p.Count > 2) ? p[2] : string.Empty);
	}

	// Quest parameters "slot" and "colour name".
	private static Customization ColorFromParams(QuestEventData eventData)
	{
		Customization color = new Customization(string.Empty, eventData.eventParams[0]);
		color.colorName = eventData.eventParams[1];
		color.SetColor(ColorUtil.ConvertColorNameToColor(color.colorName));
		return color;
	}

	#endregion

	#region Guests and projects

	public void AddGuest(InvitedGuest guest)
	{
		m_Guests.Add(guest);
		m_ProjectSave.markForSave = true;
	}

	public void RemoveGuests(int projectId)
	{
		m_Guests.RemoveAll(g => g.projectId == projectId);
		m_ProjectSave.markForSave = true;
	}

	public bool IsAlreadyGuest(string entityName, int projectId)
	{
		return m_Guests.Exists(g => g.entityName == entityName && g.projectId == projectId);
	}

	public List<StarNPCManager.NPCDefinition> GetInvitedGuests(int projectId)
	{
		return GetNPCDefinitions(m_Guests.FindAll(g => g.projectId == projectId).ConvertAll(g => g.entityName));
	}

	private static List<StarNPCManager.NPCDefinition> GetNPCDefinitions(List<string> entityNames)
	{
		StarNPCManager npcManager = StarGameManager.Instance.GetComponent<StarNPCManager>();
		List<StarNPCManager.NPCDefinition> npcs = new List<StarNPCManager.NPCDefinition>();
		foreach (string entityName in entityNames)
		{
			if (entityName.StartsWith(kSpecificNpcPrefix))
			{
				npcs.Add(npcManager.npcList[int.Parse(entityName.Substring(kSpecificNpcPrefix.Length))]);
			}
		}
		return npcs;
	}

	// Keeps the finished project, with its guests, for the completion popup.
	public void AddCompletedProject(ProjectInstance projectInstance)
	{
		CompletedProject project = new CompletedProject();
		project.m_ProjectDefName = projectInstance.projectDef.name;
		project.m_ProjectTweetInstant = projectInstance.basicData.instantTweeterListInfo ?? string.Empty;
		project.m_ProjectTweetDelay = projectInstance.basicData.delayTweeterListInfo ?? string.Empty;
		project.m_ProjectUniqueID = projectInstance.basicData.uniqueId;
		project.m_ProjectRating = projectInstance.basicData.performanceRating;
		project.m_UsedConsumable = projectInstance.usedConsumable;
		project.m_energyUsed = projectInstance.basicData.energyUsed;

		List<InvitedGuest> guests = m_Guests.FindAll(g => g.projectId == project.m_ProjectUniqueID);
		project.m_ProjectGuests = guests.ConvertAll(g => g.entityName);
		if (guests.Count > 0)
		{
			project.m_RelationshipBonus = (float)guests.FindAll(g => g.hasTalked).Count / guests.Count;
		}

		m_CompletedProjects.Add(project);
		m_ProjectsComplete++;
		m_ProjectSave.markForSave = true;
	}

	public void PopCompletedProject()
	{
		if (m_CompletedProjects.Count > 0)
		{
			m_CompletedProjects.RemoveAt(0);
			m_ProjectSave.markForSave = true;
		}
	}

	public void AddProjectReview(CompletedProject project)
	{
		m_ProjectReviews.Add(project);
		m_ProjectSave.markForSave = true;
	}

	public void PopProjectReview()
	{
		if (m_ProjectReviews.Count > 0)
		{
			m_ProjectReviews.RemoveAt(0);
			m_ProjectSave.markForSave = true;
		}
	}

	// Reviews whose time has come.
	private List<CompletedProject> GetDueReviews()
	{
		DateTime now = gtHelpers.GetCurrentTimeDateTime();
		return m_ProjectReviews.FindAll(r => r.m_ReviewTime <= now);
	}

	#endregion

	#region Songs

	// The song being made or promoted: the newest one, until it is finished.
	public SongInfo GetCurrentSong()
	{
		if (m_SongInfo.Count == 0 || m_SongInfo[m_SongInfo.Count - 1].m_IsFinished)
		{
			return null;
		}
		return m_SongInfo[m_SongInfo.Count - 1];
	}

	public SongInfo GetSongByNum(int songID)
	{
		return (songID >= 0 && songID < m_SongInfo.Count) ? m_SongInfo[songID] : null;
	}

	public int GetSongCount()
	{
		return m_SongInfo.Count;
	}

	// Puts the album in the saved albums at index; index Count adds it at the end.
	public void SetSavedAlbum(int index, PlayerSave.AlbumSave album)
	{
		List<PlayerSave.AlbumSave> albums = Game.savedAlbumData;
		if (index == albums.Count)
		{
			albums.Add(album);
		}
		else
		{
			albums[index] = album;
		}
		MarkGame();
	}

	// The name of the song published as this album, "" when none is.
	public string FindAlbumName(string albumID)
	{
		SongInfo song = m_SongInfo.Find(s => s.m_AlbumID == albumID);
		return (song != null) ? song.m_SongName : string.Empty;
	}

	// The latest saved vote message of the same album created before message, null when none is.
	public SongVoteReceivedMessageSaveData PreviousVoteReceivedMessage(SongVoteReceivedMessageSaveData message)
	{
		PlayerSave.SongVoteReceivedMessage previous = null;
		foreach (PlayerSave.SongVoteReceivedMessage saved in m_ProjectSave.saveData.songVoteReceivedMessages)
		{
			if (saved.albumID == message.AlbumID && saved.dateCreated < message.DateCreated && (previous == null || saved.dateCreated > previous.dateCreated))
			{
				previous = saved;
			}
		}
		return (previous != null) ? new SongVoteReceivedMessageSaveData(previous) : null;
	}

	// The saved vote messages, acknowledged or not.
	public List<PlayerSave.SongVoteReceivedMessage> SongVoteReceivedMessages
	{
		get { return m_ProjectSave.saveData.songVoteReceivedMessages; }
	}

	// A saved vote message changed (acknowledged): the next save writes them.
	public void MarkVoteMessagesForSave()
	{
		m_ProjectSave.markForSave = true;
	}

	// Saves a vote message when the album has more votes than its last message told: the new votes,
	// the votes and the sales from votes.
	public void VotesReceived(string albumID, int votes, long salesFromVotes)
	{
		PlayerSave.SongVoteReceivedMessage message = new PlayerSave.SongVoteReceivedMessage { albumID = albumID, dateCreated = gtHelpers.GetCurrentTimeMilliSeconds(), currentVotes = votes, currentServerSalesFromVotes = salesFromVotes };
		SongVoteReceivedMessageSaveData last = PreviousVoteReceivedMessage(new SongVoteReceivedMessageSaveData(message));
		message.newVotes = votes - ((last != null) ? last.CurrentVotes : 0);
		if (message.newVotes > 0)
		{
			SongVoteReceivedMessages.Add(message);
			m_ProjectSave.markForSave = true;
		}
	}

	#endregion

	#region Fan posts

	public void QueueTweeter(StarHudTweeter.TweeterInfo tweeter)
	{
		m_Tweeters.Add(tweeter);
		MarkGame();
	}

	public void RemoveTweet(int index)
	{
		if (index >= 0 && index < m_Tweeters.Count)
		{
			m_Tweeters.RemoveAt(index);
			MarkGame();
		}
	}

	#endregion

	#region Friends

	public void AddLocalFriendPlayerId(string zenmetorId)
	{
		if (!LocalFriendPlayerZenmetorIDs.Contains(zenmetorId))
		{
			LocalFriendPlayerZenmetorIDs.Add(zenmetorId);
			MarkGame();
		}
	}

	public void AddFacebookFriendPlayerId(string zenmetorId)
	{
		if (!Game.fbFriendZenmetorIDs.Contains(zenmetorId))
		{
			Game.fbFriendZenmetorIDs.Add(zenmetorId);
			MarkGame();
		}
	}

	// The friend is dropped from both friend lists and remembered as unfriended.
	public void RemoveFriend(string zenmetorId)
	{
		LocalFriendPlayerZenmetorIDs.Remove(zenmetorId);
		Game.fbFriendZenmetorIDs.Remove(zenmetorId);
		if (!m_Unfriends.Contains(zenmetorId))
		{
			m_Unfriends.Add(zenmetorId);
		}
		MarkGame();
	}

	public bool IsBlockedPlayerId(string zenmetorId)
	{
		return Game.blockedPlayerIDs.Contains(zenmetorId);
	}

	#endregion

	#region Quest events

	public static void redressEvent(QuestEventData eventData)
	{
		StarGameManager.Instance.GoToDailySpin();
	}

	public static void setHomeLocation(QuestEventData eventData)
	{
		Instance.m_HomeLocation = eventData.eventParams[0];
	}

	public static void giftClothing(QuestEventData eventData)
	{
		Instance.GiveCustomization(CustomizationFromParams(eventData));
	}

	public static void giftColor(QuestEventData eventData)
	{
		Instance.AddToSlotList(Instance.m_ClothingSave.saveData.ownedColors, ColorFromParams(eventData));
	}

	public static void makeClothingAvailable(QuestEventData eventData)
	{
		Instance.AddToSlotList(Instance.m_ClothingSave.saveData.availableCustomizations, CustomizationFromParams(eventData));
	}

	public static void makeColorAvailable(QuestEventData eventData)
	{
		Instance.AddToSlotList(Instance.m_ClothingSave.saveData.availableColors, ColorFromParams(eventData));
	}

	// A new song, unless one is under way; the quest may give its name and two descriptions, which
	// makes it a generic song. Inspiration starts again from zero.
	public static void songLoopStart(QuestEventData eventData)
	{
		if (Instance.GetCurrentSong() != null)
		{
			return;
		}
		List<string> p = eventData.eventParams;
		SongInfo song = new SongInfo();
		if (p.Count > 0)
		{
			song.m_SongName = p[0];
			song.m_IsGeneric = true;
		}
		if (p.Count > 1)
		{
			song.m_SongDescription1 = p[1];
		}
		if (p.Count > 2)
		{
			song.m_SongDescription2 = p[2];
		}
		Instance.m_SongInfo.Add(song);
		Instance.m_CurInsp = 0;
		Instance.m_ProjectSave.markForSave = true;
	}

	public static void songRecordingStart(QuestEventData eventData)
	{
		gtVariableTable.SetValue("recording_started", 1);
	}

	// The promo cycle of the current song: the rows of the list named by the first parameter, with
	// columns type, location, role, weight and project.
	public static void songPromoStart(QuestEventData eventData)
	{
		SongInfo song = Instance.GetCurrentSong();
		if (song == null)
		{
			return;
		}
		string table = eventData.eventParams[0];
		int count = gtVariableTable.ListManager.GetListSize(table + ":project");
		song.m_ProjectCycle.Clear();
		for (int i = 0; i < count; i++)
		{
			PlayerSave.PromoProject promo = new PlayerSave.PromoProject();
			promo.type = gtVariableTable.ListManager.GetItemAtIndex(table + ":type", i);
			promo.locationName = gtVariableTable.ListManager.GetItemAtIndex(table + ":location", i);
			promo.role = gtVariableTable.ListManager.GetItemAtIndex(table + ":role", i);
			float weight;
			float.TryParse(gtVariableTable.ListManager.GetItemAtIndex(table + ":weight", i), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out weight);
			promo.weight = weight;
			promo.projectName = gtVariableTable.ListManager.GetItemAtIndex(table + ":project", i);
			song.m_ProjectCycle.Add(promo);
		}
		Instance.m_ProjectSave.markForSave = true;
	}

	public static void songLoopFinish(QuestEventData eventData)
	{
		SongInfo song = Instance.GetCurrentSong();
		if (song != null)
		{
			song.m_IsFinished = true;
			Instance.m_ProjectSave.markForSave = true;
		}
		gtVariableTable.SetValue("recording_started", 0);
	}

	public static void advanceProceduralPromo(QuestEventData eventData)
	{
		StarEvergreenManager evergreenManager = StarGameManager.Instance.GetComponent<StarEvergreenManager>();
		if (evergreenManager != null)
		{
			evergreenManager.AdvanceProceduralPromo();
		}
	}

	// Chat texts about the song: its title and the number of reviews ready to be read.
	public static void songLoopChatVars(QuestEventData eventData)
	{
		SongInfo song = Instance.GetCurrentSong();
		gtVariableTable.SetString("single_song_title", (song != null) ? song.m_SongName : string.Empty);
		gtVariableTable.SetValue("display_review_count", Instance.GetDueReviews().Count);
	}

	// Shows the oldest review once its time has come; closing it pops it.
	public static void songReviewPopup(QuestEventData eventData)
	{
		List<CompletedProject> reviews = Instance.m_ProjectReviews;
		if (reviews.Count > 0 && reviews[0].m_ReviewTime <= gtHelpers.GetCurrentTimeDateTime())
		{
			StarProjectReview.SetupDialog(reviews[0]);
		}
	}

	#endregion
}
