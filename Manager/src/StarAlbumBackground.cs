/*
 * Controls the album background image, which the player can drag with one finger and resize by
 * pinching with two while movement is on. The static movable flag and bgTransform are shared by
 * all instances: selecting the background turns movement on and loads its menu, and bgSiblingOrder
 * reports the background's sibling index. Every move or resize ends in KeepInBounds, which clamps
 * the height between the album height and four times that, then realigns edges against the album.
 * SetBackgroundImage records the choice in the variable table and loads the sprite, setting the
 * aspect ratio once it arrives.
 */
using UnityEngine;
using gtUnity;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
[RequireComponent(typeof(AspectRatioFitter))]
public class StarAlbumBackground : StarAlbumDecoration
{
	private static bool movable;
	
	public RectTransform albumRect;
	private RectTransform myRect;
	private RectTransform inputRect;
	
	/// <summary>
	/// Upper height limit as a multiple of the album height.
	/// </summary>
	public static readonly float maxScaleFactor = 4.0f;
	private float firstTouchDistance;
	private float firstTouchRectHeight;
	private bool wasFirstSingleTouchInsideAlbum;
	/// <summary>
	/// These first-touch flags reset whenever the finger count changes, so each new gesture
	/// captures fresh start values.
	/// </summary>
	private bool isFirstMultiTouch = true;
	private bool isFirstSingleTouch = true;

	private string bgAssetName;

	private bool justImported = false;
	private float importPosX = 0.0f;
	private float importPosY = 0.0f;

	public virtual string selectedMenuKey()
	{
		return "add_design";
	}

	public static bool isMovable
	{
		get
		{
			return movable;
		}
	}

	private static Transform bgTransform;
	// return the sibling order of the background
	public static int bgSiblingOrder
	{
		get
		{
			if(bgTransform == null)
			{
				// Reports 0 until some background has run Start.
				return 0;
			}
			else
			{
				return bgTransform.GetSiblingIndex();
			}
		}
	}

	protected override void Awake()
	{
		base.Awake();
		myRect = GetComponent<RectTransform>();
	}
	
	protected override void Start()
	{
		if(albumRect == null)
		{
			if(transform.parent != null)
			{
				albumRect = transform.parent.GetComponent<RectTransform>();
			}
		}
		
		if(inputRect == null)
		{
			if(StarAlbumRenderer.Exists())
			{
				if(StarAlbumRenderer.Instance.mainDisplayImage != null)
				{
					inputRect = StarAlbumRenderer.Instance.mainDisplayImage.GetComponent<RectTransform>();
				}
			}
		}

		// Static, so the last background to start is the one bgSiblingOrder reports.
		bgTransform = myRect.transform;
	}

	private string printRectInfo(RectTransform inputRect)
	{
		Rect rect = inputRect.rect;
		Vector3[] corners = new Vector3[4];
		inputRect.GetWorldCorners(corners);
		string info = string.Empty;
		for (int i = 0; i < 4; i++)
		{
			info += RectTransformUtility.WorldToScreenPoint(null, corners[i]).ToString() + "  |";
		}
		return info;
	}
	
	private bool ScreenPointInRect(Vector2 screenPt, RectTransform inRect)
	{
		Rect rect = inRect.rect;
		Vector3[] corners = new Vector3[4];
		inRect.GetWorldCorners(corners);
		
		Vector3 leftBot, rightTop;
		leftBot = (Vector3)RectTransformUtility.WorldToScreenPoint(null, corners[0]);
		rightTop = (Vector3)RectTransformUtility.WorldToScreenPoint(null, corners[2]);
		
		// Corners 0 and 2 are the bottom-left and top-right, and the null camera maps them for an
		// overlay canvas; the strict comparisons count a touch exactly on an edge as outside.
		return (screenPt.x < rightTop.x && screenPt.x > leftBot.x && screenPt.y < rightTop.y && screenPt.y > leftBot.y);
	}
	
