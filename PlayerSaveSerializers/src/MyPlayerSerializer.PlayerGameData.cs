/*
 * Encodes a PlayerGameData object as protocol-buffer fields through a ProtoWriter and rebuilds one
 * from a ProtoReader, calling per-type routines such as WriteTweetInfo and ReadTweetInfo for
 * nested messages. WritePlayerGameData emits fields 1 through 39 in ascending order and leaves out
 * scalars holding their default value and lists or nested objects that are null. It then appends
 * any unknown fields kept from an earlier read. ReadPlayerGameData loops over field headers until
 * none remain and dispatches each number to its member. The field numbers and wire types in the
 * two methods form the stored layout, so they must change together.
 */
using System;
using System.Collections.Generic;
using PlayerSave;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class MyPlayerSerializer : TypeModel {
    /// <summary>
    /// Writes only field headers and values for a's members; any length prefix around the whole
    /// message comes from the caller, the same way this method wraps nested types in
    /// StartSubItem/EndSubItem.
    /// </summary>
    private static void WritePlayerGameData(PlayerSave.PlayerGameData a, ProtoWriter b)
    {
        // Only an exact PlayerGameData passes; a subclass instance goes to ThrowUnexpectedSubtype,
        // because this method writes only PlayerGameData's own members.
        if (a.GetType() != typeof(PlayerSave.PlayerGameData)) {
            TypeModel.ThrowUnexpectedSubtype(typeof(PlayerSave.PlayerGameData), a.GetType());
        }
        string firstName = a.firstName;
        // Null and empty strings are both skipped, so a reader cannot tell them apart. A written
        // value appears as tag 0x0A (1<<3|2), a varint length, then UTF-8 bytes; for example "abc"
        // becomes 0A 03 61 62 63.
        if ((firstName != null) && !firstName.Equals(""))
        {
            ProtoWriter.WriteFieldHeader(1, WireType.String, b);
            ProtoWriter.WriteString(firstName, b);
        }
        string lastName = a.lastName;
        if ((lastName != null) && !lastName.Equals(""))
        {
            ProtoWriter.WriteFieldHeader(2, WireType.String, b);
            ProtoWriter.WriteString(lastName, b);
        }
        bool isBoy = a.isBoy;
        // false is the default and is not written; true goes out as tag 0x18 (3<<3|0) followed by
        // 0x01.
        if (isBoy)
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteBoolean(isBoy, b);
        }
        int curLevel = a.curLevel;
        // Each Int32 counter is written as a varint only when non-zero; for example curLevel 5
        // becomes 0x20 0x05. Negative values are sign-extended to 64 bits and take ten bytes, but
        // they still round-trip through ReadInt32.
        if (curLevel != 0)
        {
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(curLevel, b);
        }
        int highestRankAchieved = a.highestRankAchieved;
        if (highestRankAchieved != 0)
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteInt32(highestRankAchieved, b);
        }
        int curXP = a.curXP;
        if (curXP != 0)
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteInt32(curXP, b);
        }
        int cash = a.cash;
        if (cash != 0)
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
            ProtoWriter.WriteInt32(cash, b);
        }
        int prem = a.prem;
        if (prem != 0)
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
            ProtoWriter.WriteInt32(prem, b);
        }
        int thirdCurrency = a.thirdCurrency;
        if (thirdCurrency != 0)
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
            ProtoWriter.WriteInt32(thirdCurrency, b);
        }
        int curEnergy = a.curEnergy;
        if (curEnergy != 0)
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
            ProtoWriter.WriteInt32(curEnergy, b);
        }
        int curInsp = a.curInsp;
        if (curInsp != 0)
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
            ProtoWriter.WriteInt32(curInsp, b);
        }
        int curStyle = a.curStyle;
        if (curStyle != 0)
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, b);
            ProtoWriter.WriteInt32(curStyle, b);
        }
        // Floats use Fixed32: four little-endian bytes after tag 0x6D (13<<3|5). The != 0 test
        // treats -0.0 as zero and skips it, while NaN compares unequal and is written.
        float curFame = a.curFame;
        if (curFame != 0)
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Fixed32, b);
            ProtoWriter.WriteSingle(curFame, b);
        }
        // energyTime is an unsigned varint: values below 128 take one byte, and each further 7
        // bits of magnitude add a byte, up to ten.
        ulong energyTime = a.energyTime;
        if (energyTime != 0)
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, b);
            ProtoWriter.WriteUInt64(energyTime, b);
        }
        int timesMonetized = a.timesMonetized;
        if (timesMonetized != 0)
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, b);
            ProtoWriter.WriteInt32(timesMonetized, b);
        }
        int totalRevenue = a.totalRevenue;
        if (totalRevenue != 0)
        {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, b);
            ProtoWriter.WriteInt32(totalRevenue, b);
        }
        float gameTime = a.gameTime;
        if (gameTime != 0)
        {
            ProtoWriter.WriteFieldHeader(17, WireType.Fixed32, b);
            ProtoWriter.WriteSingle(gameTime, b);
        }
        int todosComplete = a.todosClomplete;
        if (todosComplete != 0)
        {
            ProtoWriter.WriteFieldHeader(18, WireType.Variant, b);
            ProtoWriter.WriteInt32(todosComplete, b);
        }
        int projectsComplete = a.projectsComplete;
        if (projectsComplete != 0)
        {
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, b);
            ProtoWriter.WriteInt32(projectsComplete, b);
        }
        int realFriends = a.realFriends;
        if (realFriends != 0)
        {
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, b);
            ProtoWriter.WriteInt32(realFriends, b);
        }
        // token is reused for every nested message. Each StartSubItem must be closed by EndSubItem
        // with its own token before the next one starts, because EndSubItem completes the length
        // for that sub-item.
        SubItemToken token;
        List<PlayerSave.TweetInfo> tweeters = a.tweeters;
        if (tweeters != null)
        {
            // Repeated messages are written unpacked: each element gets its own field-21 header
            // and its own length-prefixed body from WriteTweetInfo. That header is 0xAA 0x01,
            // because 21<<3|2 = 170 needs two varint bytes. An empty list writes nothing, the same
            // as a null list.
            foreach (PlayerSave.TweetInfo tweet in tweeters)
            {
                ProtoWriter.WriteFieldHeader(21, WireType.String, b);
                token = ProtoWriter.StartSubItem(tweet, b);
                MyPlayerSerializer.WriteTweetInfo(tweet, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        List<int> numConsumables = a.numConsumables;
        if (numConsumables != null)
        {
            // The integers go out unpacked, one field-22 header per element, although the reader
            // also accepts the packed form.
            foreach (int consumable in numConsumables)
            {
                ProtoWriter.WriteFieldHeader(22, WireType.Variant, b);
                ProtoWriter.WriteInt32(consumable, b);
            }
        }
        string homeLocation = a.homeLocation;
        if ((homeLocation != null) && !homeLocation.Equals(""))
        {
            ProtoWriter.WriteFieldHeader(23, WireType.String, b);
            ProtoWriter.WriteString(homeLocation, b);
        }
        string tipBarText = a.tipBarText;
        if ((tipBarText != null) && !tipBarText.Equals(""))
        {
            ProtoWriter.WriteFieldHeader(24, WireType.String, b);
            ProtoWriter.WriteString(tipBarText, b);
        }
        bool showLevelUpDialog = a.showLevelUpDialog;
        if (showLevelUpDialog)
        {
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, b);
            ProtoWriter.WriteBoolean(showLevelUpDialog, b);
        }
        bool showRankUpDialog = a.showRankUpDialog;
        if (showRankUpDialog)
        {
            ProtoWriter.WriteFieldHeader(26, WireType.Variant, b);
            ProtoWriter.WriteBoolean(showRankUpDialog, b);
        }
        bool showNameEntryDialog = a.showNameEntryDialog;
        if (showNameEntryDialog)
        {
            ProtoWriter.WriteFieldHeader(27, WireType.Variant, b);
            ProtoWriter.WriteBoolean(showNameEntryDialog, b);
        }
        bool showMorningTab = a.showMorningTab;
        if (showMorningTab)
        {
            ProtoWriter.WriteFieldHeader(28, WireType.Variant, b);
            ProtoWriter.WriteBoolean(showMorningTab, b);
        }
        bool sendPushNotifications = a.sendPushNotifications;
        if (sendPushNotifications)
        {
            ProtoWriter.WriteFieldHeader(29, WireType.Variant, b);
            ProtoWriter.WriteBoolean(sendPushNotifications, b);
        }
        List<PlayerSave.IntLongPair> huntAndPecks = a.huntAndPecks;
        if (huntAndPecks != null)
        {
            // Uses the same unpacked repeated-message pattern as field 21, with WriteIntLongPair
            // producing each body.
            foreach (PlayerSave.IntLongPair pair in huntAndPecks)
            {
                ProtoWriter.WriteFieldHeader(30, WireType.String, b);
                token = ProtoWriter.StartSubItem(pair, b);
                MyPlayerSerializer.WriteIntLongPair(pair, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        List<string> blockedPlayerIDs = a.blockedPlayerIDs;
        if (blockedPlayerIDs != null)
        {
            // Each string element gets its own field-31 header, so list order is kept on the wire
            // and the reader adds the elements back in that order.
            foreach (string blockedId in blockedPlayerIDs)
            {
                ProtoWriter.WriteFieldHeader(31, WireType.String, b);
                ProtoWriter.WriteString(blockedId, b);
            }
        }
        List<PlayerSave.AlbumSave> savedAlbumData = a.savedAlbumData;
        if (savedAlbumData != null)
        {
            foreach (PlayerSave.AlbumSave album in savedAlbumData)
            {
                ProtoWriter.WriteFieldHeader(32, WireType.String, b);
                token = ProtoWriter.StartSubItem(album, b);
                MyPlayerSerializer.WriteAlbumSave(album, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        List<string> friendZenmetorIDs = a.friendZenmetorIDs;
        if (friendZenmetorIDs != null)
        {
            foreach (string friendId in friendZenmetorIDs)
            {
                ProtoWriter.WriteFieldHeader(33, WireType.String, b);
                ProtoWriter.WriteString(friendId, b);
            }
        }
        PlayerSave.WeekendEvents weekendEvents = a.weekendEvents;
        if (weekendEvents != null)
        {
            // A single nested object is written only when it is not null. A non-null object always
            // gets a header and a body, even when the nested writer emits no fields for it, which
            // differs from leaving the field out.
            ProtoWriter.WriteFieldHeader(34, WireType.String, b);
            token = ProtoWriter.StartSubItem(weekendEvents, b);
            MyPlayerSerializer.WriteWeekendEvents(weekendEvents, b);
            ProtoWriter.EndSubItem(token, b);
        }
        PlayerSave.OneTimeSales oneTimeSales = a.oneTimeSales;
        if (oneTimeSales != null)
        {
            ProtoWriter.WriteFieldHeader(35, WireType.String, b);
            token = ProtoWriter.StartSubItem(oneTimeSales, b);
            MyPlayerSerializer.WriteOneTimeSales(oneTimeSales, b);
            ProtoWriter.EndSubItem(token, b);
        }
        PlayerSave.GuildData guildData = a.guildData;
        if (guildData != null)
        {
            ProtoWriter.WriteFieldHeader(36, WireType.String, b);
            token = ProtoWriter.StartSubItem(guildData, b);
            MyPlayerSerializer.WriteGuildData(guildData, b);
            ProtoWriter.EndSubItem(token, b);
        }
        List<PlayerSave.GiftToSend> giftsToSend = a.giftsToSend;
        if (giftsToSend != null)
        {
            // Gifts follow the unpacked repeated-message pattern on field 37.
            foreach (PlayerSave.GiftToSend gift in giftsToSend)
            {
                ProtoWriter.WriteFieldHeader(37, WireType.String, b);
                token = ProtoWriter.StartSubItem(gift, b);
                MyPlayerSerializer.WriteGiftToSend(gift, b);
                ProtoWriter.EndSubItem(token, b);
            }
        }
        List<string> unfriends = a.unfriends;
        if (unfriends != null)
        {
            // Fields 38 and 39 repeat the one-header-per-string pattern used for field 31.
            foreach (string unfriendId in unfriends)
            {
                ProtoWriter.WriteFieldHeader(38, WireType.String, b);
                ProtoWriter.WriteString(unfriendId, b);
            }
        }
        List<string> fbFriendZenmetorIDs = a.fbFriendZenmetorIDs;
        if (fbFriendZenmetorIDs != null)
        {
            foreach (string fbFriendId in fbFriendZenmetorIDs)
            {
                ProtoWriter.WriteFieldHeader(39, WireType.String, b);
                ProtoWriter.WriteString(fbFriendId, b);
            }
        }
        // Writes back the unknown fields that the default branch of ReadPlayerGameData stored, so
        // field numbers this code does not handle survive a read-write cycle. Because this call
        // comes last, those fields follow the known ones on the wire.
        ProtoWriter.AppendExtensionData((IExtensible)a, b);
    }
    /// <summary>
    /// Reads fields into a, or into a new PlayerGameData when a is null, and returns that object.
    /// Passing an existing object merges: only fields present in the stream are assigned, so
    /// members omitted on write (zero, false, empty string, null) keep the values already in a
    /// instead of being reset.
    /// </summary>
    private static PlayerSave.PlayerGameData ReadPlayerGameData(PlayerSave.PlayerGameData a, ProtoReader b)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the stream or of the current sub-item, which
        // ends the loop. The value is the field number alone; the wire type is read from
        // b.WireType.
        while ((field = b.ReadFieldHeader()) > 0)
        {
            // The object is created at the first header and registered through NoteObject, so the
            // reader can track it for reference handling. The check after the loop covers a
            // message with no fields.
            if (a == null)
            {
                a = new PlayerSave.PlayerGameData();
                ProtoReader.NoteObject(a, b);
            }
            string text;
            int fieldNumber;
            SubItemToken token;
            List<string> strings;
            switch (field)
            {
                case 1:
                    text = b.ReadString();
                    // The member is assigned only for a non-null string, so a null result leaves
                    // the previous value in place.
                    if (text != null)
                    {
                        a.firstName = text;
                    }
                    break;
                case 2:
                    text = b.ReadString();
                    if (text != null)
                    {
                        a.lastName = text;
                    }
                    break;
                case 3:
                    // Scalars are assigned directly, so a later occurrence of the same field
                    // number overwrites an earlier one; the last value wins.
                    a.isBoy = b.ReadBoolean();
                    break;
                case 4:
                    a.curLevel = b.ReadInt32();
                    break;
                case 5:
                    a.highestRankAchieved = b.ReadInt32();
                    break;
                case 6:
                    a.curXP = b.ReadInt32();
                    break;
                case 7:
                    a.cash = b.ReadInt32();
                    break;
                case 8:
                    a.prem = b.ReadInt32();
                    break;
                case 9:
                    a.thirdCurrency = b.ReadInt32();
                    break;
                case 10:
                    a.curEnergy = b.ReadInt32();
                    break;
                case 11:
                    a.curInsp = b.ReadInt32();
                    break;
                case 12:
                    a.curStyle = b.ReadInt32();
                    break;
                case 13:
                    // ReadSingle matches the Fixed32 encoding used for curFame when writing.
                    a.curFame = b.ReadSingle();
                    break;
                case 14:
                    a.energyTime = b.ReadUInt64();
                    break;
                case 15:
                    a.timesMonetized = b.ReadInt32();
                    break;
                case 16:
                    a.totalRevenue = b.ReadInt32();
                    break;
                case 17:
                    a.gameTime = b.ReadSingle();
                    break;
                case 18:
                    a.todosClomplete = b.ReadInt32();
                    break;
                case 19:
                    a.projectsComplete = b.ReadInt32();
                    break;
                case 20:
                    a.realFriends = b.ReadInt32();
                    break;
                case 21:
                {
                    // The list comes from a.tweeters and is created when that is null.
                    // TryReadFieldHeader consumes the next header only if it carries the same
                    // field number, so a run of consecutive field-21 entries is read in one pass.
                    // A header with another number is left for the outer loop.
                    List<PlayerSave.TweetInfo> tweeters = a.tweeters;
                    if (tweeters == null)
                    {
                        tweeters = new List<PlayerSave.TweetInfo>();
                    }
                    fieldNumber = b.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(b);
                        // Each element is read into a fresh instance (null target). StartSubItem
                        // and EndSubItem limit the reader to that element's length.
                        PlayerSave.TweetInfo tweet = MyPlayerSerializer.ReadTweetInfo(null, b);
                        ProtoReader.EndSubItem(token, b);
                        tweeters.Add(tweet);
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 22:
                {
                    List<int> numConsumables = a.numConsumables;
                    if (numConsumables == null)
                    {
                        numConsumables = new List<int>();
                    }
                    // Both encodings of a repeated int are accepted. A non-String wire type means
                    // the unpacked form that WritePlayerGameData produces, one varint per header.
                    // A String wire type means the packed form: one length-prefixed block of
                    // consecutive varints, where HasSubValue reports whether bytes remain. For
                    // example, packed [1,2,3] arrives as 0xB2 0x01 (22<<3|2 = 178), length 03,
                    // then 01 02 03.
                    if (b.WireType != WireType.String)
                    {
                        fieldNumber = b.FieldNumber;
                        do
                        {
                            numConsumables.Add(b.ReadInt32());
                        }
                        while (b.TryReadFieldHeader(fieldNumber));
                    }
                    else
                    {
                        token = ProtoReader.StartSubItem(b);
                        while (ProtoReader.HasSubValue(WireType.Variant, b))
                        {
                            numConsumables.Add(b.ReadInt32());
                        }
                        ProtoReader.EndSubItem(token, b);
                    }
                    break;
                }
                case 23:
                    text = b.ReadString();
                    if (text != null)
                    {
                        a.homeLocation = text;
                    }
                    break;
                case 24:
                    text = b.ReadString();
                    if (text != null)
                    {
                        a.tipBarText = text;
                    }
                    break;
                case 25:
                    a.showLevelUpDialog = b.ReadBoolean();
                    break;
                case 26:
                    a.showRankUpDialog = b.ReadBoolean();
                    break;
                case 27:
                    a.showNameEntryDialog = b.ReadBoolean();
                    break;
                case 28:
                    a.showMorningTab = b.ReadBoolean();
                    break;
                case 29:
                    a.sendPushNotifications = b.ReadBoolean();
                    break;
                case 30:
                {
                    List<PlayerSave.IntLongPair> huntAndPecks = a.huntAndPecks;
                    if (huntAndPecks == null)
                    {
                        huntAndPecks = new List<PlayerSave.IntLongPair>();
                    }
                    fieldNumber = b.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(b);
                        PlayerSave.IntLongPair pair = MyPlayerSerializer.ReadIntLongPair(null, b);
                        ProtoReader.EndSubItem(token, b);
                        huntAndPecks.Add(pair);
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 31:
                    // strings is shared by cases 31, 33, 38 and 39; each case reloads it from its
                    // own member before use.
                    strings = a.blockedPlayerIDs;
                    if (strings == null)
                    {
                        strings = new List<string>();
                    }
                    fieldNumber = b.FieldNumber;
                    do
                    {
                        // Each header of this field carries one string. The loop stops when the
                        // next header has another number or the sub-item or stream ends.
                        strings.Add(b.ReadString());
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                    break;
                case 32:
                {
                    List<PlayerSave.AlbumSave> savedAlbumData = a.savedAlbumData;
                    if (savedAlbumData == null)
                    {
                        savedAlbumData = new List<PlayerSave.AlbumSave>();
                    }
                    fieldNumber = b.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(b);
                        PlayerSave.AlbumSave album = MyPlayerSerializer.ReadAlbumSave(null, b);
                        ProtoReader.EndSubItem(token, b);
                        savedAlbumData.Add(album);
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 33:
                    strings = a.friendZenmetorIDs;
                    if (strings == null)
                    {
                        strings = new List<string>();
                    }
                    fieldNumber = b.FieldNumber;
                    do
                    {
                        strings.Add(b.ReadString());
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                    break;
                case 34:
                {
                    // The existing object is passed to the nested reader, so repeated occurrences
                    // of field 34 merge into one WeekendEvents instead of replacing it. The member
                    // is assigned only when the nested reader returns a non-null result.
                    PlayerSave.WeekendEvents existingEvents = a.weekendEvents;
                    token = ProtoReader.StartSubItem(b);
                    PlayerSave.WeekendEvents weekendEvents = MyPlayerSerializer.ReadWeekendEvents(existingEvents, b);
                    ProtoReader.EndSubItem(token, b);
                    if (weekendEvents != null)
                    {
                        a.weekendEvents = weekendEvents;
                    }
                    break;
                }
                case 35:
                {
                    // Applies the same merge-into-existing rule as field 34, for OneTimeSales.
                    PlayerSave.OneTimeSales existingSales = a.oneTimeSales;
                    token = ProtoReader.StartSubItem(b);
                    PlayerSave.OneTimeSales oneTimeSales = MyPlayerSerializer.ReadOneTimeSales(existingSales, b);
                    ProtoReader.EndSubItem(token, b);
                    if (oneTimeSales != null)
                    {
                        a.oneTimeSales = oneTimeSales;
                    }
                    break;
                }
                case 36:
                {
                    // GuildData also merges into any instance already on a.
                    PlayerSave.GuildData existingGuild = a.guildData;
                    token = ProtoReader.StartSubItem(b);
                    PlayerSave.GuildData guildData = MyPlayerSerializer.ReadGuildData(existingGuild, b);
                    ProtoReader.EndSubItem(token, b);
                    if (guildData != null)
                    {
                        a.guildData = guildData;
                    }
                    break;
                }
                case 37:
                {
                    List<PlayerSave.GiftToSend> giftsToSend = a.giftsToSend;
                    if (giftsToSend == null)
                    {
                        giftsToSend = new List<PlayerSave.GiftToSend>();
                    }
                    fieldNumber = b.FieldNumber;
                    do
                    {
                        token = ProtoReader.StartSubItem(b);
                        // As with field 21, each gift is read into a fresh instance inside its own
                        // sub-item.
                        PlayerSave.GiftToSend gift = MyPlayerSerializer.ReadGiftToSend(null, b);
                        ProtoReader.EndSubItem(token, b);
                        giftsToSend.Add(gift);
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                    break;
                }
                case 38:
                    strings = a.unfriends;
                    if (strings == null)
                    {
                        strings = new List<string>();
                    }
                    fieldNumber = b.FieldNumber;
                    do
                    {
                        strings.Add(b.ReadString());
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                    break;
                case 39:
                    strings = a.fbFriendZenmetorIDs;
                    if (strings == null)
                    {
                        strings = new List<string>();
                    }
                    fieldNumber = b.FieldNumber;
                    do
                    {
                        strings.Add(b.ReadString());
                    }
                    while (b.TryReadFieldHeader(fieldNumber));
                    break;
                // Unknown field numbers are stored in a's extension data rather than skipped, so
                // WritePlayerGameData can write them back through AppendExtensionData.
                default:
                    b.AppendExtensionData((IExtensible)a);
                    break;
            }
        }
        // With no fields at all, such as an empty stream or empty sub-item, the loop body never
        // runs and the object is created here. The method therefore never returns null.
        if (a == null)
        {
            a = new PlayerSave.PlayerGameData();
            ProtoReader.NoteObject(a, b);
        }
        return a;
    }

}
