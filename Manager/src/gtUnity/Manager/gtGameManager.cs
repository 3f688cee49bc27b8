using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using gtUnity.Objects;

namespace gtUnity.Manager {

/// <summary>
/// Base of the game's manager: the object of the first scene that lives for the whole run. It runs
/// the startup (first time in Awake, load time while the loader loads the managers) and the scene
/// changes: fade the cover up, the empty "loadlevel" scene (its StarLoadLevelTransition calls
/// EnterScene), the scene, then fade the cover away once the scene is ready.
/// </summary>
public abstract class gtGameManager : MonoBehaviour
{
    public enum TransitionType
    {
        None,
        FadeOut,
        Loading,
        FadeIn
    }

    public enum TaskTypes
    {
        Quest
    }

    public const string kLoadLevelScene = "loadlevel";

    public static gtGameManager instance;

    public static Location currentLocation;

    /// <summary> Set by WipeSave until the restarted loader has finished: the new manager starts without the save files. </summary>
    public static bool wipeSave;

    /// <summary> Local friends kept through a wipe, added back to the new player by the load-time startup. </summary>
    public static List< string > wipeSaveKeepLocalFriends = new List< string >();

    #region Settings

    public bool disableNetwork;
    public bool disableAudio;
    /// <summary> The scene a player without a saved location starts in. </summary>
    public string defaultSceneName = string.Empty;
    /// <summary> Scenes are loaded from their downloaded bundle unless this is set (or there is none). </summary>
    public bool ignoreAssetBundlesScenes = true;
    /// <summary> The loader's switch for game data from the downloaded bundles; the data lists here come from Resources, so nothing reads it. </summary>
    public bool ignoreAssetBundlesGameData = true;
    public bool forceUseAtlas;
    public string[] currencyTypes = { "cash", "prem", "third", "xp", "energy", "style", "inspiration", "fame" };
    /// <summary> Seconds a fade of the cover takes. </summary>
    public float fadeTime = 0.5f;

    #endregion Settings

    public gtSceneTransition transitionObject;

    /// <summary> Set by Restart on the manager that is kept, until the restarted loader has finished. </summary>
    public bool restartGame;

    private gtEventHandler m_eventHandler = new gtEventHandler();
    private bool m_startupLoading = true;
    private string m_nextScene;
    private float m_fade = 1f;
    private float m_fadeTarget = 1f;
    private gtEventHandler.CallbackFunction m_fadeCallback;

    public gtEventHandler EventHandler
    {
        get { return m_eventHandler; }
    }

    public TransitionType transitionType { get; private set; }

    /// <summary> True until the load-time startup has finished and while a scene change is under way. </summary>
    public bool IsLoading
    {
        get { return m_startupLoading || transitionType != TransitionType.None; }
    }

    #region Startup

    /// <summary>
    /// The first manager stays; a copy that comes with a reloaded first scene is removed. The
    /// first scene starts under the cover, which OnStart fades away. The native plug-ins start
    /// here, before the first-time startup reads them.
    /// </summary>
    void Awake()
    {
        if( instance != null && instance != this )
        {
            DestroyImmediate( gameObject );
            return;
        }
        instance = this;
        currentLocation = new Location( SceneManager.GetActiveScene().name );
        transitionType = TransitionType.Loading;
        ShowCover();
        APluginManager.InitPluginsInAwake();
        OnFirstTimeStartup();
    }

    void Start()
    {
        OnStart();
    }

    void Update()
    {
        OnUpdate( IsLoading );
    }

