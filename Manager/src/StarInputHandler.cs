/*
 * Central switch for player input in the current scene. Buttons and windows register themselves
 * here, through StarInputHandlerButton and StarInputHandlerWindow in their Start, and all
 * registrations are dropped on every level load. DisableAll shows the input blocker, stops camera
 * scrolling, pauses reward auto-triggering and makes all registered buttons non-interactable.
 * EnableAll undoes each of these steps. CloseWindows runs every registered close event except the
 * caller's own.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic;
using gtUnity.Collections;
using gtUnity.Objects;
using gtUnity.Manager;

public class StarInputHandler : MonoBehaviour
{
    /// <summary>
    /// The set ignores a button registered twice.
    /// </summary>
    private HashSet<UnityEngine.UI.Button> buttons = new HashSet<UnityEngine.UI.Button>();
    /// <summary>
    /// Close events keyed by the hash of the window name.
    /// </summary>
    private gtHashTable<UnityEvent> functions = new gtHashTable<UnityEvent>();
    private GameObject inputBlocker;
    /// <summary>
    /// Current button state, also applied to buttons that register later.
    /// </summary>
    public bool disabledButtons = false;
    public bool wasHudCamera = false;

    /// <summary>
    /// Raises the level was loaded event.
    /// </summary>
    /// <param name="level">Level.</param>
    void OnLevelWasLoaded(int level)
    {
        // Objects from the previous scene are dropped here. Components in the new scene register
        // again in their own Start.
        buttons.Clear();
        functions.Clear();
    }

    // Use this for initialization
    void Start()
    {
    
    }
    
    // Update is called once per frame
    void Update()
    {

    }

    public void SetInputBlocker(GameObject blocker)
    {
        inputBlocker = blocker;
    }

    public void RegisterButton(UnityEngine.UI.Button button)
    {
        buttons.Add(button);

        // A button registering while input is disabled starts non-interactable, matching the ones
        // already registered.
        if (disabledButtons == true)
        {
            button.interactable = false;
        }
        else
        {
            button.interactable = true;
        }
    }

    public void RegisterWindow(string name, UnityEvent closeFunction)
    {
        // Windows are keyed by the hash of their name; a window opened again under its name takes it over.
        functions[gtHelpers.Hash(name)] = closeFunction;
    }

    public void EnableAll()
    {
        EnableScreen();
        EnableButtons();
    }

    public void DisableAll()
    {
        DisableScreen();
        DisableButtons();
    }

    public void DisableScreen()
    {
        SceneCamera mSceneCamera = SceneCamera.Instance;
        DisableScrolling();

        if (inputBlocker != null)
        {
            // Scale 1 shows the blocker at full size. EnableScreen sets scale 0 to hide it again.
            inputBlocker.GetComponent<RectTransform>().localScale = new Vector2(1, 1);
        }

        if (gtStaticComponent<gtRewardManager>.Exists())
        {
            gtStaticComponent<gtRewardManager>.Instance.PauseRewardAutotrigger(true);
        }
    }

    public void EnableScreen()
    {
        SceneCamera mSceneCamera = SceneCamera.Instance;
        EnableScrolling();

        if (inputBlocker != null)
        {
            inputBlocker.GetComponent<RectTransform>().localScale = new Vector2(0, 0);
        }

        if (gtStaticComponent<gtRewardManager>.Exists())
        {
            gtStaticComponent<gtRewardManager>.Instance.PauseRewardAutotrigger(false);
        }
    }

    public void DisableScrolling()
    {
        SceneCamera mSceneCamera = SceneCamera.Instance;
    
        if (mSceneCamera != null)
        {
            // Setting isHudCamera to true is how scrolling is stopped here, and EnableScrolling
            // sets it back to false.
            mSceneCamera.isHudCamera = true;
        }
    }

    public void EnableScrolling()
    {
        SceneCamera mSceneCamera = SceneCamera.Instance;
    
        if (mSceneCamera != null)
        {
            mSceneCamera.isHudCamera = false;
        }
    }

    public void DisableButtons()
    {
        disabledButtons = true;

        foreach (UnityEngine.UI.Button button in buttons)
        {
            button.interactable = false;
        }
    }

    public void EnableButtons()
    {
        disabledButtons = false;

        foreach (UnityEngine.UI.Button button in buttons)
        {
            button.interactable = true;
        }
    }

    public void CloseAll(string closer)
    {
        CloseWindows(closer);
    }

    public void CloseWindows(string closer)
    {
        foreach (int key in functions.Keys)
        {
            // Skips only the window whose hashed name equals closer. An unregistered closer closes
            // every registered window.
            if (key == gtHelpers.Hash(closer))
            {
                continue;
            }

            functions[key].Invoke();
        }
    }
}
