/*
 * Fills one reward panel of the sale popup from a RewardItem. The boy or girl reward key is chosen
 * by the player's gender; currency_ keys show a formatted amount, and other keys are looked up as
 * clothing for a thumbnail and an icon flag. The menu sets WhichReward and StarEventMenu before
 * calling SetupDialogMembers.
 */
using System;
using gtUnity;
using UnityEngine;
using UnityEngine.UI;

public class StarOneTimeSaleMenuReward : MonoBehaviour
{
    public Image ItemImage;
    public GameObject PrimaryCashRewardContainer;
    public Text PrimaryCashRewardText;
    public GameObject BritneyIcon;

    private bool buttonHasBeenClicked;

    public int WhichReward
    {
        get; set;
    }

    public StarOneTimeSaleMenu StarEventMenu
    {
        get; set;
    }

    /// <summary>
    /// A currency_ key uses itself as the image name and shows rewardCurrency cast to int. For
    /// other keys the schema's thumbnail is used, and a missing schema or empty key clears the
    /// sprite. Thumbnails load from bundle name plus "_icon". The extra icon shows only for
    /// clothing whose top_left_icon is 0.
    /// </summary>
    public void SetupDialogMembers(StarOneTimeSaleManager.Event.RewardItem rewardItem)
    {
        string imageName = null;
        bool isCash = false;
        ClothingSchema schema = null;

        var rewardKey = (StarPlayerInfo.Instance.m_isBoy) ? rewardItem.rewardBoy : rewardItem.rewardGirl;
        if(!string.IsNullOrEmpty(rewardKey))
        {
            if(rewardKey.StartsWith("currency_"))
            {
                imageName = rewardKey;
                isCash = true;
            }
            else
            {
                schema = StarPlayerInfo.GetClothingInfo(rewardKey);
                imageName = (schema != null) ? schema.thumbnail : null;
            }
        }

        if(ItemImage != null)
        {
            if(!string.IsNullOrEmpty(imageName))
            {
                var spriteBundle = ItemImage.gameObject.GetComponent<StarSpriteBundleLoader>();
                if(spriteBundle == null)
                    spriteBundle = ItemImage.gameObject.AddComponent<StarSpriteBundleLoader>();
                var assetPath = "Assets/Resources/Images/StoreThumbnails/sprites/" + imageName + ".png";
                spriteBundle.SetImage(imageName + "_icon", imageName, assetPath);
            }
            else
            {
                ItemImage.sprite = null;
            }
        }

        if (PrimaryCashRewardContainer != null)
        {
            if (isCash)
            {
                PrimaryCashRewardContainer.SetActive(true);
                PrimaryCashRewardText.text = StarUtilities.FormatNumber((int)rewardItem.rewardCurrency);
            }
            else
            {
                PrimaryCashRewardContainer.SetActive(false);
            }
        }

        Safe.SetActive(BritneyIcon, (schema != null) && (schema.top_left_icon == 0));
    }
}
