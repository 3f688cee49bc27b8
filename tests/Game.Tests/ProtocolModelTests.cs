/*
 * Checks the message contracts of the assembly holding Guild against the MySerializer model. Every
 * contract class, filled by ProtoFill, must encode to the same bytes as a model built by
 * reflection at run time and must read back without loss. Chosen messages and every value of two
 * enums must also survive an encode followed by a decode.
 */
using System;
using AppProtos;
using ProtoBuf.Meta;
using Xunit;

namespace Game.Tests
{
    public class ProtocolModelTests
    {
        /// <summary>
        /// One model instance is shared by every test in the class.
        /// </summary>
        static readonly MySerializer Model = new MySerializer();

        static T RoundTrip<T>(T message) =>
            (T)ProtoFill.Decode(Model, ProtoFill.Encode(Model, message), typeof(T));

        [Fact]
        public void EveryMessage_EncodesAsTheReflectionModelAndReadsBack()
        {
            RuntimeTypeModel reflection = RuntimeTypeModel.Create();
            foreach (Type type in ProtoFill.Contracts(typeof(Guild).Assembly))
            {
                object message = ProtoFill.Make(type);
                byte[] bytes = ProtoFill.Encode(Model, message);
                // The reflection model is the reference here, so a member that is written
                // differently or left out shows up as differing bytes.
                Assert.Equal(ProtoFill.Encode(reflection, message), bytes);
                // Re-encoding the decoded object must repeat the same bytes, so a field that is
                // dropped or changed on read fails here.
                Assert.Equal(bytes, ProtoFill.Encode(Model, ProtoFill.Decode(Model, bytes, type)));
            }
        }

        [Fact]
        public void GuildUtilityResponse_KeepsGuildMembersAndCode()
        {
            GuildUtilityResponse response = new GuildUtilityResponse { retVal = GuildCode.ALREADY_EXIST };
            response.guild = new Guild { guildId = "g1", name = "Label", isPublic = true };
            response.guild.members.Add(new Member { zenmetorId = "z1", name = "ann", timeStamp = 42 });
            // The second member leaves timeStamp unset, so an unset field travels beside a set
            // one.
            response.guild.members.Add(new Member { zenmetorId = "z2", name = "bob" });

            GuildUtilityResponse back = RoundTrip(response);

            Assert.Equal(GuildCode.ALREADY_EXIST, back.retVal);
            Assert.Equal("Label", back.guild.name);
            Assert.True(back.guild.isPublic);
            Assert.Equal(new[] { "z1", "z2" }, back.guild.members.ConvertAll(m => m.zenmetorId));
            Assert.Equal(42, back.guild.members[0].timeStamp);
        }

        // Writer and reader of one message once mapped the source and the os by different tables.
        [Fact]
        public void EnumFieldsWithTwoMappings_RoundTripEveryValue()
        {
            // Every declared value goes through both the writer and the reader, not only one
            // sample value.
            foreach (SourceType source in Enum.GetValues(typeof(SourceType)))
                Assert.Equal(source, RoundTrip(new NotificationUserGuildJoined { id = "n", source = source }).source);
            foreach (OsEnum os in Enum.GetValues(typeof(OsEnum)))
                Assert.Equal(os, RoundTrip(new InitRequest { gameVersion = "1", os = os }).os);
        }
    }
}
