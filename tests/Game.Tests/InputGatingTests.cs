/*
 * Checks the input gate of the booted game. Buttons, a blocker and a scene camera register with
 * the StarInputHandler on the game manager once a frame has run their Start. The handler's calls
 * then switch them together or one at a time, and named windows close each other through the same
 * handler.
 */
using System;
using gtUnity.Objects;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // Job U4: scene objects register with the game manager's StarInputHandler in their Start, and the
    // handler switches the buttons, the blocker, the camera's scrolling and the named windows.
    public class InputGatingTests : ServerJobsBase
    {
        // The game as the program starts it, in its first scene.
        public InputGatingTests()
        {
            // Each test boots first, so StarGameManager.Instance exists before Handler is read.
            Boot();
        }

        /// <summary>
        /// Read anew on every use, so it follows whatever game manager the boot left in place.
        /// </summary>
        static StarInputHandler Handler => StarGameManager.Instance.GetComponent<StarInputHandler>();

        static Button NewButton(string name)
        {
            GameObject button = new GameObject(name);
            button.AddComponent<Button>();
            button.AddComponent<StarInputHandlerButton>();
            return button.GetComponent<Button>();
        }

        static StarInputHandlerWindow NewWindow(string name, Action onClose)
        {
            StarInputHandlerWindow window = new GameObject(name).AddComponent<StarInputHandlerWindow>();
            window.windowName = name;
            // A fresh event is set before the listener is added, so AddListener has an event to
            // attach to; onClose then counts each time the handler invokes close.
            window.close = new UnityEngine.Events.UnityEvent();
            window.close.AddListener(() => onClose());
            return window;
        }

        [Fact]
        public void U4_DisableAndEnable_SwitchTheRegisteredButtonsBlockerAndScrolling()
        {
            SceneCamera camera = new GameObject("SceneCamera").AddComponent<SceneCamera>();
            GameObject blocker = new GameObject("InputBlocker");
            blocker.AddComponent<RectTransform>().localScale = Vector3.zero;
            blocker.AddComponent<StarInputHandlerBlocker>();
            Button play = NewButton("Play");
            // Start runs on this frame, so the camera, blocker and Play button register here;
            // asserting before it would find nothing switched.
            UnityHost.Frame();

            Handler.DisableAll();
            // Late is made after DisableAll and registers only on the next frame, yet it is
            // expected to come up disabled, so registering applies the gate's current state.
            Button late = NewButton("Late");
            UnityHost.Frame();
            Assert.False(play.interactable);
            Assert.False(late.interactable);
            // The blocker shows by its scale: zero while input is open, one while it is shut.
            Assert.Equal(Vector2.one, (Vector2)blocker.GetComponent<RectTransform>().localScale);
            Assert.True(camera.isHudCamera);

            Handler.EnableAll();
            Assert.True(play.interactable && late.interactable);
            Assert.Equal(Vector2.zero, (Vector2)blocker.GetComponent<RectTransform>().localScale);
            Assert.False(camera.isHudCamera);

            // DisableScrolling touches only the camera: buttons stay interactable and the blocker
            // keeps zero scale.
            Handler.DisableScrolling();
            Assert.True(camera.isHudCamera);
            Assert.True(play.interactable);
            Assert.Equal(Vector2.zero, (Vector2)blocker.GetComponent<RectTransform>().localScale);
            Handler.EnableScrolling();
            // DisableScreen raises the blocker and also stops scrolling, but leaves the buttons
            // interactable.
            Handler.DisableScreen();
            Assert.True(camera.isHudCamera);
            Assert.True(play.interactable);
            Assert.Equal(Vector2.one, (Vector2)blocker.GetComponent<RectTransform>().localScale);
        }

        [Fact]
        public void U4_AWindowClosesTheOthers_AndAReopenedWindowTakesOverItsName()
        {
            int contactsClosed = 0, storeClosed = 0, reopenedClosed = 0;
            StarInputHandlerWindow contacts = NewWindow("contacts", () => contactsClosed++);
            StarInputHandlerWindow store = NewWindow("store", () => storeClosed++);
            UnityHost.Frame();

            // CloseOtherWindows invokes close on every other registered name but not on store
            // itself, so the counts become (1, 0).
            store.CloseOtherWindows();
            Assert.Equal((1, 0), (contactsClosed, storeClosed));

            UnityEngine.Object.Destroy(contacts.gameObject);
            // The new window registers under the old name on the next frame, so the second call
            // reaches it and not the destroyed one: reopenedClosed goes to 1 while contactsClosed
            // stays 1.
            NewWindow("contacts", () => reopenedClosed++);
            UnityHost.Frame();
            store.CloseOtherWindows();
            Assert.Equal((1, 0, 1), (contactsClosed, storeClosed, reopenedClosed));
        }
    }
}
