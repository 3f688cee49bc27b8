using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The banner across the top of an event popup (one-time sale, brand promotion): the picture of the
/// "wevent" bundle that the event's bannerInfo names. An event without one hides the banner.
/// </summary>
public class StarEventTopImage : MonoBehaviour
{
	public Image TopImage;

	public void SetupDialogMembers(string bannerInfo)
	{
		if (TopImage == null)
		{
			return;
		}

		if (string.IsNullOrEmpty(bannerInfo))
		{
			TopImage.gameObject.SetActive(false);
			return;
		}

		StarSpriteBundleLoader imageLoader = TopImage.GetComponent<StarSpriteBundleLoader>();
		if (imageLoader == null)
		{
			imageLoader = TopImage.gameObject.AddComponent<StarSpriteBundleLoader>();
		}
		TopImage.gameObject.SetActive(true);
		imageLoader.SetImage("wevent", bannerInfo, "Assets/Exported/wevent/source/" + bannerInfo + ".png");
	}
}
