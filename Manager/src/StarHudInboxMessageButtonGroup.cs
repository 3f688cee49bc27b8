/*
 * Labels each button in the list with the message's localized text for that button's index, using
 * a Text found on the button or its children.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class StarHudInboxMessageButtonGroup : MonoBehaviour
{
    public List<Button> buttons = new List<Button>();

    public void SetButtonText(InboxMessage inboxMessage)
    {
        for (int i = 0; i < buttons.Count; ++i)
        {
            Button button = buttons[i];
            Text text = button.GetComponentInChildren<Text>();
            Safe.SetText(text, inboxMessage.LocalizedButtonText(i));
        }
    }
}
