/*
 * Checks that the save classes survive a protobuf round trip through one shared MyPlayerSerializer
 * model. RoundTrip encodes a save with that model and decodes the bytes back as the same type. The
 * first test walks every contract type ProtoFill finds in the assembly holding PlayerGameData. For
 * each one it compares the model's bytes with those of a fresh reflection-built RuntimeTypeModel,
 * then re-encodes the decoded copy. The other two tests fill nested lists and optional members by
 * hand and read them back.
 */
using System;
using PlayerSave;
using ProtoBuf.Meta;
using Xunit;

namespace Game.Tests
{
    public class SaveModelTests
    {
        static readonly MyPlayerSerializer Model = new MyPlayerSerializer();

        /// <summary>
        /// Decode returns object, so the result is cast back to T. The type passed is typeof(T),
        /// the static type, not the runtime type of save.
        /// </summary>
        static T RoundTrip<T>(T save) =>
            (T)ProtoFill.Decode(Model, ProtoFill.Encode(Model, save), typeof(T));

        [Fact]
        public void EverySaveClass_EncodesAsTheReflectionModelAndReadsBack()
        {
            RuntimeTypeModel reflection = RuntimeTypeModel.Create();
            foreach (Type type in ProtoFill.Contracts(typeof(PlayerGameData).Assembly))
            {
                object save = ProtoFill.Make(type);
                byte[] bytes = ProtoFill.Encode(Model, save);
                // An empty encoding would let both equality checks below pass trivially; the type
                // name is the failure message.
                Assert.True(bytes.Length > 0, type.Name);
                // Byte-for-byte equality, so field numbers, order and defaults must match the
                // reflection model's.
                Assert.Equal(ProtoFill.Encode(reflection, save), bytes);
                // Decoding and re-encoding must give the same bytes; a member that is written but
                // lost on read would fail here.
                Assert.Equal(bytes, ProtoFill.Encode(Model, ProtoFill.Decode(Model, bytes, type)));
            }
        }

        [Fact]
        public void PlayerGameData_KeepsGuildDataAndGiftsToSend()
        {
            PlayerGameData data = new PlayerGameData();
            data.guildData = new GuildData { myGuild = "g1", guildName = "Label", gigId = 7 };
            data.guildData.applicants.Add(new GuildApplicant { userName = "ann", zenmetorId = "z2", addTimeUtc = 1500000000 });
            data.guildData.addToGigProgress.Add(3);
            GiftToSend gift = new GiftToSend { targetZenmetorId = "z9", stylePoints = 40 };
            gift.customizationKeys.Add("hat_1");
            data.giftsToSend.Add(gift);

            PlayerGameData back = RoundTrip(data);

            Assert.Equal("Label", back.guildData.guildName);
            Assert.Equal(7, back.guildData.gigId);
            Assert.Equal("z2", Assert.Single(back.guildData.applicants).zenmetorId);
            Assert.Equal(3, Assert.Single(back.guildData.addToGigProgress));
            GiftToSend backGift = Assert.Single(back.giftsToSend);
            Assert.Equal("z9", backGift.targetZenmetorId);
            Assert.Equal(40, backGift.stylePoints);
            Assert.Equal("hat_1", Assert.Single(backGift.customizationKeys));
        }

        [Fact]
        public void QuestSaveData_KeepsActiveQuests()
        {
            QuestSaveData data = new QuestSaveData();
            data.activeQuests.Add(new ActiveQuest { idHash = 11 });
            data.activeQuests.Add(new ActiveQuest { idHash = 12, evergreenQuest = new QuestData { questName = "ever" } });

            QuestSaveData back = RoundTrip(data);

            Assert.Equal(new[] { 11, 12 }, back.activeQuests.ConvertAll(q => q.idHash));
            // The quest saved without evergreenQuest must come back null, not as an empty
            // QuestData.
            Assert.Null(back.activeQuests[0].evergreenQuest);
            Assert.Equal("ever", back.activeQuests[1].evergreenQuest.questName);
        }
    }
}
