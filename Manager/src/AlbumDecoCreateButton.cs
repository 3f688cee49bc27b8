using UnityEngine;

// A button of the album maker's decoration grid (AlbumDecoOptionsMenu), set up for one option by
// name; each kind of decoration has its own button type.
public abstract class AlbumDecoCreateButton : MonoBehaviour
{
	public abstract void Setup(string optionName);
}
