using gtUnity;
using UnityEngine;
using UnityEngine.SceneManagement;

// A place the player can be: its scene, its shown name, and the play area of the scene once it is
// loaded (the scene's "CameraBounds" rect).
public class Location
{
	private string m_SceneName;

	private RectTransform m_Bounds;

	public Location(string sceneName)
	{
		m_SceneName = sceneName;
	}

	public string SceneName
	{
		get
		{
			return m_SceneName;
		}
	}

	// Venue names are localized strings keyed by the scene name.
	public string LocationName
	{
		get
		{
			return gtVariableTable.GetString(m_SceneName);
		}
	}

	public bool HasScene()
	{
		if (SceneManager.GetActiveScene().name != m_SceneName)
		{
			return false;
		}
		if (m_Bounds == null)
		{
			GameObject boundsObject = GameObject.Find("CameraBounds");
			if (boundsObject != null)
			{
				m_Bounds = boundsObject.GetComponent<RectTransform>();
			}
		}
		return m_Bounds != null;
	}

	public Rect GetSceneBounds()
	{
		return HasScene() ? m_Bounds.rect : new Rect();
	}

	public Vector3 GetScenePos()
	{
		return HasScene() ? m_Bounds.localPosition : Vector3.zero;
	}
}
