using UnityEngine;
using UnityEngine.UI;

public class ColorGrid : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Only text decorations take a colour; other selections are ignored.
	/// </summary>
	public void SetSelectionColor(Color c) {
		StarSelectableObj selected_obj = StarSelectionHandler.Instance.selectedObj;

		if(selected_obj as StarAlbumText) {
			StarAlbumText textObject = selected_obj as StarAlbumText;
			textObject.SetColor(c);
		}
	}
}
