/*
 * A pooled collectible reward that launches with a random velocity, bounces inside the current
 * scene's bounds, then bobs in place until it is tapped or its lifetime runs out. Initialize
 * resets its state for reuse from the "Doobers" pool and picks an icon from the amount. Update
 * runs the flight and bobbing, and after a trigger it returns the object to the pool DeathTime
 * seconds later. Trigger grants the reward once, to the player or to the NPC at npcIndex, while
 * MaxQuickTrigger frees the object at once and grants without the tap effects.
 */
using UnityEngine;
using UnityEngine.UI;
using gtUnity;
using gtUnity.Objects;
using gtUnity.Manager;

public class StarRewardObject : MonoBehaviour
{
	/// <summary>
	/// Pairs an icon sprite name with the amount a reward must exceed to use it; the int
	/// constructor ignores its argument and gives a zero threshold and an empty name.
	/// </summary>
	[System.Serializable]
	public struct RewardGraphics
	{
		public int minAmountThreshold;
		public string spriteName;
		public RewardGraphics(int lol)
		{
			minAmountThreshold = 0;
			spriteName = string.Empty;
		}
		public RewardGraphics(RewardGraphics rhs)
		{
			minAmountThreshold = rhs.minAmountThreshold;
			spriteName = rhs.spriteName;
		}
	}

	int rewardValue;
	string rewardType;
	/// <summary>
	/// -1 sends the reward to the player; any other value indexes StarNPCManager.npcList.
	/// </summary>
	int npcIndex = -1;

	float rewardLifeTime;
	float rewardDeathTime;
	
	bool isFlying;
	bool isTriggered;
	bool isPaused;

	Vector2 currentPosition = Vector2.zero;
	Vector2 currentDimensions = Vector2.zero;
	Vector2 velocity = Vector2.zero;
	public Vector2 maxLaunchSpeed = new Vector2(60,60);

	public float gravity = 10;
	/// <summary>
	/// Unscaled gravity captured in Awake, so the per-device scaling in Initialize does not
	/// compound across reuses.
	/// </summary>
	float defaultGravity;

	public float lifeTime = 15;
	float DeathTime = 5;

	// Objects
	public ParticleSystem idleParticles;
	public ParticleSystem tappedParticles;
	public Color particleColor;

	public Text m_TextValue;
	public RewardGraphics[] RewardIcons;

	Vector3 textDefaultScale = Vector3.zero;
	private Vector3 defaultScale = Vector3.zero;

	// Sets a reward value, its type, its type icon
	public string RewardType {
		get {
			return rewardType;
		}
	}

	public void Awake()
	{
		defaultGravity = gravity;
		defaultScale = transform.localScale;
	}

