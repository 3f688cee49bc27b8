using System.IO;
using gtUnity.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // Jobs U3, U5, U7 and U11: the UI helpers run as a scene holds them, through the engine stand-in.
    public class UiJobsTests
    {
        /// <summary>
        /// xUnit makes a new instance per test, so the host is reset before each test and nothing
        /// carries over between them.
        /// </summary>
        public UiJobsTests() => UnityHost.Reset();

        static T Child<T>(GameObject parent, string name) where T : Component
        {
            GameObject child = new GameObject(name);
            child.transform.SetParent(parent.transform);
            return child.AddComponent<T>();
        }

        static Button ButtonWithLabel(GameObject parent, string name)
        {
            Button button = Child<Button>(parent, name);
            // A Text child is added because the test reads each button's caption through
            // GetComponentInChildren<Text>.
            Child<Text>(button.gameObject, "Label");
            return button;
        }

        [Fact]
        public void PopupDialog_ShowsItsButtonsAndRunsTheClickedOnesCallback()
        {
            GameObject prefab = new GameObject("PopupDialog");
            // The template is registered as a resource before DoDialog is called. The fields set
            // below are the ones the test later reads from the returned dialog.
            UnityHost.RegisterResource("HudPrefab/PopupDialog", prefab);
            PopupDialog template = prefab.AddComponent<PopupDialog>();
            template.TitleText = Child<Text>(prefab, "Title");
            template.MainBodyText = Child<Text>(prefab, "Body");
            template.LeftButton = ButtonWithLabel(prefab, "Left");
            template.MiddleButton = ButtonWithLabel(prefab, "Middle");
            template.RightButton = ButtonWithLabel(prefab, "Right");
            // Initialised before any dialog opens, since the one-button dialog is later dismissed
            // by releasing Escape rather than by a click.
            BackKeyManager.Init();
            string clicked = null;

            PopupDialog two = PopupDialog.DoDialog("Gift", "Accept it?", "Yes", () => clicked = "yes", "No", () => clicked = "no");
            // The test wires the right button's click to OnButtonRightClick itself before invoking
            // it.
            two.RightButton.onClick.AddListener(two.OnButtonRightClick);

            Assert.Equal("Accept it?", two.MainBodyText.text);
            Assert.Equal("Yes", two.LeftButton.GetComponentInChildren<Text>().text);
            Assert.False(two.MiddleButton.gameObject.activeSelf);
            two.RightButton.onClick.Invoke();
            // One frame is run before checking. The "no" callback must have run, and two == null
            // holds because Unity's overloaded equality reports a destroyed object as null.
            UnityHost.Frame();
            Assert.Equal("no", clicked);
            Assert.True(two == null);

            // One-button form: the left button is hidden and the single caption goes on the middle
            // button.
            PopupDialog one = PopupDialog.DoDialog("Note", "Saved", "Ok", () => clicked = "ok");
            Assert.False(one.LeftButton.gameObject.activeSelf);
            Assert.Equal("Ok", one.MiddleButton.GetComponentInChildren<Text>().text);
            UnityHost.ReleaseKey(KeyCode.Escape);
            UnityHost.Frame();
            // Two frames pass after Escape is released before the "ok" callback and the
            // destruction are checked.
            UnityHost.Frame();
            Assert.Equal("ok", clicked);
            Assert.True(one == null);
        }

        [Fact]
        public void SpriteBundleLoader_ShowsTheBundlesSpriteOrHidesTheImage()
        {
            // The Image is added before the loader on the same object, so the loader can find it
            // with GetComponent.
            StarSpriteBundleLoader loader = new GameObject("Icon").AddComponent<Image>().gameObject.AddComponent<StarSpriteBundleLoader>();
            Image image = loader.GetComponent<Image>();

            // No bundle file exists yet, so loading finishes without success and the image is made
            // fully transparent (alpha 0).
            loader.SetImage("icons", "star");
            UnityHost.RunUntil(() => loader.isDoneLoading, 10);
            Assert.False(loader.loadSucceeded);
            Assert.Equal(0f, image.color.a);

            // An empty file named icons.1x stands in for the bundle on disk. The sprite it yields
            // is registered as resource "icons.1x/star".
            string bundle = Path.Combine(Application.persistentDataPath, "AssetBundles", "icons.1x");
            Directory.CreateDirectory(Path.GetDirectoryName(bundle));
            File.WriteAllText(bundle, "");
            Sprite star = Resources.Load<Sprite>("art/star");
            UnityHost.RegisterResource("icons.1x/star", star);
            bool called = false;
            try
            {
                loader.SetImage("icons", "star", null, () => called = true);
                Assert.True(UnityHost.RunUntil(() => loader.isDoneLoading && loader.loadSucceeded, 10));
                Assert.True(called);
                Assert.Same(star, image.sprite);
                // On success the sprite is set and the colour returns to opaque white, undoing the
                // alpha 0 from the failed load.
                Assert.Equal(Color.white, image.color);
                UnityHost.RunFrames(40);
                // After 40 more frames the bundle is no longer reported as loaded.
                Assert.False(StarAssetBundleManager.Instance.IsAssetBundleLoaded("icons.1x"));
            }
            finally
            {
                // The file is deleted even on failure, so later tests again see no bundle.
                File.Delete(bundle);
            }
        }

        [Fact]
        public void OptionIconContainer_ShowsOneCostIconAndItsAmount()
        {
            GameObject widget = new GameObject("Cost");
            StarOptionIconContainer icons = widget.AddComponent<StarOptionIconContainer>();
            icons.amountText = Child<Text>(widget, "Amount").gameObject.AddComponent<gtUIText>();
            icons.cash = new GameObject("cash");
            icons.clock = new GameObject("clock");
            icons.energy = new GameObject("energy");

            // A cash cost of 2500 shows only the cash icon and is shortened to "2.5K".
            icons.SetCost("cash", 2500, true);
            Assert.True(icons.cash.activeSelf);
            Assert.False(icons.clock.activeSelf);
            Assert.Equal("2.5K", icons.amountText.text.text);

            // A "time" cost switches to the clock icon, and 3 is shown as "3h".
            icons.SetCost("time", 3, true);
            Assert.False(icons.cash.activeSelf);
            Assert.True(icons.clock.activeSelf);
            Assert.Equal("3h", icons.amountText.text.text);

            // A zero energy cost still shows the energy icon but leaves the amount text empty.
            icons.SetCost("energy", 0, true);
            Assert.True(icons.energy.activeSelf);
            Assert.Equal("", icons.amountText.text.text);
        }

        [Fact]
        public void ColorUtil_ConvertsNamedColoursBothWays()
        {
            // "pink" maps to (1, 105/255, 180/255), and that exact colour maps back to "pink".
            Color pink = ColorUtil.ConvertColorNameToColor("pink");
            Assert.Equal(new Color(1f, 105f / 255f, 180f / 255f), pink);
            Assert.Equal("pink", ColorUtil.ConvertColorToColorName(pink));
            // An unknown name yields (-1, -1, -1), and a colour matching no name yields "none".
            Assert.Equal(new Color(-1f, -1f, -1f), ColorUtil.ConvertColorNameToColor("mauve"));
            Assert.Equal("none", ColorUtil.ConvertColorToColorName(new Color(0.5f, 0.5f, 0.5f)));
        }
    }
}
