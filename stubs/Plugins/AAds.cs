// Stands in for the maker's AAds advertising plug-in: no ad network, so no ad fills and no reward comes unless a test gives one.
using System;
using System.Collections.Generic;

namespace Zenmetor.Plugins.AAds
{
    public enum PlacementStatus
    {
        Finished,
        Cancelled,
        Failed,
    }

    public interface IReward
    {
        string Source { get; }
        string Item { get; }
        int Amount { get; }
        void Confirm();
    }

    public class Reward : IReward
    {
        public string Source { get; private set; }
        public string Item { get; private set; }
        public int Amount { get; private set; }
        public bool Confirmed { get; private set; }

        public Reward(string source, string item, int amount)
        {
            Source = source;
            Item = item;
            Amount = amount;
        }

        public void Confirm()
        {
            Confirmed = true;
        }
    }

    public class RewardsReceivedEventArgs : EventArgs
    {
        public IList<IReward> Rewards { get; private set; }

        public RewardsReceivedEventArgs(IList<IReward> rewards)
        {
            Rewards = rewards;
        }
    }

    public class PlacementStatusChangedEventArgs : EventArgs
    {
        public PlacementStatus Status { get; private set; }

        public PlacementStatusChangedEventArgs(PlacementStatus status)
        {
            Status = status;
        }
    }

    public class CustomActionReceivedEventArgs : EventArgs
    {
        public string Action { get; private set; }

        public CustomActionReceivedEventArgs(string action)
        {
            Action = action;
        }
    }

    public class RewardedVideo
    {
        public event EventHandler<RewardsReceivedEventArgs> RewardsReceived;
        public event EventHandler<PlacementStatusChangedEventArgs> PlacementStatusChanged;

        readonly Dictionary<string, IReward[]> filled = new Dictionary<string, IReward[]>();

        public void Load(string placement)
        {
        }

        public bool IsLoaded(string placement)
        {
            return filled.ContainsKey(placement);
        }

        // A filled placement plays to its end and pays; an empty one fails.
        public void Show(string placement)
        {
            IReward[] rewards;
            if (!filled.TryGetValue(placement, out rewards))
            {
                ChangeStatus(PlacementStatus.Failed);
                return;
            }
            filled.Remove(placement);
            if (RewardsReceived != null)
                RewardsReceived(this, new RewardsReceivedEventArgs(rewards));
            ChangeStatus(PlacementStatus.Finished);
        }

        // Test hook: the network fills this placement with an ad that pays these rewards.
        public void Fill(string placement, params IReward[] rewards)
        {
            filled[placement] = rewards;
        }

        void ChangeStatus(PlacementStatus status)
        {
            if (PlacementStatusChanged != null)
                PlacementStatusChanged(this, new PlacementStatusChangedEventArgs(status));
        }
    }

    public class OfferWall
    {
        public event EventHandler<RewardsReceivedEventArgs> RewardsReceived;

        readonly List<IReward> earned = new List<IReward>();

        public void LaunchOfferWall()
        {
        }

        public void QueryRewards()
        {
            if (earned.Count == 0 || RewardsReceived == null)
                return;
            IReward[] rewards = earned.ToArray();
            earned.Clear();
            RewardsReceived(this, new RewardsReceivedEventArgs(rewards));
        }

        // Test hook: offers completed by the player, paid at the next QueryRewards.
        public void AddRewards(params IReward[] rewards)
        {
            earned.AddRange(rewards);
        }
    }

    public class Playhaven
    {
        public event EventHandler<RewardsReceivedEventArgs> RewardsReceived;
        public event EventHandler<CustomActionReceivedEventArgs> CustomActionReceived;

        // Test hooks: Playhaven content the player acted on.
        public void ReceiveRewards(params IReward[] rewards)
        {
            if (RewardsReceived != null)
                RewardsReceived(this, new RewardsReceivedEventArgs(rewards));
        }

        public void ReceiveCustomAction(string action)
        {
            if (CustomActionReceived != null)
                CustomActionReceived(this, new CustomActionReceivedEventArgs(action));
        }
    }

    public class Interstitial
    {
        public void LoadInterstitial(string placement)
        {
        }

        public void ShowInterstitial(string placement)
        {
        }
    }

    public class AllAds
    {
        public RewardedVideo RewardedVideo { get; private set; }
        public OfferWall OfferWall { get; private set; }
        public Playhaven Playhaven { get; private set; }
        public Interstitial Interstitial { get; private set; }

        internal AllAds()
        {
            RewardedVideo = new RewardedVideo();
            OfferWall = new OfferWall();
            Playhaven = new Playhaven();
            Interstitial = new Interstitial();
        }
    }

    public class XPlatformAdvertisingFactory
    {
        public AllAds CreateAllAds()
        {
            return new AllAds();
        }
    }

    // Playhaven purchase requests reach the store through AAdsManager's custom action handler here.
    public static class PlayhavenAInAppPurchaseIntegration
    {
        public static void Integrate(Playhaven playhaven)
        {
        }
    }
}