	public void Update()
	{
		// Without a scene the object stays frozen and logs a warning every frame.
		if (gtGameManager.currentLocation == null || !gtGameManager.currentLocation.HasScene())
		{
			gtLogger.LogWarning ("rendering", "Game manager's current location is null!" );
			return;
		}

		if( isTriggered )
		{
			// A triggered reward stops moving and is released once rewardDeathTime passes
			// DeathTime (5 seconds); Initialize resets the timer and the flag on reuse.
			rewardDeathTime += Time.deltaTime;
			if (rewardDeathTime > DeathTime)
			{
				StarGameManager.Instance.GetComponent<StarObjectPool>().FreeObjectFromObjectPool<StarRewardObject>(this, "Doobers");
				gtRewardManager.Instance.RemoveRewardObject(this);
			}
		}
		else 
		{
			if (!isPaused)
			{
				// Paused rewards do not age, so PauseAutoTrigger(true) postpones the automatic
				// collect.
				rewardLifeTime += Time.deltaTime;
			}

			// Handle aspect ratios
			float sceneHeight = gtGameManager.currentLocation.GetSceneBounds().size.y;
			float sceneWidth = gtGameManager.currentLocation.GetSceneBounds().size.x;
			float sceneHeightPos = gtGameManager.currentLocation.GetScenePos().y;
			float sceneXPos = gtGameManager.currentLocation.GetScenePos().x * gameObject.transform.lossyScale.x;

			// The walls sit half the scene width either side of the scene position, the floor 35%
			// of the height below it and the ceiling 45% above it.
			float horizontalEdgeBuffer = 0.5f;
			float upperDropoff = 0.35f;
			float higherOrigin = 0.45f;
			
			if (isFlying)
			{
				currentPosition += velocity * Time.deltaTime;
				velocity.y -= gravity;

				// A reward stops outright only when both speeds are exactly zero below the 0.347
				// line, and it then snaps to that line.
				if (velocity.y == 0 && velocity.x == 0 && currentPosition.y < sceneHeightPos - (sceneHeight * 0.347f))
				{
					isFlying = false;
					currentPosition.y = sceneHeightPos - (sceneHeight * 0.347f);
				}
				else
				{
					// Bounce off X axis bounds
					if (currentPosition.x - currentDimensions.x / 2 < sceneXPos - (sceneWidth*horizontalEdgeBuffer) )
					{
						// The wall test uses the object's edge, half its width from its centre,
						// and the horizontal speed is mirrored.
						currentPosition.x = sceneXPos - (sceneWidth * horizontalEdgeBuffer) + currentDimensions.x / 2;
						velocity.x *= -1;
					}
					else if (currentPosition.x + currentDimensions.x / 2 > sceneXPos + (sceneWidth * horizontalEdgeBuffer) )
					{
						currentPosition.x = sceneXPos + (sceneWidth * horizontalEdgeBuffer) - currentDimensions.x / 2;
						velocity.x *= -1;
					}

					// Bounce off Y axis
					if (currentPosition.y < sceneHeightPos - (sceneHeight*upperDropoff) && velocity.y < 0 )
					{
						// On a floor bounce the downward speed reverses at 55%, so -200 becomes
						// 110, and below 50 the reward stops flying. Horizontal speed moves toward
						// zero by 15 when the rebound is weaker than gravity and by 6 otherwise,
						// never crossing zero.
						currentPosition.y = sceneHeightPos - (sceneHeight*upperDropoff);
						velocity.y *= -0.55f;

						if (velocity.y < 50)
						{
							isFlying = false;
						}

						if (Mathf.Abs(velocity.y) < gravity)
						{
							if (velocity.x > 0)
							{
								velocity.x = Mathf.Max(velocity.x - 15, 0);
							}
							else if (velocity.x < 0)
							{
								velocity.x = Mathf.Min(velocity.x + 15, 0);
							}
						}
						else
						{
							if (velocity.x > 0)
							{
								velocity.x = Mathf.Max(velocity.x - 6, 0);
							}
							else if (velocity.x < 0)
							{
								velocity.x = Mathf.Min(velocity.x + 6, 0);
							}
						}
						
					}
					else if (currentPosition.y > sceneHeightPos + (sceneHeight * higherOrigin) && velocity.y > 0)
					{
						// Bounce on top of container based on touchable area
						currentPosition.y = sceneHeightPos + (sceneHeight * higherOrigin);
						velocity.y *= -1;
					}
				}


			}
			else
			{
				// After landing, velocity.y becomes a phase counter that rises 0.5 per frame,
				// starting from whatever the last bounce left.
				velocity.y += 0.5f; 
				// This bobs the reward 5 units around the floor line. Auto-trigger happens only in
				// this landed state, once rewardLifeTime reaches lifeTime.
				currentPosition.y = Mathf.Cos(velocity.y * 0.1f) * 5.0f + (-sceneHeight * 0.35f) + sceneHeightPos;

				// Auto display
				if( rewardLifeTime >= lifeTime )
					Trigger();
			}

			transform.position = currentPosition;
		}
	}

	public void PauseAutoTrigger(bool set_paused)
	{
		isPaused = set_paused;
	}
	
	float scaleItem;
	
