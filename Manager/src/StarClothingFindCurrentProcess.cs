/*
 * Fetches clothing data for players from the server and keeps two static caches keyed by player
 * id. The first holds raw current-outfit bytes, which are decoded on demand into
 * slot-to-customization tables; the second holds per-player lists of every owned item, grouped by
 * slot. FindCurrentClothing replaces the whole current-outfit list on success, while
 * FindAllClothing refreshes one player's entry at a time. The Have methods let callers check a
 * cache before reading it, and a failed current-outfit call raises a dialog whose dismissal clears
 * InProgress.
 */
using UnityEngine;
using System.Collections.Generic;
using AppProtos;
using gtUnity.Collections;
using System.IO;
using System;
using gtUnity;

/// <summary>
/// Static client caches per zenmetorId: raw current-outfit entries from FindCurrentClothing and,
/// per id, every owned item grouped by slot from FindAllClothing.
/// </summary>
public class StarClothingFindCurrentProcess
{

    public static bool InProgress = false;

    /// <summary>
    /// Replaced wholesale by each successful FindCurrentClothing reply, so ids absent from the
    /// latest reply drop out.
    /// </summary>
    static List<ZenmetorIdClothing> ZenmetorIdClothings = new List<ZenmetorIdClothing>();

    /// <summary>
    /// An entry is removed when its refresh starts and written only when a reply with clothing data
    /// arrives.
    /// </summary>
    static Dictionary<string, gtHashTable<List<StarPlayerInfo.Customization>>> ZenmetorIdALLClothings = new Dictionary<string, gtHashTable<List<StarPlayerInfo.Customization>>>();

    public static bool HaveClothes(string zenmetorId)
    {
        if (string.IsNullOrEmpty(zenmetorId))
            return false;

        if (ZenmetorIdClothings == null || ZenmetorIdClothings.Count <= 0)
            return false;

        // Only the presence of an entry is checked; its bytes are not decoded here.
        ZenmetorIdClothing defaultClothing = ZenmetorIdClothings.Find(c => c.zenmetorId == zenmetorId);
        return defaultClothing != null;
    }

    public static bool HaveAllClothes(string zenmetorId)
    {
        if (string.IsNullOrEmpty(zenmetorId))
            return false;

        if (ZenmetorIdALLClothings == null)
            return false;

        return ZenmetorIdALLClothings.ContainsKey(zenmetorId);
    }

    public static gtHashTable<StarPlayerInfo.Customization> GetClothesFromZenmetorID(string zenmetorID)
    {
        if (string.IsNullOrEmpty(zenmetorID))
            return null;

        if (ZenmetorIdClothings == null || ZenmetorIdClothings.Count <= 0)
            return null;

        foreach (ZenmetorIdClothing gid in ZenmetorIdClothings)
        {
            if (gid.zenmetorId == zenmetorID)
            {
                // The bytes are decoded on every call, so each call returns a new table, and the
                // first entry with a matching id wins.
                Stream ms = new MemoryStream(gid.currentClothing);
                PlayerSave.PlayerCurrentClothing pcc = new PlayerSave.PlayerCurrentClothing();

                pcc = (PlayerSave.PlayerCurrentClothing)(StarProtoBufSerialization.PlayerSerializer.Deserialize(ms, pcc, typeof(PlayerSave.PlayerCurrentClothing)));

                gtHashTable<StarPlayerInfo.Customization> playerClothing = new gtHashTable<StarPlayerInfo.Customization>();

                foreach (PlayerSave.IntCustomizationPair custPair in pcc.playerCustomizations)
                {
                    // Each saved key/value pair becomes one slot entry wrapping the saved
                    // customization.
                    playerClothing.Add(custPair.key, new StarPlayerInfo.Customization(custPair.value));
                }

                return playerClothing;
            }
        }
        return null;
    }

    public static gtHashTable<List<StarPlayerInfo.Customization>> GetAllClothesFromZenmetorID(string zenmetorId)
    {
        gtHashTable<List<StarPlayerInfo.Customization>> value;
        // A missing id leaves value at its default, so the caller gets null rather than an
        // exception.
        ZenmetorIdALLClothings.TryGetValue(zenmetorId, out value);
        return value;
    }


