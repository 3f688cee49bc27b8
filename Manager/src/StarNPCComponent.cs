using UnityEngine;

/// <summary>
/// An NPC standing at an anchor of a scene or menu: its character, made from DisplayPrefab as a
/// child of this object, and the name and fame it goes by.
/// </summary>
public class StarNPCComponent : MonoBehaviour
{
	public string NPCUniqueId;
	public GameObject DisplayPrefab;
	public string NPC_Name;
	public float NPC_FameAmount;

	private GameObject m_Display;

	// Callers that add the component call Start themselves to have the character at once; Unity's
	// own call afterwards finds it made. The character's spine is known by NPCUniqueId.
	public void Start()
	{
		if (m_Display != null || DisplayPrefab == null)
		{
			return;
		}

		m_Display = Instantiate(DisplayPrefab);
		m_Display.transform.SetParent(transform, false);

		StarSpineComponent spine = m_Display.GetComponent<StarSpineComponent>();
		if (spine != null)
		{
			spine.Initialize(NPCUniqueId);
		}
	}
}
