using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AppProtos;
using gtUnity.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Jobs A1–A7, A10, A11 and A12 (album maker and album feed): the game booted as the program boots it
    /// against a server stand-in, the album scenes' objects built with the fields the editor sets.
    /// Other players are other devices logged in to the same server.
    /// </summary>
    public class AlbumJobsTests : ServerJobsBase
    {
        #region Helpers

        /// <summary>
        /// Static methods are hidden, not overridden, so only calls made through this class get
        /// this version: the base boot, then a camera named Main Camera.
        /// </summary>
        new static void Boot()
        {
            ServerJobsBase.Boot();
            AddCamera("Main Camera");
        }

        /// <summary>
        /// Goes through a RectTransform child, so every plain child made here has one and can be
        /// laid out like a UI node.
        /// </summary>
        static GameObject Child(GameObject parent, string name)
        {
            return Child<RectTransform>(parent, name).gameObject;
        }

        /// <summary>
        /// The object is named after the last path segment, so "Prefabs/Albums/AlbumSticker" gives
        /// "AlbumSticker". Registering it marks it as an asset, so it gets no messages and sits
        /// outside the scene.
        /// </summary>
        static GameObject Prefab(string path)
        {
            GameObject prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
            UnityHost.RegisterResource(path, prefab);
            prefab.AddComponent<RectTransform>();
            return prefab;
        }

        static StarDialogManager Dialog
        {
            get { return StarDialogManager.Instance; }
        }

        /// <summary>
        /// Serializes with the same serializer as the player save. A10 compares albums by these
        /// bytes, and ShareAlbum uploads them as an album's content.
        /// </summary>
        static byte[] Bytes(PlayerSave.AlbumSave album)
        {
            MemoryStream stream = new MemoryStream();
            StarProtoBufSerialization.PlayerSerializer.Serialize(stream, album);
            return stream.ToArray();
        }

        /// <summary>
        /// The album prefabs the renderer makes decorations from, the character prefab and the
        /// renderer's main image and spine renderer as the album scenes hold them.
        /// </summary>
        static void AlbumPrefabs()
        {
            // Each path is the one used here for a kind of decoration: background, sticker, text
            // and character.
            GameObject background = Prefab("Prefabs/Albums/AlbumBackground");
            background.AddComponent<Image>();
            background.AddComponent<StarAlbumBackground>();
            GameObject sticker = Prefab("Prefabs/Albums/AlbumSticker");
            sticker.AddComponent<Image>();
            sticker.AddComponent<StarAlbumSticker>();
            sticker.AddComponent<StarRectTransformProxy>();
            GameObject text = Prefab("Prefabs/Albums/AlbumText");
            StarAlbumText albumText = text.AddComponent<StarAlbumText>();
            // The text decoration needs an input field with a Text component under it; without
            // them it has nothing to show its string in.
            albumText.inputField = Child<InputField>(text, "Input");
            albumText.inputField.textComponent = Child<Text>(albumText.inputField.gameObject, "Text");
            // Registered under "Fonts/Marker", the path that matches the fontName "Marker" of
            // A10's text decoration.
            Font font = new Font();
            font.name = "Marker";
            UnityHost.RegisterResource("Fonts/Marker", font);
            GameObject character = Prefab("Prefabs/Albums/AlbumCharacter");
            character.AddComponent<RawImage>();
            character.AddComponent<StarAlbumCharacter>();
            character.AddComponent<StarRectTransformProxy>();

            // The same girl prefab is registered as a resource and added to the NPC prefab list
            // under "npc_girl". That id is the prefabCharacterName A10's character decoration
            // uses.
            GameObject girl = new GameObject("npc_girl");
            UnityHost.RegisterResource("Characters/npc_girl", girl);
            girl.AddComponent<StarSpineComponent>();
            StarGameManager.Instance.GetComponent<StarNPCPrefabManager>().npcPrefabs.Add(new StarNPCPrefabManager.NPCPrefab { npcId = "npc_girl", prefab = girl });

            GameObject albumImage = new GameObject("AlbumImage");
            // A 600 by 600 main image. A5's limits follow from it: a 900 wide background over it
            // pans (900 − 600) / 2 = 150 either way.
            albumImage.AddComponent<RectTransform>().sizeDelta = new Vector2(600, 600);
            StarAlbumRenderer.Instance.mainDisplayImage = albumImage.AddComponent<RawImage>();
            StarAlbumRenderer.Instance.spineRenderer = new GameObject("SpineRenderer").AddComponent<StarSpineRenderer>();
        }

        /// <summary>
        /// The album maker's menu controller with sub-menus of these names, over the editor.
        /// </summary>
        static StarAlbumMenuController AlbumMenus(StarAlbumEditor editor, params string[] keys)
        {
            StarAlbumMenuController menus = new GameObject("AlbumMenus").AddComponent<StarAlbumMenuController>();
            menus.albumEditor = editor;
            // One child node per key, in the order given. Tests reach a sub-menu by its index
            // here, so menus[0] is the first key passed, and LoadMenu reaches it by its key.
            menus.menus = keys.Select(key => Node(menus.gameObject, key)).ToArray();
            return menus;
        }

        /// <summary>
        /// A menu of the album maker that lists buttons, as the editor holds it: its set-up with the
        /// prefab of its buttons (a T, fields left to the caller) and their parent.
        /// </summary>
        static T ListMenu<T>(GameObject menu) where T : Component
        {
            // The prefab path comes from the type name, so AlbumStickerCategoryButton gives
            // "Prefabs/Albums/AlbumStickerCategoryButton". Returning the component on the prefab
            // lets the caller fill in fields before the menu makes its buttons from it.
            AlbumMenuSetup setup = menu.AddComponent<AlbumMenuSetup>();
            setup.buttonParent = Node(menu, "Buttons").transform;
            setup.buttonPrefab = Prefab("Prefabs/Albums/" + typeof(T).Name);
            return setup.buttonPrefab.AddComponent<T>();
        }

        #endregion

        /// <summary>
        /// A purchase banner with a text, a cost icon and a buy button. The amount text is a
        /// gtUIText on a Text child, which is why A5 reads amountText.text.text.
        /// </summary>
        static StarPurchaseBanner Banner(GameObject parent)
        {
            StarPurchaseBanner banner = Child<StarPurchaseBanner>(parent, "Banner");
            banner.bannerText = Child<Text>(banner.gameObject, "Text");
            banner.costIcon = Child<StarOptionIconContainer>(banner.gameObject, "Cost");
            banner.costIcon.amountText = Child<Text>(banner.costIcon.gameObject, "Amount").gameObject.AddComponent<gtUIText>();
            banner.costIcon.prem = Child(banner.costIcon.gameObject, "Prem");
            banner.buyButton = Child<Button>(banner.gameObject, "Buy");
            return banner;
        }

        [Fact]
        public void A3_DecorationOptions_LaysItsButtonsOutInRowsEvenOnAPanelNarrowerThanAButton()
        {
            // Only a reset and no boot, since only the options menu's own layout is tested.
            UnityHost.Reset();
            GameObject button = Prefab("Prefabs/Albums/GenericButton");
            button.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 100);
            button.AddComponent<Button>();
            // Builds a fresh panel of the given width, runs one frame so the menu lays out its six
            // options, and reads back each child's anchored position.
            List<Vector2> Layout(float panelWidth)
            {
                GameObject panel = new GameObject("Options");
                panel.AddComponent<RectTransform>().sizeDelta = new Vector2(panelWidth, 300);
                panel.AddComponent<AlbumDecoOptionsMenu>().maxNumOptions = 6;
                UnityHost.Frame();
                return Enumerable.Range(0, panel.transform.childCount).Select(i => panel.transform.GetChild(i).GetComponent<RectTransform>().anchoredPosition).ToList();
            }

            // At 500 wide, columns and rows are 110 apart, starting at 105 across and −55 down.
            // Four fit in a row (x 105 to 435), so six options make rows of four and two.
            Assert.Equal(new[] { new Vector2(105, -55), new Vector2(215, -55), new Vector2(325, -55), new Vector2(435, -55), new Vector2(105, -165), new Vector2(215, -165) }, Layout(500));
            // At 80 wide no button fits, yet each option still gets a row of its own: y falls by
            // 110 six times, from −55 to −605.
            Assert.Equal(new[] { -55f, -165f, -275f, -385f, -495f, -605f }, Layout(80).Select(p => p.y));
        }

        [Fact]
        public void A3_A4_DesignMenu_PlacesAStickerOfAPackAndLocksStickersAtTheDatasMostWithOneSelectedAndThePreviewShown()
        {
            Boot();
            AlbumPrefabs();
            GameObject generic = Prefab("Prefabs/Albums/GenericButton");
            generic.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 100);
            // The generic button carries a sprite bundle loader; the sticker buttons are made from
            // it and are only clicked once it reports done loading.
            generic.AddComponent<StarSpriteBundleLoader>();
            StarSelectionHandler selection = new GameObject("Selection").AddComponent<StarSelectionHandler>();
            StarWidgetController widget = new GameObject("Widget").AddComponent<StarWidgetController>();
            StarAlbumEditor editor = new GameObject("AlbumEditor").AddComponent<StarAlbumEditor>();
            editor.previewImage = Child<RawImage>(editor.gameObject, "Preview");
            ChooseAlbumOverlay overlay = new GameObject("Overlay").AddComponent<ChooseAlbumOverlay>();
            // The three sub-menus in order: the design menu (index 0), the sticker packs (1) and
            // the stickers of one pack (2).
            StarAlbumMenuController menus = overlay.albumMenu = AlbumMenus(editor, "add_design", "sticker_packs", "sticker_select");
            overlay.useCoverButton = Child(overlay.gameObject, "UseCover");
            AlbumMenuSetup design = menus.menus[0].AddComponent<AlbumMenuSetup>();
            DecorationCategoryOption stickers = design.stickerCategory = Wire(Child<DecorationCategoryOption>(menus.menus[0], "Stickers"));
            design.backgroundCategory = Child<DecorationCategoryOption>(menus.menus[0], "Backgrounds");
            design.characterCategory = Child<DecorationCategoryOption>(menus.menus[0], "Characters");
            AlbumStickerCategoryButton pack = ListMenu<AlbumStickerCategoryButton>(menus.menus[1]);
            pack.buyBanner = Banner(pack.gameObject);
            Wire(pack).thisButton.onClick.AddListener(pack.OnClick);
            AlbumMenuSetup select = menus.menus[2].AddComponent<AlbumMenuSetup>();
            select.stickerOptions = Child<RectTransform>(menus.menus[2], "Options").gameObject.AddComponent<AlbumDecoOptionsMenu>();
            // A 500 wide options panel, which fits four 100 wide sticker buttons to a row, as A3
            // shows.
            select.stickerOptions.GetComponent<RectTransform>().sizeDelta = new Vector2(500, 300);
            // Marks the summer pack as owned. A6 shows the value is 0 until the pack is bought,
            // and then 1.
            gtUnity.gtVariableTable.SetValue("summer_owned", 1);

            // Two stickers on the cover being edited (and their copies on the preview), under the
            // game data's most of three.
            PlayerSave.AlbumSave saved = new PlayerSave.AlbumSave();
            saved.stickerDataList.Add(new PlayerSave.AlbumSticker { bundleName = "summer", stickerName = "sun", sizeDeltaX = 120, sizeDeltaY = 80, scaleX = 1 });
            saved.stickerDataList.Add(new PlayerSave.AlbumSticker { bundleName = "summer", stickerName = "shades", sizeDeltaX = 120, sizeDeltaY = 80, scaleX = 1 });
            SelectAlbumOption option = new GameObject("Album0").AddComponent<SelectAlbumOption>();
            option.albumSave = saved;
            option.selectedBorder = Child(option.gameObject, "Border");
            UnityHost.Frame();
            selection.Select(option);
            // Editing starts only once the selected album has finished loading into the editor.
            Run(() => !StarAlbumEditor.isLoading);
            overlay.EditCover();
            UnityHost.RunFrames(10);
            // Two stickers are under the most of three, so the sticker category opens.
            Assert.Equal("Stickers", stickers.titleText.text);
            Assert.False(stickers.locked);

            // Opening a category hides the design menu and lists the packs of the game data.
            stickers.OnClick();
            Assert.False(menus.menus[0].activeSelf);
            AlbumStickerCategoryButton[] packs = menus.menus[1].GetComponentsInChildren<AlbumStickerCategoryButton>();
            Assert.Equal(new[] { "Summer Fun", "City Lights" }, packs.Select(p => p.categoryNameUI.text));
            // City Lights can't be picked, and its banner shows "Level 3" in place of a price.
            Assert.False(packs[1].thisButton.interactable);
            Assert.Equal("Level 3", packs[1].buyBanner.bannerText.text);
            packs[0].thisButton.onClick.Invoke();
            AlbumStickerCreateButton[] sun = menus.menus[2].GetComponentsInChildren<AlbumStickerCreateButton>();
            Assert.Equal(2, sun.Length);
            // The button is clicked only after its image has loaded.
            Run(() => sun[0].imageLoader.isDoneLoading);
            sun[0].OnClick();
            // The new sticker becomes the selection, so it can be read back from the selection
            // handler.
            StarAlbumSticker placed = (StarAlbumSticker)selection.selectedObj;
            Assert.Equal(new[] { "summer", "sun" }, new[] { placed.stickerPackName, placed.stickerName });
            // Still selected, held by the selection widget, it counts.
            Assert.Same(widget.transform, placed.transform.parent);
            // Two steps back, from the stickers of a pack to the packs and then to the design
            // menu.
            menus.LoadPreviousMenu();
            menus.LoadPreviousMenu();
            // Two saved stickers plus the one placed make three, the game data's most, so the
            // category locks.
            Run(() => stickers.locked);
            // A locked category opens a dialog and leaves the design menu showing, in place of
            // moving on to the packs.
            stickers.OnClick();
            Assert.True(Dialog.isOpened);
            Assert.True(menus.menus[0].activeSelf);
        }

        [Fact]
        public void A1_ExitConfirmed_LeavesTheCoverMakerWithTheDialogClosed()
        {
            Boot();
            GoTo("album_maker");
            AlbumNavigationMenu navigation = new GameObject("Navigation").AddComponent<AlbumNavigationMenu>();
            // The navigation menu finds its exit button as a child named ExitButton, so only the
            // name matters here.
            Child<Button>(navigation.gameObject, "ExitButton");
            UnityHost.Frame();
            gtUnity.gtVariableTable.SetValue("song_creation_level", 1);

            // Exit asks first. The dialog's second button confirms, and the game then heads back
            // to the first scene.
            navigation.OnClickExit();
            Dialog.secondButton.onClick.Invoke();
            // 30 * 60 frames at the host's step of 1/30 s is one minute of game time to reach the
            // scene.
            Assert.True(GamePlayer.Program.RunUntilScene(30 * 60));
            Assert.Equal(GamePlayer.Program.k_FirstScene, UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            Assert.False(Dialog.isOpened);
        }

        [Fact]
        public void A2_EditCover_ShowsTheAlbumOnceOnTheMainImageHoweverOftenItIsEdited()
        {
            Boot();
            AlbumPrefabs();
            StarSelectionHandler selection = new GameObject("Selection").AddComponent<StarSelectionHandler>();
            StarAlbumEditor editor = new GameObject("AlbumEditor").AddComponent<StarAlbumEditor>();
            editor.previewImage = Child<RawImage>(editor.gameObject, "Preview");
            ChooseAlbumOverlay overlay = new GameObject("Overlay").AddComponent<ChooseAlbumOverlay>();
            overlay.albumMenu = AlbumMenus(editor, "select_album", "add_design");
            overlay.useCoverButton = Child(overlay.gameObject, "UseCover");
            PlayerSave.AlbumSave saved = new PlayerSave.AlbumSave { backgroundData = new PlayerSave.AlbumBackground { backgroundName = "bg_beach", sizeDeltaX = 900, sizeDeltaY = 600 } };
            saved.stickerDataList.Add(new PlayerSave.AlbumSticker { bundleName = "summer", stickerName = "sun", sizeDeltaX = 120, sizeDeltaY = 80, orderInLayer = 1, scaleX = 1 });
            SelectAlbumOption option = new GameObject("Album0").AddComponent<SelectAlbumOption>();
            option.albumSave = saved;
            option.selectedBorder = Child(option.gameObject, "Border");
            UnityHost.Frame();
            selection.Select(option);

            Transform main = StarAlbumRenderer.Instance.mainDisplayImage.transform;
            // Editing twice checks that a second edit clears the first one's decorations.
            // Background plus sticker make two children; copies left from an earlier edit would
            // push the count past two.
            for (int edit = 0; edit < 2; edit++)
            {
                Run(() => !StarAlbumEditor.isLoading);
                overlay.EditCover();
                UnityHost.RunFrames(2);
                Assert.Equal(2, main.childCount);
            }
        }

        /// <summary>
        /// One finger down at from, moved to each point in turn (a frame each), then lifted.
        /// </summary>
        static void Drag(Vector2 from, params Vector2[] to)
        {
            // The first frame has the finger down at from, with a zero deltaPosition because no
            // finger was down before.
            UnityHost.SetTouches(from);
            UnityHost.Frame();
            foreach (Vector2 point in to)
            {
                // Each move reports the step from the last point as deltaPosition for one frame.
                UnityHost.SetTouches(point);
                UnityHost.Frame();
            }
            // No positions lifts every finger.
            UnityHost.SetTouches();
            UnityHost.Frame();
        }

        [Fact]
        public void A5_Background_SetFromItsMenuFollowsADragAndStaysOverTheAlbum()
        {
            Boot();
            AlbumPrefabs();
            new GameObject("Selection").AddComponent<StarSelectionHandler>();
            // The only sub-menu is "backgrounds", at index 0.
            StarAlbumMenuController menus = AlbumMenus(new GameObject("AlbumEditor").AddComponent<StarAlbumEditor>(), "backgrounds");
            AlbumSetBackgroundButton button = ListMenu<AlbumSetBackgroundButton>(menus.menus[0]);
            button.buyBanner = Banner(button.gameObject);
            Wire(button).thisButton.onClick.AddListener(button.OnClick);
            PlayerSave.AlbumSave album = new PlayerSave.AlbumSave { backgroundData = new PlayerSave.AlbumBackground { backgroundName = "bg_city", sizeDeltaX = 900, sizeDeltaY = 600 } };
            bool built = false;
            // The album is drawn on the main image first, so a background object exists before the
            // menu changes it.
            StarAlbumRenderer.Instance.RenderAlbumToMain(album, true, () => built = true);
            Run(() => built);
            StarAlbumBackground background = StarAlbumRenderer.Instance.mainDisplayImage.GetComponentInChildren<StarAlbumBackground>();
            RectTransform rect = background.GetComponent<RectTransform>();

            // The backgrounds of the game data: City Nights to buy, Beach, free, set on the album.
            menus.LoadMenu("backgrounds");
            AlbumSetBackgroundButton[] buttons = menus.menus[0].GetComponentsInChildren<AlbumSetBackgroundButton>();
            // Index 1 is City Nights, a background to buy: locked, with a price of 3 on its
            // banner.
            Assert.False(buttons[1].thisButton.interactable);
            Assert.Equal("3", buttons[1].buyBanner.costIcon.amountText.text.text);
            // Index 0 is Beach, a free background.
            buttons[0].thisButton.onClick.Invoke();
            UnityHost.Frame();
            Assert.True(buttons[0].selected_border.activeSelf);
            // The same background object stays on the album: setting a background changes it in
            // place and adds no new one.
            Assert.Same(background, StarAlbumRenderer.Instance.mainDisplayImage.GetComponentInChildren<StarAlbumBackground>());

            // The 900 wide background over the 600 square album pans 150 either way and not up or
            // down.
            background.OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
            // Deltas of (60, 20) and then (40, 20) sum to (100, 40). X moves by 100, within the
            // 150 limit, and y stays at 0 because the background is no taller than the album.
            Drag(Vector2.zero, new Vector2(60, 20), new Vector2(100, 40));
            Assert.Equal(new Vector2(100, 0), rect.anchoredPosition);
            // The first frame reports no move, as the finger was lifted before. The next frame
            // moves by (250, 100): x would reach 350 but stops at 150, and y again stays 0.
            Drag(new Vector2(250, 0), new Vector2(500, 100));
            Assert.Equal(new Vector2(150, 0), rect.anchoredPosition);
        }

        [Fact]
        public void A7_Characters_PutsARomanticContactOnTheAlbum()
        {
            Boot();
            AlbumPrefabs();
            // Adds Mia Torres as a romantic contact before the menus are built, so the romantic
            // group has someone to list.
            Event("add_contact", "Mia Torres", "romantic");
            StarAlbumMenuController menus = AlbumMenus(new GameObject("AlbumEditor").AddComponent<StarAlbumEditor>(), "characters", "romantic_contacts");
            Wire(ListMenu<CharacterGroupOption>(menus.menus[0]));
            Wire(ListMenu<CharacterOption>(menus.menus[1]));
            UnityHost.Frame();

            menus.LoadMenu("characters");
            CharacterGroupOption[] groups = menus.menus[0].GetComponentsInChildren<CharacterGroupOption>();
            Assert.Equal(new[] { "YOU", "ROMANTIC", "HANGOUT" }, groups.Select(g => g.optionText.text));
            // Index 1 is the ROMANTIC group, whose only character is the contact added above.
            groups[1].OnClick();
            CharacterOption mia = Assert.Single(menus.menus[1].GetComponentsInChildren<CharacterOption>());
            Assert.Equal("Mia Torres", mia.characterName.text);
            mia.OnClick();
            Assert.Single(StarAlbumRenderer.Instance.mainDisplayImage.GetComponentsInChildren<StarAlbumCharacter>());
        }

        [Fact]
        public void A6_BuyStickerPack_SpendsItsPriceAndUnlocksThePack()
        {
            Boot();
            GameObject menu = new GameObject("PurchaseMenu");
            AlbumDecoPurchaseMenu purchase = menu.AddComponent<AlbumDecoPurchaseMenu>();
            purchase.purchaseWindow = Child(menu, "Window");
            purchase.purchaseBanner = Banner(purchase.purchaseWindow);
            purchase.previewImage = Child<Image>(purchase.purchaseWindow, "Preview").gameObject.AddComponent<StarSpriteBundleLoader>();
            purchase.menuTitle = Child<Text>(purchase.purchaseWindow, "Title");
            purchase.description = Child<Text>(purchase.purchaseWindow, "Description");
            GameObject pack = new GameObject("SummerPack");
            AlbumStickerCategoryButton category = pack.AddComponent<AlbumStickerCategoryButton>();
            category.categoryNameUI = Child<Text>(pack, "Name");
            category.buyBanner = Banner(pack);
            category.thisButton = Child<Button>(pack, "Button");
            UnityHost.Frame();
            // The summer pack at a price of 5 premium ("prem:5"). The save doesn't mark it owned,
            // so its button stays locked.
            category.Init(null, "summer", "Summer Fun", "prem:5", 1);
            Assert.False(category.thisButton.interactable);

            category.buyBanner.buyButton.onClick.Invoke();
            Assert.True(purchase.purchaseWindow.activeSelf);
            // The description counts the pack's stickers in the game data: two, as the sun and
            // shades stickers of A3_A4.
            Assert.Equal("2 stickers", purchase.description.text);

            // Four premium is one short of the price of 5, so the purchase fails: the window stays
            // open and nothing is unlocked.
            StarPlayerInfo.Instance.m_Prem = 4;
            purchase.purchaseBanner.buyButton.onClick.Invoke();
            Assert.True(purchase.purchaseWindow.activeSelf);
            Assert.Equal(0, gtUnity.gtVariableTable.GetValue("summer_owned"));
            Assert.False(category.thisButton.interactable);

            // With 12 premium the purchase goes through: 12 − 5 leaves 7, the pack is marked
            // owned, the window closes and the pack's button unlocks.
            StarPlayerInfo.Instance.m_Prem = 12;
            purchase.purchaseBanner.buyButton.onClick.Invoke();
            Assert.Equal(7, StarPlayerInfo.Instance.m_Prem);
            Assert.Equal(1, gtUnity.gtVariableTable.GetValue("summer_owned"));
            Assert.False(purchase.purchaseWindow.activeSelf);
            Assert.True(category.thisButton.interactable);
            Assert.Equal("Summer Fun", category.buyBanner.bannerText.text);

            // A pack the game data does not list opens no window to buy it at the last price.
            category.Init(null, "winter", "Winter", "prem:5", 1);
            category.buyBanner.buyButton.onClick.Invoke();
            Assert.False(purchase.purchaseWindow.activeSelf);
        }

        [Fact]
        public void A10_AlbumSave_AnAlbumLoadedIntoTheEditorIsSavedBackAsItWas()
        {
            Boot();
            AlbumPrefabs();
            StarSelectionHandler selection = new GameObject("Selection").AddComponent<StarSelectionHandler>();
            StarAlbumEditor editor = new GameObject("AlbumEditor").AddComponent<StarAlbumEditor>();
            editor.previewImage = Child<RawImage>(editor.gameObject, "Preview");
            PlayerSave.AlbumSave saved = new PlayerSave.AlbumSave
            {
                backgroundData = new PlayerSave.AlbumBackground { backgroundName = "bg_beach", anchoredPositionX = 12, anchoredPositionY = -8, sizeDeltaX = 900, sizeDeltaY = 600 },
            };
            // The sticker is mirrored (scaleX −1), and the text has its own colour and font. Each
            // decoration has its own orderInLayer, so the round trip also checks these values and
            // the layer order.
            saved.stickerDataList.Add(new PlayerSave.AlbumSticker { bundleName = "summer", stickerName = "sun", anchoredPositionX = 40, anchoredPositionY = 60, sizeDeltaX = 120, sizeDeltaY = 80, orderInLayer = 1, scaleX = -1 });
            saved.textDataList.Add(new PlayerSave.AlbumText { textString = "Neon Hearts", fontName = "Marker", orderInLayer = 2, anchoredPositionX = -30, anchoredPositionY = 100, sizeDeltaX = 300, sizeDeltaY = 60, fontColorR = 1, fontColorG = 0.5f, fontColorB = 0.25f, fontColorA = 1, scaleX = 1 });
            PlayerSave.AlbumCharacter character = new PlayerSave.AlbumCharacter { prefabCharacterName = "npc_girl", poseName = "Pose_Wave", orderInLayer = 3, anchoredPositionX = -100, anchoredPositionY = -50, sizeDeltaX = 200, sizeDeltaY = 400, scaleX = 1 };
            character.characterCustomizations = new PlayerSave.ListCustomizations();
            // The character carries one outfit piece, converted to the save's form, so
            // customizations are part of the round trip too.
            character.characterCustomizations.customizations.Add(StarSpineInfo.ConvertCustomizationNameToPlayerInfo("girl", "top", "crop_top", "").ToProtoForm());
            saved.characterDataList.Add(character);
            // Album 0 of the player's saved albums, the slot the option names through albumIndex,
            // so saving over the loaded album has a slot to write to.
            StarPlayerInfo.Instance.SetSavedAlbum(0, saved);
            SelectAlbumOption option = new GameObject("Album0").AddComponent<SelectAlbumOption>();
            option.albumIndex = 0;
            option.albumSave = saved;
            option.selectedBorder = Child(option.gameObject, "Border");
            UnityHost.Frame();

            // Selecting the album shows it; its decorations are then edited on the main image.
            selection.Select(option);
            Run(() => !StarAlbumEditor.isLoading);
            // The preview holds one child per decoration: background, sticker, text and character.
            Assert.Equal(4, editor.previewImage.transform.childCount);
            bool built = false;
            StarAlbumRenderer.Instance.RenderAlbumToMain(saved, true, () => built = true);
            Run(() => built);
            UnityHost.RunFrames(2);

            // Saving makes a new AlbumSave object; byte-for-byte equality shows that loading and
            // saving lost or changed nothing.
            editor.SaveOverCurrentLoadedAlbum();
            Assert.NotSame(saved, option.albumSave);
            Assert.Equal(Bytes(saved), Bytes(option.albumSave));
        }

        /// <summary>
        /// Another player makes, publishes and shares an album whose cover has one background.
        /// </summary>
        static Album ShareAlbum(PayloadSecurity player, string creator, string song, string background, long baseSales)
        {
            PlayerSave.AlbumSave cover = new PlayerSave.AlbumSave { backgroundData = new PlayerSave.AlbumBackground { backgroundName = background, sizeDeltaX = 600, sizeDeltaY = 600 } };
            Album album = new Album { songName = song, genre = "pop", baseSales = baseSales, creatorName = creator };
            album.content.Add(Bytes(cover));
            UpsertAlbumsRequest upsert = new UpsertAlbumsRequest();
            upsert.albums.Add(album);
            // The upsert answers with the stored album, which carries the id that the publish
            // request then names.
            album = Post<UpsertAlbumsRequest, UpsertAlbumsResponse>(upsert, "/api/upsertalbums", player).albums[0];
            PublishAlbumsRequest publish = new PublishAlbumsRequest();
            publish.albums.Add(new Album { id = album.id });
            // Publishing sends only the id. The album it returns is the one tests use, for its id
            // and its globalKey.
            album = Post<PublishAlbumsRequest, PublishAlbumsResponse>(publish, "/api/publishalbums", player).albums[0];
            NotificationRequest share = new NotificationRequest();
            // The broadcast carries the album's id, so the album reaches the feeds of other
            // players.
            NotificationUserAlbumBroadcast broadcast = new NotificationUserAlbumBroadcast { title = song, senderName = creator };
            broadcast.albumIds.Add(album.id);
            share.notificationUserAlbumBroadcasts.Add(broadcast);
            Post<NotificationRequest, NotificationResponse>(share, "/api/notification", player);
            return album;
        }

        /// <summary>
        /// A child of type T that also has a gtImage on its object, the form the feed's bars and
        /// album images take here.
        /// </summary>
        static T Part<T>(GameObject parent, string name) where T : Component
        {
            T part = Child<T>(parent, name);
            part.gameObject.AddComponent<gtImage>();
            return part;
        }

        static string[] Backgrounds(RawImage image)
        {
            // The backgrounds drawn under an image, named through their export to the save's form,
            // which shows which album an image holds.
            return image.GetComponentsInChildren<StarAlbumBackground>().Select(b => b.ProtoExport().backgroundName).ToArray();
        }

        /// <summary>
        /// The album feed as its scene holds it.
        /// </summary>
        static StarAlbumFeed Feed()
        {
            GameObject root = new GameObject("AlbumFeed");
            root.AddComponent<RectTransform>();
            StarAlbumFeed feed = root.AddComponent<StarAlbumFeed>();
            foreach (string text in new[] { "userName", "userGuild", "songName", "songGenre", "sales", "promoter" })
            {
                // The six Text fields are set by reflection from their names, each to a child of
                // the same name.
                typeof(StarAlbumFeed).GetField(text).SetValue(feed, Child<Text>(root, text));
            }
            feed.likeButton = Child<Button>(root, "Like");
            feed.shareButton = Child<Button>(root, "Share");
            feed.skipButton = Child<Button>(root, "Skip");
            feed.profileButton = Child<Button>(root, "Profile");
            feed.promotionBar = Part<RectTransform>(root, "PromotionBar").gameObject;
            feed.songBar = Part<RectTransform>(root, "SongBar").gameObject;
            feed.hideButtonImage = Part<RectTransform>(root, "HideButton").gameObject;
            feed.songSales = Part<RectTransform>(root, "SongSales").gameObject;
            feed.nameBar = Part<RectTransform>(root, "NameBar").gameObject;
            feed.message = Child(root, "NoAlbums");
            feed.waitMessage = Child(root, "Wait");
            feed.currentAlbum = Part<RawImage>(root, "CurrentAlbum");
            feed.previousAlbum = Part<RawImage>(root, "PreviousAlbum");
            feed.queuedAlbum = Part<RawImage>(root, "QueuedAlbum");
            return feed;
        }

        [Fact]
        public void A11_UseCover_WithNoSongUnderWayKeepsTheCoverAndLeavesTheEditor()
        {
            Boot();
            // Another player is logged in only to check afterwards that no broadcast reached them.
            PayloadSecurity fan = LogInOther("device-fan").Security;
            GoTo("album_maker");
            StarSelectionHandler selection = new GameObject("Selection").AddComponent<StarSelectionHandler>();
            ChooseAlbumOverlay overlay = new GameObject("Overlay").AddComponent<ChooseAlbumOverlay>();
            overlay.useCoverButton = Child(overlay.gameObject, "UseCover");
            SelectAlbumOption option = new GameObject("Album1").AddComponent<SelectAlbumOption>();
            // Album slot 1 is used, so the assertion below tells the chosen slot apart from the
            // default 0.
            option.albumIndex = 1;
            option.albumSave = new PlayerSave.AlbumSave();
            option.selectedBorder = Child(option.gameObject, "Border");
            UnityHost.Frame();
            selection.Select(option);

            overlay.UseCover();
            Assert.True(GamePlayer.Program.RunUntilScene(30 * 60));
            Assert.Equal(GamePlayer.Program.k_FirstScene, UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            // With no song under way the cover is only kept as the active album: its slot becomes
            // active_album_index and nothing is shared.
            Assert.Equal(1, gtUnity.gtVariableTable.GetValue("active_album_index"));
            Assert.Empty(ServerSync(fan).notificationUserAlbumBroadcasts);
        }

        [Fact]
        public void A11_UseCover_PublishesTheCoverAsTheSongsAlbumThatAnotherPlayersFeedShows()
        {
            Boot();
            AlbumPrefabs();
            Client fan = LogInOther("device-fan");
            Client author = Current();
            // Starts the song "Neon Nights", so that using the cover has a song to attach the
            // album to.
            StarPlayerInfo.songLoopStart(new gtUnity.Manager.QuestEventData { eventParams = { "Neon Nights" } });
            gtUnity.gtVariableTable.SetValue("song_creation_level", 1);
            StarPlayerInfo.Instance.m_CurFame = 2000;
            StarSelectionHandler selection = new GameObject("Selection").AddComponent<StarSelectionHandler>();
            ChooseAlbumOverlay overlay = new GameObject("Overlay").AddComponent<ChooseAlbumOverlay>();
            overlay.useCoverButton = Child(overlay.gameObject, "UseCover");
            SelectAlbumOption option = new GameObject("Album0").AddComponent<SelectAlbumOption>();
            option.albumSave = new PlayerSave.AlbumSave { backgroundData = new PlayerSave.AlbumBackground { backgroundName = "bg_beach", sizeDeltaX = 600, sizeDeltaY = 600 } };
            option.selectedBorder = Child(option.gameObject, "Border");
            // The album maker's picture of the album, as the engine draws it.
            byte[] picture = { 0x89, 0x50, 0x4E, 0x47 };
            File.WriteAllBytes(StarAlbumRenderer.GetMainAlbumTextureFilePath(), picture);
            UnityHost.Frame();
            selection.Select(option);
            Assert.True(overlay.useCoverButton.activeSelf);

            // The cover goes up as the song's album and is published; its picture becomes the
            // player's current cover when it is fetched again.
            overlay.UseCover();
            StarPlayerInfo.SongInfo song = StarPlayerInfo.Instance.GetCurrentSong();
            // The song is on the server once it has a global key, and the share is done once no
            // notice is in progress.
            Run(() => song.m_GlobalKey != string.Empty && !StarNoticeProcess.InProgress);
            bool fetched = false;
            StarAlbumRenderer.DownloadAndSaveMostRecentAlbum(() => fetched = true);
            Run(() => fetched);
            // The downloaded cover becomes the active album picture, with the same bytes that were
            // uploaded.
            Assert.Equal(picture, File.ReadAllBytes(StarAlbumRenderer.GetActiveAlbumTextureFilePath()));

            Use(fan);
            Sync();
            StarAlbumFeed feed = Feed();
            UnityHost.Frame();
            feed.Open();
            Run(() => feed.likeButton.interactable, 60);
            // The fan's feed shows the song's name and its sales of 32500.
            Assert.Equal(("Neon Nights", "32500"), (feed.songName.text, feed.sales.text));
            Assert.Equal(new[] { "bg_beach" }, Backgrounds(feed.currentAlbum));

            // The fan's like is a vote: the author's inspiration meter learns the sales it made.
            feed.OnLikeButtonClicked();
            Run(() => feed.message.activeSelf, 60);
            Use(author);
            InspMeter();
            Run(() => StarPlayerInfo.Instance.SongVoteReceivedMessages.Count == 1);
            // The author learns 1625 in sales from the fan's vote. This matches one twentieth of
            // 32500, the same share as in the feed test, where a like raises 2000 to 2100.
            Assert.Equal(1625, StarPlayerInfo.Instance.SongVoteReceivedMessages[0].currentServerSalesFromVotes);
        }

        [Fact]
        public void A12_AlbumFeed_PassesOverABlockedAuthorsAlbumAndAcksIt()
        {
            Boot();
            AlbumPrefabs();
            PayloadSecurity zoe = LogInOther("device-zoe").Security;
            PayloadSecurity bob = LogInOther("device-bob").Security;
            ShareAlbum(zoe, "Zoe Quinn", "Neon Hearts", "bg_beach", 2000);
            Album second = ShareAlbum(bob, "Bob Marsh", "Night Drive", "bg_city", 1000);
            // Zoe is blocked in the player's save.
            PlayerSave.PlayerGameData save = (PlayerSave.PlayerGameData)typeof(StarPlayerInfo).GetProperty("Game", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(StarPlayerInfo.Instance);
            save.blockedPlayerIDs.Add(zoe.zenmetorId);
            // The sync carries the save with its block list up to the server before the feed
            // opens.
            Sync();

            StarAlbumFeed feed = Feed();
            UnityHost.Frame();
            feed.Open();
            Run(() => feed.likeButton.interactable, 60);
            // Zoe's album, shared first, is passed over, and Bob's is the first one shown.
            Assert.Equal(("Night Drive", "Bob Marsh"), (feed.songName.text, feed.userName.text));
            // The player's own sync lists only Bob's album, so Zoe's was acked when the feed
            // passed over it.
            Assert.Equal(new[] { second.id }, Post<SyncRequest, SyncResponse>(new SyncRequest(), "/api/sync").notificationUserAlbumBroadcasts.SelectMany(b => b.albumIds));
        }

        [Fact]
        public void A12_AlbumFeed_ShowsSharedAlbumsOneByOneAndLikesResharesAndAcksThem()
        {
            Boot();
            AlbumPrefabs();
            PayloadSecurity zoe = LogInOther("device-zoe").Security;
            PayloadSecurity bob = LogInOther("device-bob").Security;
            Album first = ShareAlbum(zoe, "Zoe Quinn", "Neon Hearts", "bg_beach", 2000);
            Album second = ShareAlbum(bob, "Bob Marsh", "Night Drive", "bg_city", 1000);
            StarSyncProcess.Sync();
            Run(() => !StarSyncProcess.InProgress);
            // Both shared albums reach the client as album messages before the feed opens.
            Assert.Equal(2, NetworkManager.Instance.userInfo.albumMsgs.Count);

            StarAlbumFeed feed = Feed();
            RawImage[] images = { feed.currentAlbum, feed.previousAlbum, feed.queuedAlbum };
            UnityHost.Frame();
            feed.Open();

            Run(() => feed.likeButton.interactable, 60);
            // The earlier share, Zoe's, comes first. Its sales are the baseSales it was shared
            // with.
            Assert.Equal(("Neon Hearts", "pop", "2000", "Zoe Quinn"), (feed.songName.text, feed.songGenre.text, feed.sales.text, feed.userName.text));
            Assert.Equal(new[] { "bg_beach" }, Backgrounds(feed.currentAlbum));
            // The album being shown sits at x 0; albums sliding in or out are off that spot.
            Assert.Equal(0f, feed.currentAlbum.GetComponent<RectTransform>().anchoredPosition.x);

            // A like votes, then the feed acks the album and moves on. The album sliding out keeps
            // what it showed: the next one is drawn on another image.
            feed.OnLikeButtonClicked();
            // The sales rise from 2000 to 2100 right after the like, before the next album comes
            // in.
            Assert.Equal("2100", feed.sales.text);
            Run(() => images.Any(i => Backgrounds(i).Contains("bg_city")));
            // Exactly one image has slid out to the left, and it still shows Zoe's album and not
            // the next one.
            RawImage leaving = images.Single(i => i.GetComponent<RectTransform>().anchoredPosition.x < 0f);
            Assert.DoesNotContain("bg_city", Backgrounds(leaving));
            Run(() => feed.likeButton.interactable, 60);
            Assert.Equal(("Night Drive", "1000", "Bob Marsh"), (feed.songName.text, feed.sales.text, feed.userName.text));
            Assert.Equal(new[] { "bg_city" }, Backgrounds(feed.currentAlbum));
            Assert.Equal(0f, feed.currentAlbum.GetComponent<RectTransform>().anchoredPosition.x);
            RankLeaderboardRequest rank = new RankLeaderboardRequest();
            rank.rankLeaderboard.Add(new RankLeaderboard { key = first.globalKey });
            rank.rankLeaderboard[0].albumIds.Add(first.id);
            // The leaderboard ranks the liked album at 2100, so the vote was stored on the server
            // and not only shown.
            Assert.Equal(2100, Post<RankLeaderboardRequest, RankLeaderboardResponse>(rank, "/api/rankleaderboard").rankLeaderboardList[0].leaderboardEntries[0].score);
            // Only Bob's album is still waiting for the player, so Zoe's was acked after the like.
            Assert.Equal(new[] { second.id }, Post<SyncRequest, SyncResponse>(new SyncRequest(), "/api/sync").notificationUserAlbumBroadcasts.SelectMany(b => b.albumIds));

            // A reshare shares the album with the others and likes it; then nothing is left.
            feed.OnPromoteButtonClicked();
            Run(() => feed.message.activeSelf && !StarNoticeProcess.InProgress, 60);
            // Zoe's sync holds a broadcast from the player with Bob's album id: a reshare shares
            // the album that is showing.
            NotificationUserAlbumBroadcast reshared = Post<SyncRequest, SyncResponse>(new SyncRequest(), "/api/sync", zoe).notificationUserAlbumBroadcasts.Single(b => b.senderId == Me);
            Assert.Equal(new[] { second.id }, reshared.albumIds);
            // After the reshare no album message is left on the client, and the server has none
            // waiting for the player.
            Assert.Empty(NetworkManager.Instance.userInfo.albumMsgs);
            Assert.Empty(Post<SyncRequest, SyncResponse>(new SyncRequest(), "/api/sync").notificationUserAlbumBroadcasts);
        }
    }
}