    public static void FindCurrentClothing(List<string> zenmetorIDs)
    {
        InProgress = true;
        RestFindCurrentClothing restFindCurrentClothing = new RestFindCurrentClothing(zenmetorIDs, SuccessFindCurrentClothing, FailureFindCurrentClothing);
        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restFindCurrentClothing));
    }

    public static void SuccessFindCurrentClothing(RestFindCurrentClothing restFindCurrentClothing)
    {
        InProgress = false;


        ZenmetorIdClothings = restFindCurrentClothing.PayloadReply.zenmetorIdClothings; //saving this for now

        foreach (ZenmetorIdClothing cltes in ZenmetorIdClothings)
        {
            if (cltes == null)
                continue;

            if (cltes.currentClothing == null)
                continue;
        }
    }

    public static void FailureFindCurrentClothing(Error error)
    {
        string message = string.Empty;
        if (error != null)
            message = error.message.ToString();

        if (gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance != null)
        {
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty,
                "Find outfit Fail \n" + message,
                "Okay", DialogOkay, null);
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
        }
    }

    static void DialogOkay(object empty)
    {
        // After a failure, InProgress stays set until this dismissal.
        InProgress = false;

        gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Hide();
    }

    public static void FindAllClothing(string zenmetorId, bool isBoy)
    {
        if (string.IsNullOrEmpty(zenmetorId))
            return;

        // Dropping the entry first makes HaveAllClothes return false until a reply is stored, and
        // it stays false if the call fails.
        ZenmetorIdALLClothings.Remove(zenmetorId);

        FindClothingInfoRequest request = new FindClothingInfoRequest();

        request.zenmetorIds.Add(zenmetorId);
        // Runs when the request finishes; any failure, null response or error returns without
        // touching the cache.
        GenericRestCall<FindClothingInfoRequest, FindClothingInfoResponse>.OnDone _done = delegate(FindClothingInfoResponse response, bool success, Error error)
        {
            if (!success || response == null ||
                error != null)
            {
                string msg2 = "Unknown Error 1";
                if (!success && error != null)
                    msg2 = error.message.ToString();

                return;
            }

            if (response.zenmetorIdClothings != null)
            {
                // One table gathers items from every entry in the reply and is stored under the
                // requested id only.
                gtHashTable<List<StarPlayerInfo.Customization>> playerALLClothing = new gtHashTable<List<StarPlayerInfo.Customization>>();
                foreach (ZenmetorIdClothing gic in response.zenmetorIdClothings)
                {

                    PlayerSave.PlayerClothingData pcc = new PlayerSave.PlayerClothingData();

                    byte[] bytes = gic.currentClothing;
                    // Each entry's bytes hold a save group; only sections whose typeId equals the
                    // hash of the fixed tag string are deserialized into pcc.
                    PlayerSave.SaveGroup saveGroup = (PlayerSave.SaveGroup)StarProtoBufSerialization.LoadDataArray(ref bytes, typeof(PlayerSave.SaveGroup));
                    for (int i = 0; i < saveGroup.sections.Count; i++)
                    {
                        if (saveGroup.sections[i].typeId == gtHelpers.Hash("PCID"))
                        {
                            Stream ms = new MemoryStream(saveGroup.sections[i].componentData);
                            StarProtoBufSerialization.PlayerSerializer.Deserialize(ms, pcc, typeof(PlayerSave.PlayerClothingData));
                        }
                    }

                    foreach (PlayerSave.IntListCustomizationPair custList in pcc.ownedCustomizations)
                    {
                        // One list is built per saved slot. Names missing in the save are rebuilt
                        // from gender, slot, index and color, and color names are rebuilt from the
                        // color value.
                        List<StarPlayerInfo.Customization> clothingInSlot = new List<StarPlayerInfo.Customization>();
                        foreach (PlayerSave.Customization cust in custList.value)
                        {
                            StarPlayerInfo.Customization newCustomization = new StarPlayerInfo.Customization(cust);
                            if (string.IsNullOrEmpty(newCustomization.customizationName))
                            {
                                // The lookup is passed "boy" when isBoy is true and "girl"
                                // otherwise.
                                newCustomization.customizationName = StarSpineInfo.ConvertCustomizationIndexToName(isBoy ? "boy" : "girl", newCustomization.slotName, newCustomization.customizationIndex, newCustomization.GetColor());
                            }

                            if (string.IsNullOrEmpty(newCustomization.colorName))
                            {
                                newCustomization.colorName = ColorUtil.ConvertColorToColorName(newCustomization.GetColor());
                            }
                            clothingInSlot.Add(newCustomization);
                        }
                        // The slot key is the hash of the first item's slotName. Empty slots are
                        // skipped, and a later list with the same slot hash replaces an earlier
                        // one.
                        if (clothingInSlot.Count > 0)
                            playerALLClothing[gtHelpers.Hash(clothingInSlot[0].slotName)] = clothingInSlot;
                    }

                }
                // Stored only when the reply had a clothing list; otherwise the id stays absent
                // from the cache.
                ZenmetorIdALLClothings[zenmetorId] = playerALLClothing;
            }
        };
        
        // The endpoint path is given directly here, unlike the typed Rest classes used by
        // FindCurrentClothing.
        GenericRestCall<FindClothingInfoRequest, FindClothingInfoResponse> restFindClothingInfo =
            new GenericRestCall<FindClothingInfoRequest, FindClothingInfoResponse>(request, "/api/findcltinfo", _done);

        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restFindClothingInfo));
    }
}