    /// <summary> Once for each manager, in play: it outlives the scenes, and after a wipe it starts without the old save files. </summary>
    protected virtual void OnFirstTimeStartup()
    {
        DontDestroyOnLoad( gameObject );
        // The quest manager is made here, before the managers' Start (StarRewardManager adds its
        // reward callback there), with the game's handler of quest variable changes; its events
        // go to the game through HandledGameEvent.
        if( !gtSingleton< QuestDataManager >.Exists() )
        {
            gtSingleton< QuestDataManager >.Create();
            gtSingleton< QuestDataManager >.Instance.AddVariableAdjustCallback( StarQuestEventHandler.VarChange );
            gtSingleton< QuestDataManager >.Instance.AddEventCallback( qEvent => instance.HandledGameEvent( qEvent.eventType, new List< object >( qEvent.eventParams ) ) );
        }
        if( wipeSave )
        {
            foreach( string file in Directory.GetFiles( Application.persistentDataPath, "*" + StarProtoBufSerialization.kFileExtension ) )
            {
                File.Delete( file );
            }
        }
    }

    /// <summary> Run by the loader's LoadGameData stage, at every start and restart: the quest catalogue, the chat trees' store and the saved variables, then the managers. </summary>
    public IEnumerator LoadManagersCo()
    {
        // One frame first, so the loader's text is up before the managers start.
        yield return null;
        gtSingleton< QuestDataManager >.Create();
        QuestDataLoader.LoadQuests( gtSingleton< QuestDataManager >.Instance );
        gtSingleton< ChatDataManager >.Create();
        gtVariableTable.RegisterSaveData();
        OnLoadTimeStartup();
    }

    protected virtual void OnLoadTimeStartup()
    {
        FinishLoading();
    }

    /// <summary> Ends the startup loading and moves the loader on to its next stage; later calls do nothing. </summary>
    public void FinishLoading()
    {
        if( !m_startupLoading ) return;

        m_startupLoading = false;
        StarProjectLoadScene.NextLoadStage();
    }

    /// <summary> The first scene needs nothing more to show: its cover fades away. </summary>
    protected virtual void OnStart()
    {
        EndSceneTransition();
    }

    /// <summary> Moves the cover's fade on; the fade's callback runs when it is done. </summary>
    protected virtual void OnUpdate( bool isLoading )
    {
        if( m_fadeCallback == null ) return;

        float step = Time.deltaTime / fadeTime;
        m_fade = ( m_fadeTarget > m_fade ) ? Mathf.Min( m_fade + step, m_fadeTarget ) : Mathf.Max( m_fade - step, m_fadeTarget );
        if( transitionObject != null )
        {
            Color color = transitionObject.image.color;
            color.a = m_fade;
            transitionObject.image.color = color;
        }
        if( m_fade == m_fadeTarget )
        {
            gtEventHandler.CallbackFunction callback = m_fadeCallback;
            m_fadeCallback = null;
            callback( new gtEvent( transitionType ) );
        }
    }

    /// <summary> Mobile players may be killed while paused, so the preferences are written then. </summary>
    public void OnApplicationPause( bool isPaused )
    {
        if( isPaused ) PlayerPrefs.Save();
    }

    public T GetGtComponent< T >() where T : Component
    {
        return gtStaticComponent< T >.Instance;
    }

    #endregion Startup

    #region Restart and wipe

    /// <summary>
    /// Goes back to the scene OnRestart names. The manager is kept and runs the load-time startup
    /// again, unless the save is being wiped: then it goes, and the scene brings a new one.
    /// </summary>
    public void Restart()
    {
        restartGame = true;
        string sceneName = OnRestart( wipeSave );
        PreSceneChange( sceneName );
        if( wipeSave )
        {
            Destroy( gameObject );
        }
        else
        {
            m_startupLoading = true;
            m_nextScene = sceneName;
            m_fadeCallback = null;
            m_fade = 1f;
            transitionType = TransitionType.Loading;
            ShowCover();
        }
        SceneManager.LoadScene( sceneName );
    }

    /// <summary> The scene to restart in: the first of the build. destroyObject says whether the manager goes too. </summary>
    protected virtual string OnRestart( bool destroyObject )
    {
        return Path.GetFileNameWithoutExtension( SceneUtility.GetScenePathByBuildIndex( 0 ) );
    }