	public void TriggerOnClick()
	{
        StarSFXManager.TriggerSFX(sfxTriggerEvent.OnCurrencyCollect, rewardType);
		Trigger();

		if(StarPlayerInfo.Instance.m_EnergyTime != 0) //Speed up energy when a Doober is clicked
			StarPlayerInfo.Instance.m_EnergyTime -= 5;
	}

	public void Trigger()
	{
		// The flag makes the reward be granted once, whether a tap or the lifetime timer gets
		// there first.
		if (isTriggered)
		{
			return;
		}

		// Disabling the raycaster stops further taps, and the icon child is hidden with zero scale
		// while the tapped particles and the animation play.
		GetComponent<GraphicRaycaster>().enabled = false;
		Animator anim = gameObject.GetComponent<Animator>();
		anim.SetInteger("play", 1);
		
		tappedParticles.Play();
		
		idleParticles.Stop();
		idleParticles.Clear(true);
		idleParticles.gameObject.SetActive(false);
		
		gameObject.transform.GetChild(0).localScale = new Vector2(0,0);

		if (m_TextValue)
		{
			// The text is scaled by scaleItem from its current scale and shows the amount as "+
			// N".
			textDefaultScale = m_TextValue.transform.localScale;
			m_TextValue.transform.localScale = textDefaultScale * scaleItem;
			m_TextValue.text = "+ " + rewardValue;
		}

		// the player's reward, collected in a project, counts for that project's gig
		if (npcIndex < 0 && ProjectManager.Exists() && ProjectManager.Instance.CurrActiveProject != null)
			StarGigsManager.Instance.OnCollectProjectReward(ProjectManager.Instance.CurrActiveProject, rewardType, rewardValue);
		// give rewards to appropriate person
		if (npcIndex < 0)
			StarGameManager.Instance.m_Player.Reward(rewardType, rewardValue);
		else
		{
			// NPC rewards go to the indexed NPC, and the NPC details are saved straight away.
			StarGameManager.Instance.GetComponent< StarNPCManager>().npcList[npcIndex].Reward(rewardType, rewardValue);
			StarGameManager.Instance.GetComponent< StarNPCManager>().SaveDetails();
		}

		isTriggered = true;
	}

	public void MaxQuickTrigger()
	{
		// The object is freed before the isTriggered check, so even an already triggered reward
		// leaves at once. An untriggered one still grants its reward, without tapped particles or
		// text.
		StarGameManager.Instance.GetComponent<StarObjectPool>().FreeObjectFromObjectPool<StarRewardObject>(this, "Doobers");
		gtRewardManager.Instance.RemoveRewardObject(this);

		if (isTriggered)
		{
			return;
		}
		
		GetComponent<GraphicRaycaster>().enabled = false;
		Animator anim = gameObject.GetComponent<Animator>();
		anim.SetInteger("play", 1);
		
		idleParticles.Stop();
		idleParticles.Clear(true);
		idleParticles.gameObject.SetActive(false);
		
		gameObject.transform.GetChild(0).localScale = new Vector2(0,0);
		
		// the player's reward, collected in a project, counts for that project's gig
		if (npcIndex < 0 && ProjectManager.Exists() && ProjectManager.Instance.CurrActiveProject != null)
			StarGigsManager.Instance.OnCollectProjectReward(ProjectManager.Instance.CurrActiveProject, rewardType, rewardValue);
		// give rewards to appropriate person
		if (npcIndex < 0)
			StarGameManager.Instance.m_Player.Reward(rewardType, rewardValue);
		else
		{
			StarGameManager.Instance.GetComponent< StarNPCManager>().npcList[npcIndex].Reward(rewardType, rewardValue);
			StarGameManager.Instance.GetComponent< StarNPCManager>().SaveDetails();
		}
		
		isTriggered = true;
	}

