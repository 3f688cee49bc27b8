/*
 * Highlights a UI target during the tutorial. An overlay with a cover image and event trigger is
 * sized to the target plus padding, and an arrow bounces beside it. The public PointAtObject
 * overloads turn a direction string into a rotation, start pointing and then set the fade.
 * OnTargetClicked stops pointing, replays pointer enter, pointer down and OnClick on the target,
 * and notifies StarGameManager. FixedUpdate and OnGUI keep the overlay on the target's centre.
 * Awake caches components and calls StopPointing, so the overlay starts hidden.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using gtUnity.Objects;
using UnityEngine.EventSystems;

public class StarFTUEPointer : MonoBehaviour {
  public GameObject arrowObj;
  public StarFTUEFadeBlocker fadeBlocker;
  private bool is_pointing = false;

  /// <summary>
  /// The arrow's base offset; getLocalBouncePos reverses and rotates it to get the bounce vector.
  /// </summary>
  public static Vector3 defaultArrowDir = new Vector3(0, 30, 0);
  /// <summary>
  /// Added to both width and height, so a 100x40 target gets a 115x55 cover.
  /// </summary>
  private static readonly float padSize = 15f;

  public bool isPointing { get { return is_pointing; } }

  /// <summary>
  /// The cover image alpha used when blocking is requested.
  /// </summary>
  private float fadeAlpha = 0.5f;
  /// <summary>
  /// Member order matters, since getAbsoluteRotation_deg multiplies the value by 90: UP 0°, LEFT
  /// 90°, DOWN 180°, RIGHT 270°.
  /// </summary>
  public enum ePointerDirection {
    POINT_UP,
    POINT_LEFT,
    POINT_DOWN,
    POINT_RIGHT,
  }

  private float getAbsoluteRotation_deg( ePointerDirection direction ) {
    int rotationVal = (int)direction;
    float rotation_deg = rotationVal * 90;
    return rotation_deg;
  }

  private Vector3 getLocalBouncePos( ePointerDirection direction ) {
    Vector3 defaultBounceDir = defaultArrowDir;

    // Reverse the default direction for pointing down
    defaultBounceDir *= -1f;

    // Rotate the bounce direction based on the direction in which we're pointing
    float rotation_deg = getAbsoluteRotation_deg(direction);
    // Example: (0,30,0) reversed is (0,-30,0); for POINT_DOWN, a 180° rotation gives (0,30,0), and
    // for POINT_LEFT, 90° gives (30,0,0). The bounce always moves opposite to where the arrow
    // points.
    Vector3 bouncePos = Quaternion.Euler(0, 0, rotation_deg) * defaultBounceDir;
    return bouncePos;
  }

  private Image arrowImg;
  private Image buttonCoverImg;
  private EventTrigger buttonCoverTrigger;
  private GameObject targetObj;
  private RectTransform targetRect;

  void Awake()
  {
    arrowImg = arrowObj.GetComponent<Image>();
    buttonCoverImg = GetComponent<Image>();
    buttonCoverTrigger = GetComponent<EventTrigger>();
    // StopPointing uses the three cached components and fadeBlocker, so all must exist when Awake
    // runs.
    StopPointing();
  }

  // Use this for initialization
  void Start () {
  
  }

  // Update is called once per frame
  void Update () {
  
  }

  void FixedUpdate() {
    if (targetRect != null) {
      // Recomputing the world-space centre every step keeps the overlay on a target that moves or
      // resizes.
      transform.position = targetRect.TransformPoint(targetRect.rect.center);
    }
  }

  void OnGUI() {
    if (targetRect != null) {
      transform.position = targetRect.TransformPoint(targetRect.rect.center);
    }
  }

  public void OnTargetClicked() {
    // The overlay is turned off before the click is replayed on the target.
    StopPointing();
    if (targetObj != null) {
      PointerEventData eData = new PointerEventData(EventSystem.current);
      ExecuteEvents.Execute(targetObj, eData, ExecuteEvents.pointerEnterHandler);
      ExecuteEvents.Execute(targetObj, eData, ExecuteEvents.pointerDownHandler);
      // RequireReceiver makes Unity log an error if nothing on the target handles OnClick.
      targetObj.SendMessage("OnClick", SendMessageOptions.RequireReceiver);
    }
    // Sent even when targetObj is null.
    StarGameManager.Instance.SendMessage("OnPointToComplete");
  }

  public bool isReady {
    get {
      return arrowImg != null && buttonCoverImg != null && buttonCoverTrigger != null;
    }
  }

  public void StopPointing() {
    is_pointing = false;
    StopAllCoroutines();
    arrowImg.enabled = false;
    buttonCoverImg.enabled = false;
    buttonCoverTrigger.enabled = false;
    // targetObj and targetRect are not cleared, so FixedUpdate keeps moving the hidden overlay to
    // the last target.
    fadeBlocker.HideBlocker();
  }

  private void sizeBlockerToFitTarget(RectTransform targetRect) {
    float targetWidth = targetRect.rect.width;
    float targetHeight = targetRect.rect.height;

    RectTransform ownTransform = GetComponent<RectTransform>();
    ownTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, targetWidth + padSize);
    ownTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, targetHeight + padSize);
  }

  private void StartPointing() {
    arrowImg.enabled = true;
    buttonCoverImg.enabled = true;
    buttonCoverTrigger.enabled = true;
    is_pointing = true;
  }


	private void PointAtObject( GameObject targetObject, ePointerDirection dir = ePointerDirection.POINT_DOWN ) {
    // Ends any earlier bounce so only one BounceArrow coroutine runs.
    StopAllCoroutines();

    arrowObj.transform.rotation = Quaternion.Euler(0, 0, getAbsoluteRotation_deg(dir));

    targetObj = targetObject;
    StartPointing();

    Vector3 finalPos = targetObj.transform.position;
    // A target without a RectTransform leaves targetRect null, so the overlay keeps its old size
    // and stops following.
    targetRect = targetObj.GetComponent<RectTransform>();
    if (targetRect != null) {
      sizeBlockerToFitTarget(targetRect);
    }


    // Set the position so even turned off renderers are pointing to the correct location
    transform.position = finalPos;

    // Begin bouncing the pointer arrow
    StartCoroutine(BounceArrow(dir));
  }

  // Just like the normal PointAtObject, but takes both an OnClick target and a RectTransform to point and size the fade blocker
  private void PointAtObject( GameObject onClickTarget, GameObject rectTarget, ePointerDirection dir = ePointerDirection.POINT_DOWN ) {
    // The arrow and cover sit on rectTarget, while OnTargetClicked forwards clicks to
    // onClickTarget.
    StopAllCoroutines();

    arrowObj.transform.rotation = Quaternion.Euler(0, 0, getAbsoluteRotation_deg(dir));

    targetObj = onClickTarget;
    StartPointing();

    Vector3 finalPos = rectTarget.transform.position;
    targetRect = rectTarget.GetComponent<RectTransform>();
    if (targetRect != null) {
      sizeBlockerToFitTarget(targetRect);
    }

    // Set the position so even turned off renderers are pointing to the correct location
    transform.position = finalPos;

    // Begin bouncing the pointer arrow
    StartCoroutine(BounceArrow(dir));
  }

  private void SetupFadeBlocker( bool isBlocking ) {
    Image fadeImg = GetComponent<Image>();
    Color fadeColor = fadeImg.color;
    if ( isBlocking ) {
      fadeColor.a = fadeAlpha;
      fadeImg.color = fadeColor;
      fadeBlocker.SetupBlocker();
    } else {
      // The cover image stays enabled with alpha 0, so it stays in place over the target but is
      // not visible.
      fadeColor.a = 0f;
      fadeImg.color = fadeColor;
      fadeBlocker.HideBlocker();
    }    
  }
  
  public void PointAtObject(GameObject onClickTarget, GameObject rectTarget, string dirStr, bool isBlocking ) {
    PointAtObject(onClickTarget, rectTarget, dirStringToEnum(dirStr));
    // Runs after pointing because StartPointing re-enables the cover image whose colour is set
    // here.
    SetupFadeBlocker(isBlocking);
  }

  public void PointAtObject(GameObject targetObject, string dir, bool isBlocking ) {
    PointAtObject(targetObject, dirStringToEnum(dir));
    SetupFadeBlocker(isBlocking);
  }

  private ePointerDirection dirStringToEnum( string dir ) {
    ePointerDirection pointDir = ePointerDirection.POINT_DOWN;
    // Null, empty and "down" (any case) give POINT_DOWN, and unmatched strings keep that default;
    // "Left" gives POINT_LEFT.
    if ( dir == null || dir.Length == 0 || string.Compare(dir, "down", true) == 0 ) {
      pointDir = ePointerDirection.POINT_DOWN;
    } else if( string.Compare(dir, "left", true ) == 0 ) {
      pointDir = ePointerDirection.POINT_LEFT;
    } else if( string.Compare(dir, "right", true ) == 0 ) {
      pointDir = ePointerDirection.POINT_RIGHT;
    } else if( string.Compare(dir, "up", true ) == 0 ) {
      pointDir = ePointerDirection.POINT_UP;
    }
    return pointDir;
  }

  public IEnumerator BounceArrow( ePointerDirection dir ) {
    Vector3 startPos = Vector3.zero;
    Vector3 bouncePos = getLocalBouncePos(dir);
    // Each yield waits one frame, so a step of 0.02 takes about 50 frames out and about 50 back.
    float step = 0.02f;
    float t = 0f;
    while (true) {
      for (t = 0f; t < 1.0f; t += step) {
        arrowObj.transform.localPosition = Vector3.Lerp(startPos, bouncePos, t);
        yield return 0;
      }

      // Stops just above t = 0, and the next outward loop restarts exactly at startPos.
      for (t = 1.0f; t > 0; t -= step) {
        arrowObj.transform.localPosition = Vector3.Lerp(startPos, bouncePos, t);
        yield return 0;
      }
    }
  }
}