    public virtual void WipeSave( bool keepLocalFriends )
    {
        wipeSaveKeepLocalFriends.Clear();
        if( keepLocalFriends ) wipeSaveKeepLocalFriends.AddRange( StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs );
        wipeSave = true;
        Restart();
    }

    #endregion Restart and wipe

    #region Scene transitions

    /// <summary> A change asked for while loading or during another change is dropped. </summary>
    public static void StartSceneTransition( string sceneName )
    {
        if( instance.IsLoading )
        {
            gtLogger.LogWarning( "scenes", "Scene change to " + sceneName + " while loading: dropped" );
            return;
        }
        instance.m_nextScene = sceneName;
        instance.transitionType = TransitionType.FadeOut;
        instance.PreSceneChange( sceneName );
        instance.ShowCover();
        instance.Fade( 1f, instance.OnFadeOutComplete );
    }

    /// <summary> Called by the "loadlevel" scene once the last scene's assets are unloaded. </summary>
    public IEnumerator EnterScene()
    {
        transitionType = TransitionType.Loading;
        if( !ignoreAssetBundlesScenes && StarAssetBundleManager.Instance.DoesAssetBundleExist( m_nextScene ) )
        {
            yield return StarAssetBundleManager.Instance.LoadAssetBundle( m_nextScene );
        }
        SceneManager.LoadScene( m_nextScene );
    }

    /// <summary>
    /// Fades the cover away, once the scene is ready. With no cover object the scene does not wait
    /// for anything: this is called as soon as the scene is in.
    /// </summary>
    public void EndSceneTransition()
    {
        if( transitionType != TransitionType.Loading ) return;

        transitionType = TransitionType.FadeIn;
        Fade( 0f, OnFadeInComplete );
    }

    /// <summary> Fades the cover up and calls callback; the cover stays until a scene change ends. </summary>
    public void FadeOutWithCallback( gtEventHandler.CallbackFunction callback )
    {
        ShowCover();
        Fade( 1f, callback );
    }

    /// <summary> The tasks offered in the scene being left are withdrawn. </summary>
    protected virtual void PreSceneChange( string sceneName )
    {
        if( gtStaticComponent< gtTaskManager >.Exists() )
            gtStaticComponent< gtTaskManager >.Instance.OnPreSceneChange( sceneName );
    }

    protected virtual void PostSceneChange( string sceneName )
    {
        currentLocation = new Location( sceneName );
        EventHandler.Raise( new gtEvent( ESceneTransition_Type.PostSceneChange, sceneName ) );
    }

    protected virtual void OnFadeInComplete( gtEvent evnt )
    {
        if( transitionObject != null ) transitionObject.image.gameObject.SetActive( false );
        transitionType = TransitionType.None;
    }

    public abstract bool LoadLastSaveLocation();

    public abstract bool LoadPreviousLocation();

    /// <summary> A named event of the game with its parameters, for the game to act on. </summary>
    public abstract void HandledGameEvent( string eventName, List< object > eventParams );

    private void OnFadeOutComplete( gtEvent evnt )
    {
        SceneManager.LoadScene( kLoadLevelScene );
    }

    /// <summary> The empty "loadlevel" scene in between is passed over; a restart starts again as at first. </summary>
    void OnLevelWasLoaded( int level )
    {
        string sceneName = SceneManager.GetActiveScene().name;
        if( sceneName != m_nextScene ) return;

        m_nextScene = null;
        StarAssetBundleManager.Instance.unloadAssetBundle( sceneName, false );
        PostSceneChange( sceneName );
        if( restartGame )
            OnStart();
        else if( transitionObject == null )
            EndSceneTransition();
    }

    private void ShowCover()
    {
        if( transitionObject == null ) return;

        transitionObject.image.gameObject.SetActive( true );
        transitionObject.ShowTip();
    }

    private void Fade( float target, gtEventHandler.CallbackFunction callback )
    {
        m_fadeTarget = target;
        m_fadeCallback = callback;
    }

    #endregion Scene transitions
}
}
