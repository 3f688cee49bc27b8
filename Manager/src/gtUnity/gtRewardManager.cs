using System.Collections.Generic;
using UnityEngine;
using gtUnity;
using gtUnity.Manager;
using gtUnity.Objects;

/// <summary>
/// Drops rewards: each is a StarRewardObject taken from the game manager's "Doobers" pool,
/// launched from a position, and credited to the player (or an NPC) when it is tapped or times
/// out. Reward types are names; a type given by its hash must be a currency or a name dropped
/// before.
/// </summary>
public class gtRewardManager : MonoBehaviour
{
    public const string kPoolName = "Doobers";

    public StarRewardObject rewardPrefab;
    /// <summary> Rewards made up front, so the first drops need not make any. </summary>
    public int poolSize = 10;

    private List< StarRewardObject > m_rewards = new List< StarRewardObject >();
    private Dictionary< int, string > m_rewardNames = new Dictionary< int, string >();
    private bool m_autotriggerPaused;

    public static gtRewardManager Instance
    {
        get { return gtStaticComponent< gtRewardManager >.Instance; }
    }

    public static bool Exists()
    {
        return gtStaticComponent< gtRewardManager >.Exists();
    }

    /// <summary> Fills the pool and learns the currency names. </summary>
    public void initRewardPool()
    {
        foreach( string currency in gtGameManager.instance.currencyTypes )
        {
            m_rewardNames[ gtHelpers.Hash( currency ) ] = currency;
        }

        StarObjectPool pool = gtGameManager.instance.GetComponent< StarObjectPool >();
        for( int i = 0; i < poolSize; i++ )
        {
            pool.FreeObjectFromObjectPool< StarRewardObject >( Instantiate( rewardPrefab ), kPoolName );
        }
    }

    public void GenerateReward( Vector2 position, string rewardType, int amount )
    {
        m_rewardNames[ gtHelpers.Hash( rewardType ) ] = rewardType;
        GenerateReward( position, gtHelpers.Hash( rewardType ), amount );
    }

    /// <summary> A reward for npcIndex goes to that NPC, else to the player. An unknown type is dropped. </summary>
    public virtual void GenerateReward( Vector2 position, int rewardType, int amount, int npcIndex = -1 )
    {
        string rewardName;
        if( !m_rewardNames.TryGetValue( rewardType, out rewardName ) )
        {
            gtLogger.LogWarning( "rewards", "Unknown reward type " + rewardType + ": dropped" );
            return;
        }

        StarRewardObject reward = gtGameManager.instance.GetComponent< StarObjectPool >().GetObjectFromObjectPool< StarRewardObject >( kPoolName );
        if( reward == null ) reward = Instantiate( rewardPrefab );

        reward.transform.position = position;
        reward.Initialize( amount, rewardName, npcIndex );
        reward.PauseAutoTrigger( m_autotriggerPaused );
        m_rewards.Add( reward );
    }

    public void RemoveRewardObject( StarRewardObject reward )
    {
        m_rewards.Remove( reward );
    }

    /// <summary> While paused (input blocked by a window) the rewards on screen do not trigger by themselves. </summary>
    public void PauseRewardAutotrigger( bool paused )
    {
        m_autotriggerPaused = paused;
        foreach( StarRewardObject reward in m_rewards )
        {
            reward.PauseAutoTrigger( paused );
        }
    }

    /// <summary> Credits every reward still on screen at once and returns it to the pool. </summary>
    public void TriggerAllRewards()
    {
        foreach( StarRewardObject reward in m_rewards.ToArray() )
        {
            reward.MaxQuickTrigger();
        }
    }
}
