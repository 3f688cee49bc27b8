using UnityEngine;

public class AlbumLoadingIcon : MonoBehaviour {
	public GameObject loadingIcon;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Visibility follows the editor's static loading flag every frame.
		if(StarAlbumEditor.isLoading) {
			loadingIcon.gameObject.SetActive(true);
		}
		else {
			loadingIcon.gameObject.SetActive(false);
		}
	}
}
