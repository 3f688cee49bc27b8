/*
 * Boots the game with 321 cash, raises quest_start and checks that the newest analytics event
 * carries this player's id, the cash and first_quest. Zero-amount sink and source calls must add
 * no event, while a 40 cash sink adds one, with amount 40 and SC among its fields.
 */
using System.Linq;
using Xunit;

namespace Game.Tests
{
    // Job N1: the quest hooks and currency events report the player's state; empty movements are not reported.
    public class AnalyticsJobTests : ServerJobsBase
    {
        /// <summary>
        /// The newest recorded event; Last throws if none was recorded.
        /// </summary>
        static StarAnalytics.Event Last => StarAnalytics.s_Events.Last();

        [Fact]
        public void N1_AnalyticsEvents_CarryThePlayerStateAndSkipEmptyAmounts()
        {
            Client me = Boot();
            StarPlayerInfo.Instance.m_Cash = 321;

            Event("quest_start", "tutorial", "first_quest");
            Assert.Equal(me.Id, Last.data["plyrid"]);
            Assert.Equal("321", Last.data["sc"]);
            Assert.Contains("first_quest", new[] { Last.name, Last.type, Last.subtype }.Concat(Last.data.Values));

            int count = StarAnalytics.s_Events.Count;
            StarAnalyticsEvents.SinkEvent("cash", "store", "store", "hat", 0, "self");
            StarAnalyticsEvents.SourceEvent("prem", "quest", "first_quest", 0);
            Assert.Equal(count, StarAnalytics.s_Events.Count);

            StarAnalyticsEvents.SinkEvent("cash", "store", "store", "hat", 40, "self");
            Assert.Equal(count + 1, StarAnalytics.s_Events.Count);
            Assert.Equal(40, Last.amount);
            Assert.Contains("SC", new[] { Last.name, Last.type, Last.subtype }.Concat(Last.data.Values));
        }
    }
}
