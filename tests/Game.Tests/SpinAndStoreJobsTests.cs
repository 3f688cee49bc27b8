using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using gtUnity;
using gtUnity.Manager;
using gtUnity.UI;
using Zenmetor.Plugins.AAds;
using Zenmetor.Plugins.ACustomerSupport;
using Zenmetor.Plugins.AInAppPurchase;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // Jobs D1-D5 (the daily spin wheel, seeded) and the headless parts of M1-M6 (store, ads, support,
    // sale and promo popups) in the booted game; the store stand-in sells nothing unless the test
    // hands over a receipt.
    public class SpinAndStoreJobsTests : ServerJobsBase
    {
        /// <summary>
        /// NewAppRun comes before the reset. The reset is done here and not in Boot, so a test such
        /// as M2 can deliver receipts between the reset and the first frame.
        /// </summary>
        public SpinAndStoreJobsTests()
        {
            NewAppRun();
            UnityHost.Reset("loadscene", gtGameManager.kLoadLevelScene, GamePlayer.Program.k_FirstScene);
        }

        /// <summary>
        /// The BUILD_TYPE property is static and outlives the test. It is set back before the base
        /// teardown so later tests start with the same build type.
        /// </summary>
        public override void Dispose()
        {
            AJavaTools.Properties.SetProperty("BUILD_TYPE", "google");
            base.Dispose();
        }

        #region Helpers

        /// <summary>
        /// The statics a new run of the app starts with: the daily spin's kept wheel, and the store
        /// wrapper with the store's own listeners and owned receipts (UnityHost.Reset does not reach them).
        /// </summary>
        static void NewAppRun()
        {
            // Covers both non-public and public statics, because the fields cleared below are
            // reached by name whatever their access.
            const BindingFlags statics = BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
            ((IList)typeof(DailySpinManager).GetField("slots", statics).GetValue(null)).Clear();
            typeof(DailySpinManager).GetField("savedNumberOfSpins", statics).SetValue(null, 0);
            // Together with the cleared slot list, a zero spin count, -1 here and hasSpin true,
            // these are the values a new run starts with.
            typeof(DailySpinManager).GetField("savedPrizeIndex", statics).SetValue(null, -1);
            typeof(DailySpinManager).GetField("hasSpin", statics).SetValue(null, true);
            // With the instance cleared, the next AIAPManager.Instance is a new manager.
            typeof(AIAPManager).GetField("mInstance", statics).SetValue(null, null);
            Type store = typeof(AInAppPurchase);
            // The store's static listener delegates are nulled, so handlers registered by an
            // earlier test's managers are not called again.
            foreach (string listeners in new[] { "ReceiptReceived", "PurchaseFailed", "PurchaseCancelled", "StoreItemsReceived" })
                store.GetField(listeners, statics).SetValue(null, null);
            ((IList)store.GetField("Owned", statics).GetValue(null)).Clear();
        }

        // The first scene was set up by the constructor (or the test, for a next start).
        new static void Boot()
        {
            // Hides the base Boot and does no reset, since the constructor or the test has already
            // done it.
            GamePlayer.Program.BuildLoadScene();
            Assert.True(GamePlayer.Program.RunUntilScene(30 * 60));
        }

        /// <summary>The daily_spin scene: the wheel with its six slots, the two characters, the popups.</summary>
        static DailySpinManager OpenDailySpin()
        {
            // At most 30 * 20 = 600 frames are allowed for the transition.
            GoTo("daily_spin", 30 * 20);
            GameObject root = new GameObject("DailySpin");
            // Components added to an inactive object do not run Awake or OnEnable until it is
            // activated, so every field below is set before the manager starts.
            root.SetActive(false);
            DailySpinManager spin = root.AddComponent<DailySpinManager>();
            spin.wheel = Child<RectTransform>(root, "Wheel").gameObject;
            spin.spinningTime = 1;
            spin.targetFPS = 30;
            // A straight curve from (0,0) to (1,1), so the spin's easing is linear.
            spin.test = new AnimationCurve(new Keyframe(0f, 0f), new Keyframe(1f, 1f));
            spin.playerObject = Node(root, "Player");
            foreach (string character in new[] { "Boy", "Girl" })
                Child<StarSpineComponent>(spin.playerObject, character).gameObject.AddComponent<StarCustomizationOverride>();
            // Each slot gets "Special" as child 0 and "Icon" as child 1, with the "Amount" node
            // and its "Text" under the icon. Icon and Amount read the slots by exactly these
            // indexes.
            for (int i = 0; i < 6; i++)
            {
                GameObject slot = Child<Image>(root, "Slot" + i).gameObject;
                slot.AddComponent<gtImage>();
                slot.AddComponent<Animator>();
                Node(slot, "Special");
                Child<Text>(Node(Child<Image>(slot, "Icon").gameObject, "Amount"), "Text");
                spin.sceneSlots.Add(slot);
            }
            // Wire fills the remaining public fields. The animators and images below can only be
            // added after that, to the objects it created.
            Wire(spin);
            spin.spinButton.gameObject.AddComponent<Animator>();
            spin.wheelLights.AddComponent<Animator>();
            spin.spotlights.AddComponent<Animator>();
            foreach (GameObject panel in new[] { spin.popup, spin.spinAgain })
                panel.AddComponent<RectTransform>().gameObject.AddComponent<gtImage>();
            root.SetActive(true);
            // Two frames let the manager start and lay out the wheel before the test reads it.
            UnityHost.RunFrames(2);
            return spin;
        }

        // What a wheel slot shows: its thumbnail and, for an amount, the amount.
        static string Icon(DailySpinManager spin, int slot)
        {
            // Child 1 is "Icon". Its sprite name is the slot's thumbnail, for example
            // "energy_icon".
            return spin.sceneSlots[slot].transform.GetChild(1).GetComponent<Image>().sprite.name;
        }

        static string Amount(DailySpinManager spin, int slot)
        {
            Transform amount = spin.sceneSlots[slot].transform.GetChild(1).GetChild(0);
            // Returns null when the "Amount" node is hidden, meaning the slot has no amount.
            return amount.gameObject.activeSelf ? amount.GetChild(0).GetComponent<Text>().text : null;
        }

        static string[] Wheel(DailySpinManager spin)
        {
            // A null amount joins as nothing. A clothing slot reads "blouse_icon " with a trailing
            // space, and an amount slot reads, for example, "energy_icon 5".
            return Enumerable.Range(0, 6).Select(i => Icon(spin, i) + " " + Amount(spin, i)).ToArray();
        }

        /// <summary>The slot under the pointer: slot i covers the wheel angles 60i-30 to 60i+30.</summary>
        static int StopSlot(DailySpinManager spin)
        {
            float z = spin.wheel.GetComponent<RectTransform>().eulerAngles.z;
            // Shifts by 30 degrees and wraps into 0 to 360, negatives included. For z = 350: 380 %
            // 360 = 20, giving slot 0. For z = -40: -10 becomes 350, giving slot 5. For z = 95:
            // 125 / 60 gives slot 2.
            return (int)(((z + 30f) % 360f + 360f) % 360f / 60f);
        }

        /// <summary>Runs the free or bought spin to its end and returns the slot it stopped on.</summary>
        static int Spin(DailySpinManager spin)
        {
            spin.OnSpinButtonClicked();
            // Reads the slot under the pointer after 40 frames.
            UnityHost.RunFrames(40);
            return StopSlot(spin);
        }

        /// <summary>A player on a fixed day with a fixed id, so the spin's seed is the same each run.</summary>
        static StarPlayerInfo SeededPlayer()
        {
            NetworkUserProxy.Instance.ZenmetorId = "spin-player";
            StarPlayerInfo player = StarPlayerInfo.Instance;
            // The id and m_LastDressed are held fixed, so the wheel and the spin come out the same
            // on every run.
            player.m_LastDressed = new DateTime(2020, 5, 1, 9, 0, 0);
            return player;
        }

        /// <summary>
        /// Boots with what the scenes hold for sales: the NPC prefabs on the game manager, the sale,
        /// promo and dialog prefabs, and the first scene's camera.
        /// </summary>
        static void BootWithSales()
        {
            // The resources and prefabs are registered after the load scene is built but before
            // any frame runs, so the boot can find them.
            GamePlayer.Program.BuildLoadScene();
            GameObject manager = GameObject.Find("GameManager");
            GameObject npc = new GameObject("npc_girl");
            UnityHost.RegisterResource("Characters/npc_girl", npc);
            npc.AddComponent<StarSpineComponent>().gameObject.AddComponent<Renderer>();
            manager.GetComponent<StarNPCPrefabManager>().npcPrefabs.Add(new StarNPCPrefabManager.NPCPrefab { npcId = "npc_girl", name = "Mia", prefab = npc });
            Prefab<PopupDialog>("HudPrefab/PopupDialog");
            // The reward object is taken from the wired sale menu, then given its own reward
            // component and wired in turn.
            StarOneTimeSaleMenu sale = Prefab<StarOneTimeSaleMenu>("HudPrefab/OneTimeSaleCanvas");
            sale.FirstRewardObject.AddComponent<StarOneTimeSaleMenuReward>();
            Wire(sale.FirstRewardObject.GetComponent<StarOneTimeSaleMenuReward>());
            // The store button is placed at (300, -400, 0). M6 checks that the visit button ends
            // up at that position while the store button stays hidden.
            Prefab<StarBrandPromoMenu>("HudPrefab/BrandPromoCanvas").ButtonGoToStore.transform.localPosition = new Vector3(300f, -400f, 0f);
            ArriveWithCamera(GamePlayer.Program.k_FirstScene);
        }

        /// <summary>Runs until the scene has loaded, gives it the camera it holds, and runs until it is in view.</summary>
        static void ArriveWithCamera(string scene)
        {
            Assert.True(UnityHost.RunUntil(() =>
            {
                // In the load-level scene the transition object is created if none exists, so the
                // transition can go on.
                if (SceneManager.GetActiveScene().name == gtGameManager.kLoadLevelScene && UnityEngine.Object.FindObjectOfType<StarLoadLevelTransition>() == null)
                    new GameObject("LoadLevel").AddComponent<StarLoadLevelTransition>();
                // The wait ends in the target scene while it still has no SceneCamera, so the
                // camera below is added only once.
                return SceneManager.GetActiveScene().name == scene && gtUnity.Objects.SceneCamera.Instance == null;
            }, 30 * 60));
            new GameObject("SceneCamera").AddComponent<Camera>().gameObject.AddComponent<gtUnity.Objects.SceneCamera>();
            Assert.True(GamePlayer.Program.RunUntilScene(30 * 60));
            UnityHost.RunFrames(2);
        }

        static T Prefab<T>(string path) where T : Component
        {
            // The prefab is named after the last part of the path. Its instances are then called
            // "PopupDialog(Clone)" and the like, which Dialog searches for.
            GameObject prefab = new GameObject(Path.GetFileName(path));
            UnityHost.RegisterResource(path, prefab);
            prefab.AddComponent<Canvas>();
            return Wire(prefab.AddComponent<T>());
        }

        static PopupDialog Dialog()
        {
            GameObject dialog = GameObject.Find("PopupDialog(Clone)");
            // Returns null while no dialog instance exists.
            return dialog != null ? dialog.GetComponent<PopupDialog>() : null;
        }

        #endregion

        [Fact]
        public void D1_DailySpinWheel_IsBuiltFromTheWeeksTemplateWithoutOwnedClothesAndRestoredOnReturn()
        {
            Boot();
            StarPlayerInfo player = SeededPlayer();
            // The player already owns a pink crop top, and the wheel must leave out clothes the
            // player owns.
            player.GiveCustomization(StarSpineInfo.ConvertCustomizationNameToPlayerInfo("girl", "top", "crop_top", "pink"));

            DailySpinManager spin = OpenDailySpin();
            Assert.Equal(new[] { "white", "pink", "red", "blue", "black", "pink" }.Select(ColorUtil.ConvertColorNameToColor),
                spin.sceneSlots.Select(s => s.GetComponent<Image>().color));
            // Only slot 0, the week's main prize, shows its "Special" marker.
            Assert.Equal(new[] { true, false, false, false, false, false }, spin.sceneSlots.Select(s => s.transform.GetChild(0).gameObject.activeSelf));
            string[] wheel = Wheel(spin);
            Assert.Equal("blouse_icon ", wheel[0]);
            Assert.Equal("skirt_icon ", wheel[1]);
            Assert.Matches("^cash_(small 100|mid 250|big 500)$", wheel[2]);
            Assert.Matches("^cash_(small 100|mid 250|big 500)$", wheel[3]);
            // The two cash slots show different amounts.
            Assert.NotEqual(wheel[2], wheel[3]);
            Assert.Equal(new[] { "energy_icon 5", "prem_icon 3" }, wheel.Skip(4));
            StarPlayerInfo.Customization preview = spin.playerObject.transform.GetChild(1).GetComponent<StarCustomizationOverride>().girlOverrideCustomizations.Single();
            Assert.Equal("top blouse", preview.slotName + " " + preview.customizationName);

            // Back from another scene without leaving the wheel: the same wheel is shown again.
            GoTo(GamePlayer.Program.k_FirstScene, 30 * 20);
            Assert.Equal(wheel, Wheel(OpenDailySpin()));

            // The week's prize owned, and the pick of another week lands on weeks still to come: week 0's wheel.
            player.GiveCustomization(StarSpineInfo.ConvertCustomizationNameToPlayerInfo("girl", "top", "blouse", "white"));
            // The four parallel columns of the weekly list: template, date, item and thumbnail.
            SList[] weeks = new[] { "templates", "dates", "items", "thumbnails" }.Select(c => gtVariableTable.ListManager.GetList(gtHelpers.Hash("female_daily_login:" + c))).ToArray();
            string[] futureWeek = { "spin_week1", "2999-01-01", "clothing;bottom;skirt;pink", "skirt_icon" };
            try
            {
                for (int week = 0; week < 3; week++)
                    for (int c = 0; c < 4; c++)
                        weeks[c].items.Add(futureWeek[c]);
                GoTo(GamePlayer.Program.k_FirstScene, 30 * 20);
                NewAppRun();
                Assert.Equal("blouse_icon ", Wheel(OpenDailySpin())[0]);
            }
            finally
            {
                // Keeps only the first entry of each column, undoing the rows added above for
                // later tests in the same process.
                foreach (SList column in weeks)
                    column.items.RemoveRange(1, column.numItems - 1);
            }
        }

        [Fact]
        public void D2_Spin_StopsOnAWeightedSlotGivesItsPrizeAndSwapsThatSlot()
        {
            Boot();
            StarPlayerInfo player = SeededPlayer();
            DailySpinManager spin = OpenDailySpin();
            string[] before = Wheel(spin);
            int[] wallet = { player.m_Cash, player.m_CurEnergy, player.m_Prem, player.m_CurStyle };

            int won = Spin(spin);
            Assert.Equal(Icon(spin, won), spin.popupRewardImage.sprite.name);
            string amount = Amount(spin, won);
            Assert.Equal(amount != null, spin.popupNumberBack.activeSelf);
            Assert.Equal(amount ?? "", amount != null ? spin.popupNumberBackText.text : "");
            spin.OnThanksClicked();

            // The prize shown is the prize given: its amount of cash, energy or prem, or the piece with its style points.
            string icon = Icon(spin, won);
            // Maps the thumbnail to a wallet slot. For example, "cash_mid" with amount "250" adds
            // 250 to wallet[0], and "blouse_icon" adds 15 style points.
            int kind = icon.StartsWith("cash") ? 0 : icon == "energy_icon" ? 1 : icon == "prem_icon" ? 2 : 3;
            wallet[kind] += kind < 3 ? int.Parse(amount) : icon == "blouse_icon" ? 15 : 5;
            Assert.Equal(wallet, new[] { player.m_Cash, player.m_CurEnergy, player.m_Prem, player.m_CurStyle });
            if (icon == "blouse_icon")
                Assert.True(player.OwnsCustomization(StarSpineInfo.ConvertCustomizationNameToPlayerInfo("girl", "top", "blouse", "white")));
            // After 30 frames the won slot shows a different prize.
            UnityHost.RunFrames(30);
            Assert.NotEqual(before[won], Wheel(spin)[won]);
        }

        [Fact]
        public void D3_SpinAgain_CostsTheNextPriceInPremAndIsRefusedWhenThePlayerCannotPay()
        {
            Boot();
            StarPlayerInfo player = SeededPlayer();
            DailySpinManager spin = OpenDailySpin();
            Spin(spin);
            spin.OnThanksClicked();
            // The first bought spin is shown to cost 5.
            Assert.Equal("x5", spin.spinAgainText.text);

            // With 7 prem the spin is bought: 7 - 5 = 2. The purchase_spin key stays at 1 until
            // that spin is used.
            player.m_Prem = 7;
            spin.OnSpinAgainClicked();
            Assert.Equal(2, player.m_Prem);
            Assert.Equal(1, PlayerPrefs.GetInt("purchase_spin"));
            Assert.True(spin.spinButton.enabled);
            Spin(spin);
            Assert.False(PlayerPrefs.HasKey("purchase_spin"));
            spin.OnThanksClicked();
            Assert.Equal("x10", spin.spinAgainText.text);

            // The next price is 10. With 9 prem the purchase is refused, and neither prem nor the
            // key changes.
            player.m_Prem = 9;
            spin.OnSpinAgainClicked();
            Assert.Equal(9, player.m_Prem);
            Assert.False(PlayerPrefs.HasKey("purchase_spin"));
        }

        [Fact]
        public void D4_InfoAndLeave_ShowTheRulesAndLeavingGoesHomeAndDropsTheWheel()
        {
            Boot();
            SeededPlayer();
            DailySpinManager spin = OpenDailySpin();
            spin.OnInfoButtonClicked();
            Assert.True(StarDialogManager.Instance.isOpened);
            StarDialogManager.Instance.Hide();
            Spin(spin);
            spin.OnThanksClicked();
            UnityHost.RunFrames(30);
            // After a win, the swapped slot repeats another prize, so fewer than six slots differ.
            Assert.True(Wheel(spin).Distinct().Count() < 6);

            spin.OnLeaveClicked();
            Assert.True(GamePlayer.Program.RunUntilScene(30 * 20));
            Assert.Equal(GamePlayer.Program.k_FirstScene, SceneManager.GetActiveScene().name);
            // Leaving drops the wheel, so reopening builds six distinct slots again.
            Assert.Equal(6, Wheel(OpenDailySpin()).Distinct().Count());
        }

        [Fact]
        public void D5_QuitMidSpin_KeepsThePrizeForTheNextStart()
        {
            Boot();
            SeededPlayer();
            DailySpinManager spin = OpenDailySpin();
            spin.OnSpinButtonClicked();
            // The test quits five frames into the spin, then runs 35 more frames so the wheel
            // stops.
            UnityHost.RunFrames(5);
            UnityHost.Quit();
            UnityHost.RunFrames(35);
            int won = StopSlot(spin);
            Assert.NotEmpty(PlayerPrefs.GetString("prizeType"));
            // The kept type is a prefix of the won thumbnail, for example "cash" for "cash_mid".
            Assert.StartsWith(PlayerPrefs.GetString("prizeType"), Icon(spin, won));
            Assert.Equal(Amount(spin, won), PlayerPrefs.GetString("prizeInfo").Split(';')[0]);

            // Claimed before the quit: nothing is kept.
            spin.OnThanksClicked();
            // The key is deleted, so a key seen after this quit could only have been written by
            // the quit.
            PlayerPrefs.DeleteKey("prizeType");
            UnityHost.Quit();
            Assert.False(PlayerPrefs.HasKey("prizeType"));

            // A spin bought but not spun yet has won nothing: nothing is kept.
            StarPlayerInfo.Instance.m_Prem = 10;
            spin.OnSpinAgainClicked();
            UnityHost.Quit();
            Assert.False(PlayerPrefs.HasKey("prizeType"));
        }

        [Fact]
        public void M1_IapPurchase_IsPaidOnlyForTheStoresReceiptOfAKnownProduct()
        {
            Boot();
            StarPlayerInfo player = StarPlayerInfo.Instance;
            int prem = player.m_Prem;
            bool? paid = null;

            // The store sells nothing: the purchase fails and nothing is paid.
            StarIAPValidator.Instance.AttemptPurchase("prem_pack_small", ok => paid = ok);
            Assert.False(paid);
            Assert.Equal(prem, player.m_Prem);

            // Where the store reports no failure (Amazon) the purchase waits for the receipt.
            AJavaTools.Properties.SetProperty("BUILD_TYPE", "amazon");
            paid = null;
            StarIAPValidator.Instance.AttemptPurchase("prem_pack_small", ok => paid = ok);
            Assert.Null(paid);
            // The receipt is paid: 50 prem, a dialog, and no receipt left pending.
            AInAppPurchase.DeliverReceipt(new Receipt("prem_pack_small", ItemType.Consumable, "token-1", "{}"));
            Assert.True(paid);
            Assert.Equal(prem + 50, player.m_Prem);
            Assert.True(StarDialogManager.Instance.isOpened);
            Assert.Empty(AIAPManager.Instance.PendingReceipts);

            // A receipt of no product is refused; a paid one is not paid again when the store restores.
            AInAppPurchase.DeliverReceipt(new Receipt("free_gems", ItemType.Consumable, "token-2", "{}"));
            AInAppPurchase.QueryOwnedItems();
            Assert.Equal(prem + 50, player.m_Prem);
        }

        [Fact]
        public void M2_RestoreAtTheFirstScene_PaysAReceiptDeliveredDuringTheBootOnceAndNotesOwnedManagedItems()
        {
            // The load scene is built by hand, so both receipts arrive before the boot has run a
            // single frame.
            GamePlayer.Program.BuildLoadScene();
            AInAppPurchase.DeliverReceipt(new Receipt("prem_pack_small", ItemType.Consumable, "boot-1", "{}"));
            AInAppPurchase.DeliverReceipt(new Receipt("vip_pass", ItemType.Managed, "boot-2", "{}"));
            Assert.True(GamePlayer.Program.RunUntilScene(30 * 60));

            StarPlayerInfo player = StarPlayerInfo.Instance;
            // 10 prem at the start plus the 50 of the small pack, paid once and without a popup.
            Assert.Equal(10 + 50, player.m_Prem);
            Assert.False(StarDialogManager.Instance.isOpened);
            Assert.Contains("vip_pass", AIAPManager.Instance.ManagedSkus);
            // Restoring runs once a session; the store lists nothing it sells.
            AIAPManager.Instance.QueryOwnedItems(null);
            Assert.False(StarIAPValidator.Instance.SupressIAPSuccessPopup);
            AIAPManager.Instance.QueryStoreItems();
            Assert.Empty(AIAPManager.Instance.ValidProducts);
        }

        [Fact]
        public void M3_AdRewards_CreditVideosAndTheOfferWallAndPlayhavenActionsReachTheStore()
        {
            Boot();
            StarPlayerInfo player = StarPlayerInfo.Instance;
            AllAds ads = AAdsManager.Instance.allAds;
            Reward video = new Reward("adcolony", "gems", 2);

            // Showing before any ad is filled pays nothing, so prem stays at the starting 10.
            AAdsManager.Instance.ShowVideoAds("rewarded_video");
            Assert.Equal(10, player.m_Prem);
            ads.RewardedVideo.Fill("rewarded_video", video);
            Assert.True(AAdsManager.Instance.IsVideoAdsLoaded("rewarded_video"));
            AAdsManager.Instance.ShowVideoAds("rewarded_video");
            Assert.True(video.Confirmed);
            // A filled video is confirmed and pays its 2: 10 + 2 = 12.
            Assert.Equal(12, player.m_Prem);

            ads.OfferWall.AddRewards(new Reward("offerwall", "gems", 5), new Reward("offerwall", "gems", 3));
            AAdsManager.Instance.OfferWallQueryRewards();
            // The offer wall pays both rewards: 12 + 5 + 3 = 20.
            Assert.Equal(20, player.m_Prem);

            // A Playhaven action that is no game link asks the store for that product (which sells nothing).
            int logged = AStatsManager.LoggedEvents.Count;
            // The link is a game link and must not request a purchase. The plain product name must
            // request exactly one.
            ads.Playhaven.ReceiveCustomAction("zenmetor://store");
            ads.Playhaven.ReceiveCustomAction("prem_pack_small");
            Assert.Equal(new[] { "purchase_requested:prem_pack_small" }, AStatsManager.LoggedEvents.Skip(logged).Where(e => e.StartsWith("purchase_requested")));
            Assert.Equal(20, player.m_Prem);
        }

        [Fact]
        public void M4_CustomerSupport_KnowsThePlayerAndPassesOnTheUnreadCount()
        {
            // Support data is cleared and the social login is logged out before the boot, so the
            // social-login id key can only be absent.
            CustomerSupport.UserData.Clear();
            FB.Logout();
            Boot();
            Assert.Equal(NetworkUserProxy.Instance.ZenmetorId, CustomerSupport.UserId);
            Assert.Equal(AJavaTools.DeviceInfo.GetAndroidID(), CustomerSupport.UserData["Android_ID"]);
            Assert.Equal(AndroidQualitySettings.Quality.Tier.ToString(), CustomerSupport.UserData["Device_Tier"]);
            Assert.False(CustomerSupport.UserData.ContainsKey("Facebook_ID"));

            int unread = -1;
            ACSManager.Instance.onUpdateNotificationCount += count => unread = count;
            CustomerSupport.NotificationCount = 3;
            // The unread count of 3 reaches the handler only after a pause, a resume and two
            // frames.
            UnityHost.Pause(true);
            UnityHost.Pause(false);
            UnityHost.RunFrames(2);
            Assert.Equal(3, unread);
            ACSManager.Instance.Launch();
            ACSManager.Instance.QueryNotifications();
            // Opening support and querying again brings the count to 0.
            Assert.Equal(0, unread);
        }

        [Fact]
        public void M5_OneTimeSale_ShowsTheStorePriceAndPaysOutOnlyForTheStoresReceipt()
        {
            // The store has not listed the sale's product yet: the sale is passed over and stays for later.
            BootWithSales();
            // The sale's product is not listed yet, so no menu is shown and no save is made.
            Assert.Null(StarOneTimeSaleMenu.Instance);
            // Unseen, its clock has not started.
            Assert.Null(StarOneTimeSaleManager.GetOneTimeSaleSave("iap_pack", false));

            // The store lists it later: the next scene shows the sale with the store's price, its 24 hours from now.
            AIAPManager.Instance.ValidProducts["ots_pack"] = new ItemDescription { Sku = "ots_pack", Price = "$4.99" };
            gtGameManager.StartSceneTransition(GamePlayer.Program.k_FirstScene);
            ArriveWithCamera(GamePlayer.Program.k_FirstScene);
            StarOneTimeSaleMenu menu = StarOneTimeSaleMenu.Instance;
            Assert.NotNull(menu);
            // The sale ends between 23.9 and 24 hours after now.
            Assert.InRange(gtHelpers.FromUnixTime(StarOneTimeSaleManager.GetOneTimeSaleSave("iap_pack", false).endTime), gtHelpers.GetCurrentTimeDateTime().AddHours(23.9), gtHelpers.GetCurrentTimeDateTime().AddHours(24));
            Assert.Equal(new[] { "$4.99", "$9.99", "50%" }, new[] { menu.PercentOffDeal_CurrentPriceText.text, menu.PercentOffDeal_OriginalPriceText.text, menu.PercentOffDeal_PctOffText.text });
            Assert.False(menu.IconPremCurrency.activeSelf);
            StarPlayerInfo player = StarPlayerInfo.Instance;
            int cash = player.m_Cash;
            StarPlayerInfo.Customization blouse = StarPlayerInfo.CreateCustomizationFromItemKey("top:blouse:pink");

            // Bought from a store that sells nothing: no pay-out, Buy comes back.
            menu.OnBuyButton();
            Dialog().OnButtonRightClick();
            Assert.True(menu.BuyButton.interactable);
            Assert.Equal(cash, player.m_Cash);

            AJavaTools.Properties.SetProperty("BUILD_TYPE", "amazon");
            menu.OnBuyButton();
            // With this build type the dialog appears one frame later.
            UnityHost.RunFrames(1);
            Dialog().OnButtonRightClick();
            // While the receipt is awaited, Buy stays disabled and the sale is not marked as
            // purchased.
            Assert.False(menu.BuyButton.interactable);
            Assert.False(StarOneTimeSaleManager.GetOneTimeSaleSave("iap_pack", false).purchased);
            AInAppPurchase.DeliverReceipt(new Receipt("ots_pack", ItemType.Consumable, "sale-1", "{}"));
            UnityHost.RunFrames(1);
            // The receipt pays 1000 cash and the pink blouse, marks the sale as purchased and
            // closes the menu.
            Assert.Equal(cash + 1000, player.m_Cash);
            Assert.True(player.OwnsCustomization(blouse));
            Assert.True(StarOneTimeSaleManager.GetOneTimeSaleSave("iap_pack", false).purchased);
            Assert.Null(StarOneTimeSaleMenu.Instance);
        }

        [Fact]
        public void M6_BrandPromo_ShowsItsOptionsBlocksInputAndItsStoreButtonOpensTheStore()
        {
            BootWithSales();

            StarBrandPromoMenu promo = StarBrandPromoMenu.Instance;
            Assert.NotNull(promo);
            Assert.True(StarGameManager.Instance.GetComponent<StarInputHandler>().disabledButtons);
            Assert.Equal("Enter the contest for a chance to win prizes!", promo.DescriptionText.text);
            Assert.Equal("Enter now", promo.ButtonVisitSiteText.text);
            Assert.False(promo.ButtonGoToStore.gameObject.activeSelf);
            Assert.Equal(new Vector3(300f, -400f, 0f), promo.ButtonVisitSite.transform.localPosition);
            Assert.Equal("Contest rules", promo.CancelButton.GetComponentInChildren<Text>().text);

            promo.OnGoToStoreButton();
            // The store button picks the player store and starts the transition to "store".
            Assert.Equal(StarGameManager.EStoreType.Player, StarGameManager.Instance.m_storeType);
            Assert.True(GamePlayer.Program.RunUntilScene(30 * 20));
            Assert.Equal("store", SceneManager.GetActiveScene().name);
            Assert.Null(StarBrandPromoMenu.Instance);
            Assert.False(StarGameManager.Instance.GetComponent<StarInputHandler>().disabledButtons);
        }
    }
}
