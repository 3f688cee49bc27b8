using UnityEngine;

// Lets the selection widget hold an album decoration: while selected the decoration sits under
// the widget, then goes back to its place and layer in the album.
public class StarRectTransformProxy : MonoBehaviour
{
	private Transform m_AlbumParent;
	private int m_SiblingIndex;

	public void AttachTo(Transform widget)
	{
		m_AlbumParent = transform.parent;
		m_SiblingIndex = transform.GetSiblingIndex();
		transform.SetParent(widget, true);
	}

	public void ReturnToAlbum()
	{
		transform.SetParent(m_AlbumParent, true);
		transform.SetSiblingIndex(m_SiblingIndex);
	}
}
