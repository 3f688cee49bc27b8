/*
 * Abstract inbox message holding its ID, localization tags, body parameters, creation time and an
 * optional set of extra values. Subclasses decide how acknowledging is carried out. Once it
 * succeeds, AckSuccess removes the message from the user inbox, passes the success on to a chained
 * "nextItem" message if there is one, and then runs the callbacks gathered by AckMessage. Title
 * and body text come from the variable table, and icons load from an asset bundle in a coroutine.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public abstract class InboxMessage
{
  #region INBOX MESSAGE INFO FIELDS
  public string msgID = string.Empty;
  public string titleLocTag = string.Empty;
  public string senderID = string.Empty;

  /// <summary>
  /// May be null, and LocalizedBody then skips formatting.
  /// </summary>
  protected List<string> messageBodyParams = new List<string>();
  protected string messageBodyLocTag = string.Empty;
  protected Action AckResponseSuccessCallback;
  #endregion



  #region EXTRA PARAMS
  protected Dictionary<string, object> extraParams;

  public abstract string LocalizedButtonText(int index);
  public abstract void InstantiateIcon(Action<GameObject> callback);
  #endregion


  /// <summary>
  /// The body parameter list is stored as given, so a null list stays null.
  /// </summary>
  public InboxMessage(string messageID, string messageBodyLocTag, List<string> messageBodyParams, string titleLocTag, long dateCreated)
  {
    msgID = messageID;
    this.messageBodyLocTag = messageBodyLocTag;
    this.titleLocTag = titleLocTag;
    DateCreated = dateCreated;
    this.messageBodyParams = messageBodyParams;
  }


  /// <summary>
  /// Empty or null keys and null values are ignored. The dictionary is created on first use, and a
  /// repeated key overwrites the earlier value.
  /// </summary>
  public void AddExtraParam(string key, object value)
  {
    if (string.IsNullOrEmpty(key) || value == null)
      return;

    if (extraParams == null)
      extraParams = new Dictionary<string, object>();

    extraParams[key] = value;
  }


  /// <summary>
  /// Returns null when the key is empty, when nothing was ever added, or when the key is absent.
  /// </summary>
  public object GetExtraParam(string key)
  {
    if (string.IsNullOrEmpty(key) || extraParams == null)
      return null;

    object value;
    extraParams.TryGetValue(key, out value);
    return value;
  }



  #region CURRENCY MODEL FUNCTIONS
  public virtual void AckMessage(AppProtos.AckEntry.AckType ackType, Action ackResponseSuccessCallback)
  {
    // Callbacks combine with +=, so each call adds one more, and all of them run together on
    // success.
    this.AckResponseSuccessCallback += ackResponseSuccessCallback;
  }
  #endregion



  #region RESPONSE FUNCTIONS
  /// <summary>
  /// Removes this message from the user inbox before running the callback, so the callback sees the
  /// inbox without it. A further item of the same gift ("nextItem") is granted with it.
  /// </summary>
  protected virtual void AckSuccess(RestAck restAck)
  {
    NetworkManager.Instance.userInfo.userInbox.Remove(this);

    // The chained message goes through its own AckSuccess override, so any grant its subclass
    // makes runs too, followed by its own chain and callbacks.
    InboxMessage nextItem = GetExtraParam("nextItem") as InboxMessage;
    if (nextItem != null)
      nextItem.AckSuccess(restAck);

    if (AckResponseSuccessCallback != null)
      AckResponseSuccessCallback();
  }



  protected virtual void AckFailure(AppProtos.Error error)
  {
    string errorMessage = string.Empty;
    if (error != null)
      errorMessage = error.message.ToString();

    if (gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance != null)
    {
      gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty,
                                                                               "Ack Fail \n" + errorMessage,
                                                                               "Okay",
                                                                               x => { gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Hide(); },
                                                                               null,
                                                                               null
                                                                             );

    }

    gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
  }
  #endregion



  #region DESCRIPTION ACCESS
  public virtual string LocalizedTitle
  {
    get
    {
      // An empty tag gives an empty title, which WebInboxMessage takes as the cue to fall back to
      // a header tag.
      if (!string.IsNullOrEmpty(titleLocTag))
        return gtUnity.gtVariableTable.GetStringWithFailedLoc(titleLocTag);
      else
        return string.Empty;
    }
  }



  public virtual string LocalizedBody
  {
    get
    {
      if (!string.IsNullOrEmpty(messageBodyLocTag))
      {
        string messageBody = gtUnity.gtVariableTable.GetStringWithFailedLoc(messageBodyLocTag);

        // Parameters fill the {0}, {1}... placeholders. With no parameters the text is returned
        // unformatted, so literal braces stay as written.
        if (messageBodyParams != null && messageBodyParams.Count > 0)
        {
          messageBody = string.Format(messageBody, messageBodyParams.ToArray());
        }

        return messageBody;
      }
      else
      {
        // This string is not empty, so subclasses that test for an empty body still run their
        // replacements on it.
        return "Error: No Body Loc Tag Provided.";
      }
    }
  }
  #endregion



  public long DateCreated { get; private set; }



  /// <summary>
  /// A non-null callback is invoked exactly once: with the new instance on success, or with null if
  /// the bundle is missing, fails to load or lacks the prefab. A null callback ends the coroutine
  /// before any loading.
  /// </summary>
  protected IEnumerator InstantiateIcon(string iconPrefabName, Action<GameObject> callback)
  {
    if (callback == null)
      yield break;

    string inboxMessageIconBundleName = "inboxmessageicons";

    if (StarAssetBundleManager.Instance.DoesAssetBundleExist(inboxMessageIconBundleName))
    {
      yield return StarGameManager.Instance.StartCoroutine(StarAssetBundleManager.Instance.LoadAssetBundle(inboxMessageIconBundleName, false));

      if (StarAssetBundleManager.Instance.IsAssetBundleLoaded(inboxMessageIconBundleName))
      {
        GameObject iconPrefab = StarAssetBundleManager.Instance.LoadAssetFile<GameObject>(inboxMessageIconBundleName, iconPrefabName);
        if (iconPrefab != null)
        {
          GameObject iconInstance = GameObject.Instantiate(iconPrefab);
          callback(iconInstance);
          StarAssetBundleManager.Instance.unloadAssetBundle(inboxMessageIconBundleName,false);
          yield break;
        }

        // The bundle is also unloaded when the prefab is missing, before null is reported.
        StarAssetBundleManager.Instance.unloadAssetBundle(inboxMessageIconBundleName,false);
      }
    }

    callback(null);
  }
}
