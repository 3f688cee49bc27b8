/*
 * Prompts the player to scroll toward an off-screen target by sweeping a hand image between two
 * local positions. Each frame, Update reads the target's current position and asks
 * SceneCamera.screenSide which side it is on. A result of 0 hides the hand and stops the
 * animation, a negative one sweeps leftPos→rightPos, and a positive one sweeps rightPos→leftPos.
 * The isAnimating flag keeps one sweep coroutine running until the target comes back on screen.
 * Deactivate, or disabling the object, stops everything.
 */
using UnityEngine;
using gtUnity.Objects;
using gtUnity.UI;
using AppProtos;
using UnityEngine.UI;
using System.Collections;

public class StarFTUEScrollHand : MonoBehaviour {
  public GameObject scrollHand;
  private GameObject scrollTargetObj;
  private Vector3 scrollTarget;
  public Vector2 leftPos;
  public Vector2 rightPos;

  private bool targetingObject = false;
  /// <summary>
  /// While true, a change of side between negative and positive does not restart the sweep in the
  /// new direction.
  /// </summary>
  private bool isAnimating = false;

  void Awake() {
    targetingObject = false;
    // Reuses the disable path so the hand starts hidden and idle.
    OnDisable();
  }

	// Use this for initialization
	void Start () {
  
  }

  /// <summary>
  /// Only shows the hand; movement depends on SetTarget and Update.
  /// </summary>
  public void Activate() {
    scrollHand.SetActive(true);
  }

  public void Deactivate() {
    OnDisable();
    targetingObject = false;
    scrollTargetObj = null;
  }

  void OnDisable() {
    StopAllCoroutines();
    isAnimating = false;
    if (scrollHand != null) {
      scrollHand.SetActive(false);
    }
  }

  public void SetTarget( GameObject targetObj ) {
    scrollTargetObj = targetObj;
    scrollTarget = targetObj.transform.position;
    targetingObject = true;
  }
	
	void Update () {
    if (scrollHand == null) {
      return;
    }
    if (!targetingObject || scrollTargetObj == null) {
      return;
    }

    scrollTarget = scrollTargetObj.transform.position;
    int targetSide = gtUnity.Objects.SceneCamera.screenSide(scrollTarget);

    if (targetSide == 0) {
      StopAllCoroutines();
      scrollHand.SetActive(false);
      isAnimating = false;
    }
    else if (targetSide < 0 && !isAnimating) {

      isAnimating = true;
      scrollHand.SetActive(true);
      StartCoroutine(AnimateScrollHand(scrollHand, leftPos, rightPos));
    }
    else if (targetSide > 0 && !isAnimating) {
      isAnimating = true;
      // The hand is not activated here because the coroutine activates it on its first loop.
      StartCoroutine(AnimateScrollHand(scrollHand, rightPos, leftPos));
    }
	}

  IEnumerator AnimateScrollHand( GameObject handObj, Vector3 startPos, Vector3 endPos) {
    Image handImg = handObj.GetComponent<Image>();
    Color handStartColor = handImg.color;
    // Alpha is forced to 1 so each loop starts fully visible after the previous fade.
    handStartColor.a = 1.0f;

    while (true) {
      handObj.transform.localPosition = startPos;
      handImg.color = handStartColor;
      handObj.SetActive(true);

      float t = 0f;
      while (t < 1f) {
        handObj.transform.localPosition = Vector3.Lerp( startPos, endPos, t );
        yield return 0;
        // Adding 0.025 after the yield gives about 40 frames per sweep, the first drawn at
        // startPos.
        t += 0.025f;
      }
      handObj.transform.localPosition = endPos;

      // Waits for the fade, about 10 frames at 0.1 per frame, before hiding the hand.
      yield return StartCoroutine( FadeGraphicOut( handImg ) );

      handObj.SetActive(false);
      handObj.transform.localPosition = startPos;
      // Hidden for one frame before the next sweep begins.
      yield return 0;
    }
  }

  IEnumerator FadeGraphicOut( Image handImage ) {
    Color startColor = handImage.color;
    startColor.a = 1f;

    Color endColor = startColor;
    endColor.a = 0f;

    float t = 0f;
    while (t < 1f) {
      // Only the alpha changes, because both colours keep the image's RGB.
      handImage.color = Color.Lerp(startColor, endColor, t);
      yield return 0;
      t += 0.1f;
    }

    handImage.color = endColor;
  }
}
