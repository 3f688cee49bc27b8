using System;
using UnityEngine;
using PlayerSave;

namespace gtUnity.Manager {

/// <summary>
/// Keeps the task categories that were started and the state of their tasks: a task that was done
/// waits out its cooldown (seconds of real time) and is then offered again.
/// </summary>
public class gtTaskManager : MonoBehaviour
{
    public TaskManagerSaveData saveData = new TaskManagerSaveData();

    private uint m_lastUpdateTime = 0;

    /// <summary> Starts a category once; a category already running is left as it is. </summary>
    public void StartCategory( Enum categoryType, int categoryId )
    {
        if( saveData.activeCategories.Exists( c => c.activeCategoryId == categoryId ) ) return;

        ActiveCategory category = new ActiveCategory();
        category.activeCategoryId = categoryId;
        category.activeCategoryType = Convert.ToInt32( categoryType );
        saveData.activeCategories.Add( category );
    }

    /// <summary> Offered tasks belong to the scene being left, so none stays offered across the change. </summary>
    public void OnPreSceneChange( string sceneName )
    {
        foreach( ActiveCategory category in saveData.activeCategories )
        {
            foreach( IntTaskSaveDataPair task in category.taskSaveData ) task.value.isActive = false;
        }
    }

    /// <summary>
    /// Counts the cooldowns down by the whole seconds since the last call, so a second call in the
    /// same frame changes nothing.
    /// </summary>
    public void Update()
    {
        uint now = gtHelpers.GetCurrentTimeSeconds();
        uint elapsed = ( m_lastUpdateTime == 0 ) ? 0 : now - m_lastUpdateTime;
        m_lastUpdateTime = now;
        if( elapsed == 0 ) return;

        foreach( ActiveCategory category in saveData.activeCategories )
        {
            foreach( IntTaskSaveDataPair task in category.taskSaveData )
            {
                TaskSaveData state = task.value;
                if( state.isDisabled || state.cooldownLeft == 0 ) continue;

                state.cooldownLeft = ( state.cooldownLeft > elapsed ) ? state.cooldownLeft - elapsed : 0;
                if( state.cooldownLeft == 0 ) state.isActive = true;
            }
        }
    }
}
}
