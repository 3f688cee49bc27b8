/*
 * Keeps the names of the build's scenes, in build-index order, for lookup by name.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace gtUnity {

/// <summary> The scenes of the build, by name. </summary>
public static class gtGameScenes
{
    public static readonly List< string > scenesInBuild = new List< string >();

    public static void SetupScenesInBuild()
    {
        // Clearing first lets a second call rebuild the list without doubling it.
        scenesInBuild.Clear();
        for( int i = 0; i < SceneManager.sceneCountInBuildSettings; i++ )
        {
            // A path such as "Assets/Scenes/menu.unity" is stored as "menu".
            scenesInBuild.Add( Path.GetFileNameWithoutExtension( SceneUtility.GetScenePathByBuildIndex( i ) ) );
        }
    }
}
}