	public void Initialize(int _amount, string _rewardType, int _npcIndex = -1)
	{
		// Every per-use value is reset because pooled objects keep state from their last use.
		// currentPosition starts from the transform, so the caller positions the object before
		// this call.
		rewardType = _rewardType;
		rewardValue = _amount;
		npcIndex = _npcIndex;
		
		currentPosition = transform.position;
		
		isFlying = true;
		isTriggered = false;
		isPaused = false;
		
		rewardDeathTime = 0.0f;
		rewardLifeTime = 0.0f;

		currentDimensions = Vector2.zero;
		velocity = Vector2.zero;
		
		GetComponent<GraphicRaycaster>().enabled = true;
		Animator anim = gameObject.GetComponent<Animator>();
		anim.SetInteger("play", 0);
		
		idleParticles.gameObject.SetActive(true);
		idleParticles.Play();
		
		if( gameObject.name.Contains("RelationshipReward") )
		{
			// RelationshipReward objects take the romance or social sprite from the contact type,
			// and ProjectReward objects take it from the active project's genre. The name is
			// written into RewardIcons[0], so it persists for later reuses of this object.
			var contact = StarGameManager.Instance.GetComponent<StarContactManager>().FindContact(npcIndex);
			if( contact != null )
			{
				if( contact.type == StarContactManager.ContactDefinition.ContactType.Professional )
				{
					RewardIcons[0].spriteName = "dSocialS";
				}
				else if( contact.type == StarContactManager.ContactDefinition.ContactType.Romantic )
				{
					RewardIcons[0].spriteName = "dRomanceS";
				}
			}
		}

		if (gameObject.name.Contains ("ProjectReward"))
		{
		gtUnity.GameSystems.ProjectInstance project = ProjectManager.Instance.CurrActiveProject;

			// With no active project Initialize stops here, leaving velocity at zero and the icon,
			// scale and size unset.
			if (project == null)
				return;
			
			if (project.projectDef.genre == "date")
			{
				RewardIcons[0].spriteName = "dRomanceS";
			}
			else if (project.projectDef.genre == "hangout")
			{
				RewardIcons[0].spriteName = "dSocialS";
			}
		}

		// Set the Times Item Icon based on the amount you give it
		string iconSpriteName = string.Empty;
		for (int i = 0; i < RewardIcons.Length; ++i)
		{
			// The last entry whose threshold the amount strictly exceeds wins. With thresholds 0,
			// 10 and 50, an amount of 10 picks entry 0, while an amount of 0 picks none and leaves
			// an empty sprite name.
			if (_amount > RewardIcons[i].minAmountThreshold)
			{
				iconSpriteName = RewardIcons[i].spriteName;
			}
		}

		gameObject.transform.GetChild(0).localScale = new Vector2(1,1);
		gameObject.transform.GetChild(0).GetComponent<StarUIImage>().SwapSprite( iconSpriteName );
		gameObject.transform.GetChild(0).GetComponent<Image>().SetNativeSize();

		// scaleItem follows the scene background's x scale. It sizes the object, its text on
		// trigger and its launch speed, and on 2x devices it scales gravity from defaultGravity.
		scaleItem = SceneCamera.Instance.UnitySceneBackground.transform.localScale.x;
		GetComponent<Canvas>().sortingOrder = 0;

		if(gtHelpers.GetIs2xDevice()){
			gravity = defaultGravity * scaleItem;
		}

		// Scale the size of the doober based on camera aspect ratio (bigger screen = bigger doobers)
		transform.localScale = defaultScale * scaleItem;

		// Set velocity and location of item
		velocity.x = gtHelpers.Random_NextInt (-1 * (int)maxLaunchSpeed.x, (int)maxLaunchSpeed.x);
		// With the default maxLaunchSpeed of 60, the horizontal speed is drawn between -60 and 60
		// and the vertical one between 30 and 60, before scaling.
		velocity.y = gtHelpers.Random_NextInt ((int)maxLaunchSpeed.y / 2, (int)maxLaunchSpeed.y);

		velocity *= scaleItem;

		// The size is measured after the scale change, so the wall checks use the scaled width.
		currentDimensions = this.GetComponent<RectTransform>().sizeDelta * gameObject.transform.lossyScale.x;

		m_TextValue.color = particleColor;
	}
}