	void Update()
	{
		if(movable)
		{
			if(Input.touchCount == 1)
			{
				// A touch outside the album leaves isFirstSingleTouch true, so the test repeats
				// each frame until the touch lands inside; after that the drag follows it until
				// the finger count leaves one.
				if(isFirstSingleTouch && inputRect != null)
				{
					wasFirstSingleTouchInsideAlbum = ScreenPointInRect(Input.GetTouch(0).position, inputRect);
					if(wasFirstSingleTouchInsideAlbum)
					{
						isFirstSingleTouch = false;
					}
				}
				if(wasFirstSingleTouchInsideAlbum)
				{
					if(Input.touchCount > 0)
					{
						Vector2 deltaPos = Input.GetTouch(0).deltaPosition;
						// The touch delta in screen pixels is added directly to the anchored
						// position.
						myRect.anchoredPosition += deltaPos;
					}
					KeepInBounds();
				}
			}
			else
			{
				isFirstSingleTouch = true;
			}

			if(Input.touchCount == 2)
			{
				Touch touchOne = Input.GetTouch(0);
				Touch touchTwo = Input.GetTouch(1);
				float currTouchDistance = Vector2.Distance(touchOne.position, touchTwo.position);
				
				if(isFirstMultiTouch)
				{
					firstTouchDistance = currTouchDistance;
					firstTouchRectHeight = myRect.sizeDelta.y;
					isFirstMultiTouch = false;
				}
				else
				{
					// Example: fingers that start 200 apart and are now 300 apart give 1.5, so a
					// 1000-high image is set to 1500 before clamping; only the height is set
					// directly.
					float scaleFactor = currTouchDistance/firstTouchDistance;

					myRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, scaleFactor * firstTouchRectHeight);
					KeepInBounds();
				}
			}
			else
			{
				isFirstMultiTouch = true;
			}
		}
	}

	public void LateUpdate()
	{
		if(justImported)
		{
			justImported = false; 
		}
	}
	
	public override void OnSelect()
	{
		// Selected in the editor, the background follows a drag and a pinch.
		EnableMovement();
		if(StarAlbumMenuController.Exists())
		{
			StarAlbumMenuController.Instance.LoadMenu(selectedMenuKey(), selectedMenuSetupString);
		}
	}
	public override void OnDeselect(){}

	public PlayerSave.AlbumBackground ProtoExport()
	{
		// Position is saved from localPosition, and ProtoImport writes it back to localPosition,
		// so the two stay consistent.
		return new PlayerSave.AlbumBackground(){ backgroundName = bgAssetName
											   , anchoredPositionX = myRect.localPosition.x, anchoredPositionY = myRect.localPosition.y
											   , sizeDeltaX = myRect.sizeDelta.x, sizeDeltaY = myRect.sizeDelta.y };
	}

	public void ProtoImport(PlayerSave.AlbumBackground bgSaveData)
	{
		bgAssetName = bgSaveData.backgroundName;

		if(myRect == null)
		{
			myRect = GetComponent<RectTransform>();
		}

		// false keeps the saved size and position, which are applied right after, instead of
		// resetting to album height at the centre.
		SetBackgroundImage(bgAssetName, false);
		
		myRect.sizeDelta = new Vector2(bgSaveData.sizeDeltaX, bgSaveData.sizeDeltaY);
		myRect.localPosition = new Vector3(bgSaveData.anchoredPositionX, bgSaveData.anchoredPositionY, 0.0f);

		importPosX = bgSaveData.anchoredPositionX;
		importPosY = bgSaveData.anchoredPositionY;
		justImported = true;
	}

	public static string debug_toggleMovableBG(int thing, string[] otherThings)
	{
		// Console-style toggle; its arguments are ignored.
		movable = !movable;
		return (movable)? "bg movable" : "bg fixed" ;
	}

	public static void EnableMovement()
	{
		movable = true;
		// Multi-touch must be on for the two-finger pinch in Update to see a second touch.
		Input.multiTouchEnabled = true;
	}
	
	public static void DisableMovement()
	{
		movable = false;
	}

	private void moveOutOfParentBounds(RectTransform containerRect)
	{
		Rect containerBounds = containerRect.rect;
		Vector2 containerArea = new Vector2(containerBounds.width, containerBounds.height);
		Vector2 minOffset = myRect.offsetMin;
		Vector2 maxOffset = myRect.offsetMax;
		Vector2 halfContainerArea = containerArea * 0.5f;
		Vector2 halfBgArea = myRect.sizeDelta * 0.5f;

		// Example: an album 800 wide has a half-width of 400; if offsetMax.x is below 400, a
		// 1200-wide background moves to x = 400 − 600 = −200.
		if(maxOffset.x < halfContainerArea.x)
		{
			myRect.anchoredPosition = new Vector2(halfContainerArea.x - halfBgArea.x, myRect.anchoredPosition.y);
		}
		else if(Mathf.Abs(minOffset.x) < halfContainerArea.x)
		{
			myRect.anchoredPosition = new Vector2(halfBgArea.x - halfContainerArea.x, myRect.anchoredPosition.y);
		}
		
		if(maxOffset.y < halfContainerArea.y)
		{
			myRect.anchoredPosition = new Vector2(myRect.anchoredPosition.x, halfContainerArea.y - halfBgArea.y);
		}
		else if(Mathf.Abs(minOffset.y) < halfContainerArea.y)
		{
			myRect.anchoredPosition = new Vector2(myRect.anchoredPosition.x, halfBgArea.y - halfContainerArea.y);
		}
	}
	
	private void KeepInBounds()
	{
		// Example: an album 600 high keeps the background between 600 and 2400 high.
		float minHeight = albumRect.rect.height;
		if(myRect.sizeDelta.y < minHeight)
		{
			myRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, minHeight);
		}
		else if(myRect.sizeDelta.y > minHeight * maxScaleFactor)
		{
			myRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, minHeight * maxScaleFactor);
		}

		moveOutOfParentBounds(albumRect);
	}
	
	public void SetBackgroundImage(string imageName, bool shouldFillHeight)
	{
		gtVariableTable.SetValue("current_album_background", gtHelpers.Hash(imageName));

		bgAssetName = imageName;
		
		if(shouldFillHeight == true)
		{
			// true resets the image to exactly the album height, centred.
			myRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, albumRect.rect.height);
			myRect.localPosition = Vector3.zero;
		}

		StarSpriteBundleLoader spriteLoader = GetComponent<StarSpriteBundleLoader>();
		if(spriteLoader == null)
		{
			spriteLoader = gameObject.AddComponent<StarSpriteBundleLoader>();
		}
		// The image name is both bundle and asset name, and EnforceBGAspectRatio runs as the load
		// callback so the ratio matches the new sprite.
		spriteLoader.SetImage(imageName, imageName, null, EnforceBGAspectRatio, true);
		
		Resources.UnloadUnusedAssets();
	}

	private void EnforceBGAspectRatio()
	{
		AspectRatioFitter fitter = GetComponent<AspectRatioFitter>();
		Image selfImage = GetComponent<Image>();
		
		Sprite sprite = selfImage.sprite;
		
		if(fitter != null && sprite != null)
		{
			Rect pixelRect = sprite.rect;
			// Example: a 2048×1024 sprite sets the ratio to 2.0.
			fitter.aspectRatio = pixelRect.width / pixelRect.height;
		}
	}
}
