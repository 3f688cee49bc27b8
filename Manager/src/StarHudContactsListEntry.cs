/*
 * Base class for one row in the contacts list. It toggles the selected and unselected backgrounds,
 * fills the text fields, and draws a relationship meter whose fill, colours, icon and level label
 * come from the contact's type and from level thresholds read from variable-table lists. A click
 * that is not a drag is raised again as a gtTouchEvent click from the row's game object. Each
 * Update, when the row is bound to a contact list slot, it asks StarContactManager how long that
 * contact stays unavailable and shows the unavailable image to match; the Facebook row overrides
 * Update and calls this base version first.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

using gtUnity;
using gtUnity.UI;

public class StarHudContactsListEntry : gtUIObject, IPointerClickHandler
{
    public Image selectedBackground;
    public Image unselectedBackground;
    public Image selectedInfoBar;
    public Image unselectedInfoBar;
    public Image center;
    public gtUIText nameText;
    public gtUIText professionText;
    public gtUIText fansText;
    public gtUIText styleText;
    public GameObject professionalIcon;
    public GameObject romanticIcon;
    public GameObject relationshipMeter;
    public GameObject relationshipMeterBG;
    public GameObject maximumMeter;
    public GameObject upperRightIcons;
    public GameObject unavailableImage;
    public GameObject[] kissMarks;
    public Text relationshipLevelText;
    public Text relationshipLevelTextShadow;
    public Text relationshipProgressBarText;
    public Text addContactSlotPriceText;

    public int entryNumber;
    /// <summary>
    /// -1 means the row is not bound to a contact list slot, and Update then skips the availability
    /// check.
    /// </summary>
    public int contactListNumber = -1;
    public int npcIndex = -1;
    /// <summary>
    /// Refreshed each Update from StarContactManager while contactListNumber is set; a positive
    /// value means the contact is unavailable.
    /// </summary>
    public int unavailableSeconds = 0;
    public StarContactsWindow.Context menuContext = StarContactsWindow.Context.None;
    /// <summary>
    /// Set in Init from the width of the meter's RectTransform.
    /// </summary>
    private float baseValue;
  

    /// <summary>
    /// Each image is checked for null before it is toggled, so a missing image is skipped.
    /// </summary>
    public void SetSelected()
    {
        if (selectedBackground != null && selectedBackground.gameObject != null)
        {
            selectedBackground.gameObject.SetActive(true);
        }

        if (unselectedBackground != null && unselectedBackground.gameObject != null)
        {
            unselectedBackground.gameObject.SetActive(false);
        }

        if (selectedInfoBar != null && selectedInfoBar.gameObject != null)
        {
            selectedInfoBar.gameObject.SetActive(true);
        }

        if (unselectedInfoBar != null && unselectedInfoBar.gameObject != null)
        {
            unselectedInfoBar.gameObject.SetActive(false);
        }

    }

    /// <summary>
    /// Uses all four images directly, so each one must be assigned.
    /// </summary>
    public void SetUnselected()
    {
        selectedBackground.gameObject.SetActive(false);
        unselectedBackground.gameObject.SetActive(true);
        selectedInfoBar.gameObject.SetActive(false);
        unselectedInfoBar.gameObject.SetActive(true);
    }

    public void SetName(string newNameText)
    {
        // nameText is a gtUIText wrapper, and its inner text component holds the string.
        nameText.text.text = newNameText;
    }
    
    public void SetProfession(string newProfessionText)
    {
        professionText.text.text = newProfessionText;
    }
 
    public void SetFans(string newFansText)
    {
        fansText.text.text = newFansText;
    }
    
    public void SetStyle(int style)
    {
        styleText.text.text = StarUtilities.FormatNumber(style);
    }

    /// <summary>
    /// Activates only the child at index; an index outside the child range, such as -1, turns every
    /// child off.
    /// </summary>
    public void SetUpperRightIcon(int index)
    {
        for (int i = 0; i < upperRightIcons.transform.childCount; i++)
        {
            if (index == i)
            {
                upperRightIcons.transform.GetChild(i).gameObject.SetActive(true);
            }
            else
            {
                upperRightIcons.transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }


    /// <summary>
    /// Fills the meter with progress between the previous and the current level threshold, taken
    /// from the list for the contact's type.
    /// </summary>
    public void SetRelationshipValue(StarContactManager.ContactDefinition contact)
    {
        RectTransform RelationshipMeterRect      = relationshipMeter.GetComponent<RectTransform>();
        Image RelationshipMeterBGImage           = relationshipMeterBG.GetComponent<Image>();
        Image RelationshipMeterImage             = relationshipMeter.GetComponent<Image>();

        int currentValue = contact.relationshipValue;

        // get the value
        int size = gtUnity.gtVariableTable.ListManager.GetListSize(gtHelpers.Hash("relationships:level"));        
        string list = string.Empty;
        // Only the Professional and Romantic types choose a threshold list.
        if (contact.type == StarContactManager.ContactDefinition.ContactType.Professional)
            list = "relationships:professional";
        else if (contact.type == StarContactManager.ContactDefinition.ContactType.Romantic)            
            list = "relationships:romantic";
        
        int currentLevel = contact.GetRelationshipLevelIndex();
        int maxValue = 0;
        int minValue = 0;

        // At max level the values are forced to 1 out of 1, so the meter shows full.
        if (currentLevel >= size)
        {
            maxValue = 1; 
            currentValue = 1;
            minValue =  0;
        }
        else
        {
            // The item at currentLevel is the upper bound and the item before it is the lower
            // bound; for example, list 0,100,250 with level 2 and value 175 gives
            // (175-100)/(250-100) = 0.5.
            maxValue = int.Parse(gtUnity.gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(list), currentLevel));
            minValue = int.Parse(gtUnity.gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash(list), currentLevel - 1));
        }
        
       
        RelationshipMeterRect.GetComponent<Image>().fillAmount = (currentValue - minValue) / (float)(maxValue - minValue);
        
        // set the meter color
        RelationshipMeterImage.color = ( contact.type == StarContactManager.ContactDefinition.ContactType.Professional ? new Color( 67.0f/255.0f, 192.0f/255.0f, 67.0f/255.0f ) : new Color( 205.0f/255.0f, 70.0f/255.0f, 60.0f/255.0f ) );
        RelationshipMeterBGImage.color = ( contact.type == StarContactManager.ContactDefinition.ContactType.Professional ? new Color( 33.0f/255.0f, 69.0f/255.0f, 33.0f/255.0f ) : new Color( 102.0f/255.0f, 35.0f/255.0f, 30.0f/255.0f ) );
            
        // set the briefcase or heart image
        if( contact.type == StarContactManager.ContactDefinition.ContactType.Professional )
        {
            professionalIcon.SetActive( true );
            romanticIcon.SetActive( false );
        }
        else
        {
            professionalIcon.SetActive( false );
            romanticIcon.SetActive( true );
        }
        
        // For example, level index 2 gives the label x2.
        string levelString = "x" + currentLevel.ToString();
        Safe.SetText( this.relationshipLevelText, levelString );
        Safe.SetText( this.relationshipLevelTextShadow, levelString );
        

             
        // A maxed contact shows the relationship_max string instead of value/max.
        if( currentLevel >= size )
        {
            Safe.SetText(relationshipProgressBarText, gtUnity.gtVariableTable.GetString("relationship_max"));
        }
        else
        {
            // Uses the raw relationshipValue, not currentValue, so the text reads like 175/250.
            Safe.SetText(this.relationshipProgressBarText, contact.relationshipValue.ToString() + "/" + maxValue.ToString());
        }
     

       
        
        UpdateDateChainMarks(contact);
    }
    
    /// <summary>
    /// Shows the first numSexyTimes kiss marks and hides the rest; for example, 2 with 5 marks
    /// shows marks 0 and 1.
    /// </summary>
    public void UpdateDateChainMarks(StarContactManager.ContactDefinition contact)
    {
        if (kissMarks == null)
        {
            return;
        }

        for (int i = 0; i < kissMarks.Length; i++)
        {
            kissMarks[i].SetActive(i < contact.numSexyTimes);
        }
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        // Only releases that are not drags count, so scrolling the list does not raise a click.
        if (eventData.dragging == false)
        {
            gtTouchEvent evt = new gtTouchEvent(ETouchEvent_Type.Click, Vector3.zero, this.gameObject);

            this.Raise(evt);
        }
    }



    /// <summary>
    /// Each assigned gtUIText has Start called here; unassigned fields fail Unity's implicit null
    /// check and are skipped.
    /// </summary>
    protected override void Init()
    {
        base.Init();
        if (nameText)
        {
            nameText.Start();
        }
        if (professionText)
        {
            professionText.Start();
        }
        if (fansText)
        {
            fansText.Start();
        }
        if (styleText)
        {
            styleText.Start();
        }

        if (relationshipMeter)
        {
            baseValue = relationshipMeter.GetComponent<RectTransform>().sizeDelta.x;
        }

        
    }


    /// <summary>
    /// Virtual so the Facebook row can extend it; that override calls this one first.
    /// </summary>
    protected virtual void Update()
    {
        if (contactListNumber != -1)
        {
            // I need to detect here if I'm unavailable because I'm in a call.  If I'm in a call, I should display an icon.
            // Might as well do it here.
            StarContactManager contactManager = StarGameManager.Instance.GetComponent<StarContactManager>();

            unavailableSeconds = contactManager.TimeUntilContactIsAvailable(contactListNumber);

            // temporary check because not all data hookups for this class are complete.
            if (unavailableImage == null)
            {
                return;
            }

            // In the CallDate context, an unavailable contact still shows no unavailable image.
            if (unavailableSeconds > 0)
            {
                if (menuContext == StarContactsWindow.Context.CallDate)
                {
                    unavailableImage.SetActive(false);
                }
                else
                {
                    unavailableImage.SetActive(true);
                }
            }
            else
            {
                unavailableImage.SetActive(false);
            }
        }
    }
}
