/*
 * Mirrors the widget's proxy rect horizontally by negating its x scale, so a second click restores
 * the original.
 */
using UnityEngine;

public class DecorationFlipper : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void OnClick()
	{
		if(StarWidgetController.Exists()) {
			// Uses the first proxy found under the widget controller.
			StarRectTransformProxy proxyRectTransform = StarWidgetController.Instance.GetComponentInChildren<StarRectTransformProxy>();
			proxyRectTransform.transform.localScale = new Vector3(proxyRectTransform.transform.localScale.x * -1, proxyRectTransform.transform.localScale.y, proxyRectTransform.transform.localScale.z);
		}
	}
}
