/*
 * Drives a small cost or bonus badge: one icon object per cost type plus a shared amount text.
 * SetCost and SetBonusPercent turn on the icon matching a type string and write the amount. With
 * clearPrev they first hide everything through ClearCost, which also calls ClearBonus. Each method
 * calls amountText.Start() before using it, so these can run before Unity starts that component.
 */
using gtUnity;
using gtUnity.UI;
using UnityEngine;
using UnityEngine.UI;

public class StarOptionIconContainer : MonoBehaviour
{
    public gtUIText amountText;
    public GameObject energy;
    public GameObject cash;
    public GameObject prem;
    public GameObject heart;
    public GameObject network;
    public GameObject clock;
    public GameObject bonus_heart;
    public GameObject bonus_network;

    public void Start()
    {
        if(amountText != null)
            amountText.Start();
    }

    void Update()
    {
    }

    public void ClearBonus()
    {
        Safe.SetActive(bonus_heart, false);
        Safe.SetActive(bonus_network, false);
        if(amountText != null)
        {
            amountText.Start();
            amountText.SetText(string.Empty);
        }
    }

    /// <summary>
    /// This hides every cost icon and blanks the amount, then hides the bonus icons as well.
    /// </summary>
    public void ClearCost()
    {
        Safe.SetActive(energy, false);
        Safe.SetActive(cash, false);
        Safe.SetActive(prem, false);
        Safe.SetActive(heart, false);
        Safe.SetActive(network, false);
        Safe.SetActive(clock, false);
        if(amountText != null)
        {
            amountText.Start();
            amountText.SetText(string.Empty);
        }

        ClearBonus();
    }

    /// <summary>
    /// Unknown type strings turn on no icon but still set the amount. A positive cost is shown
    /// formatted, and zero or less shows blank. The time type then overrides the text with raw
    /// hours, so 3 gives "3h" and even 0 gives "0h". Without clearPrev, icons from earlier calls
    /// stay on.
    /// </summary>
    public void SetCost(string type, int cost, bool clearPrev = false)
    {
        if(amountText != null)
            amountText.Start();
        if(clearPrev)
            ClearCost();
        if(amountText != null)
            amountText.text.color = Color.white;

        if(type == "energy")
        {
            if(energy != null)
                energy.SetActive(true);
        }
        else if(type == "cash")
        {
            if(cash != null)
                cash.SetActive(true);
        }
        else if(type == "prem" || type == "tut_prem" || type == "charm_prem")
        {
            if(prem != null)
                prem.SetActive(true);
        }
        else if(type == "romance")
        {
            if(heart != null)
                heart.SetActive(true);
        }
        else if(type == "social")
        {
            if(network != null)
                network.SetActive(true);
        }
        else if(type == "time")
        {
            if(clock != null)
                clock.SetActive(true);
        }

        if(amountText != null)
        {
            // Make sure .SetText gets a non-numeric value so we don't get commas
            var displayedValue = StarUtilities.FormatNumber(cost);
            if (cost > 0)
                amountText.SetText(displayedValue);
            else
                amountText.SetText(string.Empty);
            if(type == "time")
            {
                amountText.SetText(cost.ToString() + "h");
            }
            amountText.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// The text goes through the Text component on amountText's object: 15 gives "+15%", and zero
    /// or less gives blank. Only romance_bonus and social_bonus turn on an icon. clearPrev clears
    /// cost and bonus icons alike.
    /// </summary>
    public void SetBonusPercent(string type, int bonus, bool clearPrev = false)
    {
        if(amountText != null)
            amountText.Start();
        if(clearPrev)
            ClearCost();
        if(amountText != null)
            amountText.text.color = Color.white;

        if(type == "romance_bonus")
        {
            Safe.SetActive(bonus_heart, true);
        }
        else if(type == "social_bonus")
        {
            Safe.SetActive(bonus_network, true);
        }

        if(amountText != null)
        {
            // Make sure .SetText gets a non-numeric value so we don't get commas
            var displayedValue = "+" + bonus.ToString() + "%";
            if(bonus > 0)
                Safe.SetText(amountText.GetComponent<Text>(), displayedValue);
            else
                Safe.SetText(amountText.GetComponent<Text>(), string.Empty);
            Safe.SetActive(amountText.gameObject, true);
        }
    }
}
