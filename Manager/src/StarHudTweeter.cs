/*
 * Shows queued tweet popups on the HUD and applies their effects when the player closes them. A
 * TweeterInfo is built from a tweet list reference such as "file:index" and picks its body and
 * hashtags from that list. It is queued on StarPlayerInfo, either through QueueTweeter or through
 * the quest event entry showTweeter. Each frame, Update shows the first queued tweet whose delay
 * has elapsed. Closing it applies fame, variables, quest events and rewards, then slides the panel
 * away. Only when that slide finishes is activeTweet cleared and the tweet removed from the queue
 * by the stored m_TweetIndex, so one tweet is shown at a time.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

using System;

using gtUnity;
using gtUnity.Managers;
using gtUnity.Manager;

public class StarHudTweeter : MonoBehaviour
{
	public GameObject tweeter;
	public GameObject container;
    
    public Image displayPicture;
    public Text characterName;
    public Text handle;
    public Text bodyText;
    public Text hashTags;
	public Text fans;

    /// <summary>
    /// True from ShowTweeter until the close button is handled; it guards OnCloseButtonClicked so a
    /// second click during the hide animation does nothing.
    /// </summary>
    public bool m_IsTweetOpen;
    /// <summary>
    /// Position in StarPlayerInfo.m_Tweeters of the tweet being shown; CloseTweeterFinished removes
    /// that entry.
    /// </summary>
    private int m_TweetIndex;

	[System.Serializable]
	public class TweeterInfo
	{
		/// <summary>
		/// Time in seconds, from gtHelpers.GetCurrentTimeSeconds, at construction; Update shows the
		/// tweet once now minus startTime reaches duration.
		/// </summary>
		public ulong startTime;
		public uint duration;
		public float fame;
		public int tweetListIndex = 0;
		public string tweetListFile = string.Empty;

		public string body = string.Empty;
        public string hashtags { get; set; }
        public bool randomizeNameAndHandle = false;
		public float fameBonus = 1;

		public string additionalEvents = string.Empty;

		/// <summary>
		/// p_TweetList is "file" or "file:index". Without an index, a random entry is chosen. For
		/// the "date" and "hangout" project types the range is the size of the body list and
		/// randomizeNameAndHandle is set; otherwise the range is the size of the name list.
		/// </summary>
		public TweeterInfo( uint p_Duration, float p_Fame, string p_TweetList, float p_Performance = -1, string projectType = null, float consumableFameBonus = 1)
		{
			string[] listAndIndex = p_TweetList.Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
			tweetListFile = listAndIndex[0];
			
			fame = p_Fame;

			fameBonus = consumableFameBonus;

			// An explicit index such as "gigs:3" is used as is; int.Parse throws if the text after
			// ':' is not a number.
			if(listAndIndex.Length > 1)
			{
				tweetListIndex = int.Parse(listAndIndex[1]);
			}
			else
			{
				if(projectType == "date" || projectType == "hangout")
				{
					randomizeNameAndHandle = true;
					tweetListIndex = UnityEngine.Random.Range(0, gtVariableTable.ListManager.GetListSize(tweetListFile + ":body"));
				}
				else
				{
					tweetListIndex = UnityEngine.Random.Range(0, gtVariableTable.ListManager.GetListSize(tweetListFile + ":name"));
				}
			}

			// The text variant is chosen in order: -1 performance (the default) or a date/hangout
			// uses plain ":body"; a performance of exactly 1 uses the 5-star lists; otherwise the
			// sign of fame picks the loss or gain lists. Example: performance 0.5 and fame -2 read
			// ":body_loss" and ":hashtags_loss".
			if(p_Performance == -1 || projectType == "date" || projectType == "hangout")
			{
				body = gtVariableTable.FillInString(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(tweetListFile + ":body"),tweetListIndex));
				hashtags = gtVariableTable.FillInString(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(tweetListFile + ":hashtags"),tweetListIndex));
			}
			else if(p_Performance == 1) 
			{
				body = gtVariableTable.FillInString(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(tweetListFile + ":body_5star"),tweetListIndex));
				hashtags = gtVariableTable.FillInString(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(tweetListFile + ":hashtags_5star"),tweetListIndex));
			}
			else if(fame <= 0)
			{
				body = gtVariableTable.FillInString(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(tweetListFile + ":body_loss"),tweetListIndex));
				hashtags = gtVariableTable.FillInString(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(tweetListFile + ":hashtags_loss"),tweetListIndex));
			}
			else if(fame > 0)
			{
				body = gtVariableTable.FillInString(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(tweetListFile + ":body_gain"),tweetListIndex));
				hashtags = gtVariableTable.FillInString(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(tweetListFile + ":hashtags_gain"),tweetListIndex));
			}

			duration = p_Duration;
			startTime = gtHelpers.GetCurrentTimeSeconds ();
		}

        /// <summary>
        /// Restores a saved tweet, including its already resolved body and hashtags.
        /// randomizeNameAndHandle is not part of the saved form, so it keeps its default of false
        /// here.
        /// </summary>
        public TweeterInfo(PlayerSave.TweetInfo ti)
        {
            startTime			= ti.startTime;
            duration			= ti.duration;
            fame				= ti.fame;
            tweetListIndex		= ti.tweetListIndex;
            tweetListFile		= ti.tweetListFile;
            body                = ti.body;
            hashtags			= ti.hashtags;
            additionalEvents	= ti.additionalEvents;
            fameBonus			= ti.fameBonus;
        }
		
		/// <summary>
		/// Fires quest events from the list's ":events" entry, then from additionalEvents. Groups
		/// are separated by ';' and each group by ':' into a type and parameters. Example:
		/// "unlock:club;fame:10" sends two events, ("unlock", ["club"]) and ("fame", ["10"]). Empty
		/// strings produce no events.
		/// </summary>
		public void TweetActivateEvents()
		{
			string tweetEvents = gtVariableTable.FillInString(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(tweetListFile + ":events"), tweetListIndex));
			string[] eventGroups = tweetEvents.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			
			for(int i = 0; i < eventGroups.Length; i++)
			{
				string[] events = eventGroups[i].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
				
				gtUnity.Manager.QuestEventData eventData = new gtUnity.Manager.QuestEventData();
				eventData.eventType = events[0];
				List<string> eventParams = new List<string>();
				
				for(int k = 1; k < events.Length; k++)
				{
					eventParams.Add(events[k] );
				}
				eventData.eventParams = eventParams;
				
				StarQuestEventHandler.QuestEvent(eventData);
			}

			eventGroups = additionalEvents.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			
			for(int i = 0; i < eventGroups.Length; i++)
			{
				string[] events = eventGroups[i].Split(new char[] { ':' }, StringSplitOptions.RemoveEmptyEntries);

				gtUnity.Manager.QuestEventData eventData = new gtUnity.Manager.QuestEventData();
				eventData.eventType = events[0];
				List<string> eventParams = new List<string>();

				for(int k = 1; k < events.Length; k++)
				{
					eventParams.Add(events[k] );
				}
				eventData.eventParams = eventParams;

				StarQuestEventHandler.QuestEvent(eventData);
			}
		}
		
		/// <summary>
		/// Sets integer game variables from the ":vars" entry, written as "name=value;name=value".
		/// The marker "NO_VARS" is skipped, and each value must parse as an int.
		/// </summary>
		public void TweetSetVars()
		{		
			string tweetVars = gtVariableTable.FillInString(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(tweetListFile + ":vars"), tweetListIndex));
			string[] varPairs = tweetVars.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			
			for(int i = 0; i < varPairs.Length; i++)
			{
				if(varPairs[i].Equals("NO_VARS"))
				{
					continue;
				}
				
				string var = varPairs[i].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries)[0];
				string value = varPairs[i].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries)[1];
				
				gtUnity.gtVariableTable.SetValue(var, int.Parse(value));
			}
		}
		
		/// <summary>
		/// Grants rewards from the ":rewards" entry, written as "reward=amount;…", at the given
		/// world position. "NO_REWARD" is skipped. Each reward is also reported to analytics with
		/// source "tweet" and the id "file:index".
		/// </summary>
		public void TweetGiveRewards(Vector3 position)
		{
			string tweetRewards = gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(tweetListFile + ":rewards"), tweetListIndex);
			string[] rewardPairs = tweetRewards.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
			
			for(int i = 0; i < rewardPairs.Length; i++)
			{
				if(rewardPairs[i].Equals("NO_REWARD"))
				{
					continue;
				}
				
				string reward = rewardPairs[i].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries)[0];
				string amount = rewardPairs[i].Split(new char[] { '=' }, StringSplitOptions.RemoveEmptyEntries)[1];
				
				gtRewardManager.Instance.GenerateReward(position, reward, int.Parse(amount));
				StarAnalyticsEvents.SourceEvent(reward, "tweet", tweetListFile + ":" + tweetListIndex, int.Parse(amount));
			}
		}

        /// <summary>
        /// Copies the same fields that the PlayerSave constructor reads back, so a save and reload
        /// round trip keeps them.
        /// </summary>
        public PlayerSave.TweetInfo ToProtoForm()
        {
            return new PlayerSave.TweetInfo {
                startTime			= this.startTime            ,
                duration			= this.duration				,
                fame				= this.fame					,
                tweetListIndex		= this.tweetListIndex		,
                tweetListFile		= this.tweetListFile		,
                body				= this.body					,
                hashtags			= this.hashtags				,
                additionalEvents	= this.additionalEvents		,
                fameBonus			= this.fameBonus
            };
        }
	}
	
	private TweeterInfo activeTweet = null;
	
	/// <summary>
	/// Single live instance, set in Awake. A later copy on a different GameObject destroys its own
	/// object.
	/// </summary>
	protected static StarHudTweeter s_HTinstance = null;

	public static StarHudTweeter Instance
	{
		get
		{
			if ( s_HTinstance == null )
			{
				gtLogger.LogWarning("objects", "Singleton never created: StarHudTweeter");
			}
			return s_HTinstance;
		}
	}
	
	public void Awake()
	{
		if (s_HTinstance != null)
		{
			// Destroy just this game object not all game objects it's attached to to be safe?
			if (s_HTinstance.gameObject != this.gameObject)
			{
				DestroyImmediate(this.gameObject);
			}
			
			return;
		}
		
		s_HTinstance = this;			
	}

    /// <summary>
    /// Fills the panel from the tweet and slides it into view. It sets activeTweet, which stops
    /// Update from opening another tweet until CloseTweeterFinished clears it.
    /// </summary>
    void ShowTweeter(TweeterInfo tweet)
    {
        activeTweet = tweet;

        // Portrait sprites for 2x devices load from the "_2x" sprite folder; other devices load
        // from the plain one.
        string variant = gtHelpers.GetIs2xDevice() ? "_2x/" : "/";
        
        if (!tweet.randomizeNameAndHandle)
        {
            characterName.text = gtVariableTable.FillInString(gtVariableTable.ListManager.GetItemAtIndex(activeTweet.tweetListFile + ":name", activeTweet.tweetListIndex));
            handle.text = gtVariableTable.FillInString( gtVariableTable.ListManager.GetItemAtIndex(activeTweet.tweetListFile + ":handle", activeTweet.tweetListIndex));
            displayPicture.sprite = Resources.Load("Images/TweeterPortraitsInBuild/sprites"+variant + gtVariableTable.ListManager.GetItemAtIndex(activeTweet.tweetListFile + ":image_name", activeTweet.tweetListIndex), typeof(Sprite)) as Sprite;
        }
        else
        {
            // One random index is drawn and used for name, handle and image, so the three stay
            // consistent with each other even though they are independent of the body's index.
            string listName = tweet.tweetListFile + ":name";
            int randomIndex = UnityEngine.Random.Range(0, gtVariableTable.ListManager.GetListSize( listName));
            characterName.text = gtVariableTable.FillInString(gtVariableTable.ListManager.GetItemAtIndex(listName, randomIndex));
            handle.text = gtVariableTable.FillInString(gtVariableTable.ListManager.GetItemAtIndex(activeTweet.tweetListFile + ":handle", randomIndex));
            displayPicture.sprite = Resources.Load("Images/TweeterPortraitsInBuild/sprites" +variant+ gtVariableTable.ListManager.GetItemAtIndex(activeTweet.tweetListFile + ":image_name", randomIndex), typeof(Sprite)) as Sprite;
        }

        bodyText.text = activeTweet.body;
        hashTags.text = activeTweet.hashtags;
		// Fan change is the fan count at current fame plus the tweet's fame, minus the current
		// fans. Zero shows nothing, and a negative change shows in dark red.
		int numFans = StarUtilities.GetNumFans(StarPlayerInfo.Instance.m_CurFame + activeTweet.fame) - StarPlayerInfo.Instance.m_CurFans;
		if(numFans == 0)
		{
			fans.text = string.Empty;
		}
		else if(numFans < 0)
		{
			fans.text = numFans.ToString() + " fans"; 
			fans.color = new Color(0.70588235294f, 0.0f, 0.0f, 1.0f);
		}
		else
		{
            string delta_color = @"<color=#00b400ff>{0}</color>";
            string bonus_color = @"<color=#ff2ffbff>{0}</color>";
            string tweet_fans = string.Empty;
			// With a bonus multiplier, the gain is split. normal is the fan change from fame
			// divided by fameBonus, and the rest is shown as bonus. Example: fame 100 and
			// fameBonus 2 give normal from 50 fame; the remaining fans are labelled bonus.
			if(activeTweet.fameBonus > 1)
			{
                int breakpoint = 1000000;
                int normal       = StarUtilities.GetNumFans(StarPlayerInfo.Instance.m_CurFame + activeTweet.fame / activeTweet.fameBonus) - StarPlayerInfo.Instance.m_CurFans;
                int bonus        = numFans - normal;
                // Both parts switch to FormatNumber once normal reaches 1,000,000; below that they
                // print as plain integers.
                string normal_V  = normal < breakpoint   ? normal.ToString() : StarUtilities.FormatNumber(normal, false);
                string bonus_V   = normal < breakpoint   ? bonus.ToString() : StarUtilities.FormatNumber(bonus, false);
                tweet_fans       = string.Format(delta_color, "+" + normal_V + " fans") + " " +
                                   string.Format(bonus_color, "(+" + bonus_V + " bonus fans)");
			}
			else
			{
				tweet_fans       = string.Format(delta_color, "+" + numFans.ToString() + " fans");
			}
			fans.text = tweet_fans;
		}

        // The panel height grows with the body text: its preferred height plus 200.
        tweeter.GetComponent<RectTransform>().sizeDelta = new Vector2(tweeter.GetComponent<RectTransform>().sizeDelta.x, bodyText.preferredHeight + 200);
        gtTweener.AddTween(container.GetComponent<gtUnity.UI.gtImage>(), 500, gtUnity.gtTweener.EProgressStyle.EaseOut, true, true).TweenYRect(-55);

        StarSFXManager.TriggerSFX(sfxTriggerEvent.OnTweet,"open");
        m_IsTweetOpen = true;
    }

    /// <summary>
    /// Tween callback at the end of HideTweeter. Clearing activeTweet here, not on click, keeps
    /// Update from showing the next tweet while the panel is still sliding out.
    /// </summary>
    public void CloseTweeterFinished(gtEvent e)
    {
        Resources.UnloadUnusedAssets();
        activeTweet = null;
        StarPlayerInfo.Instance.RemoveTweet(m_TweetIndex);
    }

    public void HideTweeter()
    {
		gtTweener.AddTween(container.GetComponent<gtUnity.UI.gtImage>(), 500, gtUnity.gtTweener.EProgressStyle.EaseOut, true, true).TweenYRect(-550).WithCallback(new gtTweenObject.TweenCallbackFunction(CloseTweeterFinished));
        StarSFXManager.TriggerSFX(sfxTriggerEvent.OnTweet,"close");
    }

    /// <summary>
    /// Queues a tweet with zero delay and default performance, so it uses the plain body and can
    /// appear on the next Update.
    /// </summary>
    public void QueueTweeter(string tweetlist,float fame)
    {
        TweeterInfo tweeter = new TweeterInfo(0, fame, tweetlist);
        StarPlayerInfo.Instance.QueueTweeter(tweeter);
    }
    
    /// <summary>
    /// Order matters: fame is added first, then variables are set before quest events fire, then
    /// rewards are granted. The panel is hidden last, and the tweet stays in the queue until that
    /// hide finishes.
    /// </summary>
    public void OnCloseButtonClicked()
    {
        if (!m_IsTweetOpen)
        {
            return;
        }
        StarPlayerInfo.Instance.AddFame(StarUtilities.FameAddAmount(StarPlayerInfo.Instance.m_CurFame, activeTweet.fame));
        m_IsTweetOpen = false;
        activeTweet.TweetSetVars();
        activeTweet.TweetActivateEvents();
        activeTweet.TweetGiveRewards(this.transform.position);
        HideTweeter();
    }

    /// <summary>
    /// Quest event entry point. The list reference arrives with '#' in place of ':' because event
    /// parameters are themselves split on ':'. Example: params ["gigs#3", "5"] queue "gigs:3" with
    /// fame 5. A single parameter queues it with fame 0.
    /// </summary>
    public static void showTweeter(gtUnity.Manager.QuestEventData eventData) {
        if (eventData.eventParams.Count > 1) {
            Instance.QueueTweeter(eventData.eventParams[0].Replace("#", ":"), float.Parse(eventData.eventParams[1]));
        } else {
            Instance.QueueTweeter(eventData.eventParams[0], 0);
        }
    }

    // Use this for initialization
    void Start () 
	{
        GameObject bottomHudObject = GameObject.Find("BottomHudObject");
        if (bottomHudObject != null && m_BottomHud == null)
        {
            m_BottomHud = bottomHudObject.GetComponent<StarBottomRightHud>();
        }
    }

    private StarBottomRightHud m_BottomHud;
 
	// Update is called once per frame
	void Update () 
	{
        // Shows the first queued tweet whose delay has passed, but only when no tweet is active
        // and no phone call is open. After ShowTweeter sets activeTweet, the rest of the loop does
        // nothing.
        for(int i = 0; i < StarPlayerInfo.Instance.m_Tweeters.Count; i++)
        {
            if (activeTweet == null && (StarPhoneChatWindow.Instance.m_InPhoneCall == false) &&  gtHelpers.GetCurrentTimeSeconds() - StarPlayerInfo.Instance.m_Tweeters[i].startTime >= StarPlayerInfo.Instance.m_Tweeters[i].duration)
            {
                List<TweeterInfo> tweeters = new List<TweeterInfo>(StarPlayerInfo.Instance.m_Tweeters);
                ShowTweeter(tweeters[i]);
                m_TweetIndex = i;
            }
        }
	}
    /// <summary>
    /// Like Update but ignores each tweet's delay, so the first queued tweet opens at once if none
    /// is active and no call is open.
    /// </summary>
    public void DebugGetLatestTweet()
    {
        for (int i = 0; i < StarPlayerInfo.Instance.m_Tweeters.Count; i++)
        {
            if (activeTweet == null && (StarPhoneChatWindow.Instance.m_InPhoneCall == false))
            {
                List<TweeterInfo> tweeters = new List<TweeterInfo>(StarPlayerInfo.Instance.m_Tweeters);
                ShowTweeter(tweeters[i]);
                m_TweetIndex = i;
            }
        }

    }
}
