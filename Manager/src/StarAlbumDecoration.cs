/*
 * Base class for selectable album items: selecting one loads the album menu named by
 * selectedMenuKey with selectedMenuSetupString. Subclasses override the menu keys; the base
 * returns empty keys and no selection context. EditorDelete sends the album menu back to its
 * default before removing the item.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarAlbumDecoration : StarSelectableObj
{
	protected string selectedMenuSetupString;

	public virtual string finalMenuKey()
	{
		// nothing necessary for this
		return string.Empty;
	}

	public virtual string selectedMenuKey()
	{
		// nothing necessary for this
		return string.Empty;
	}

	protected override void Awake()
	{
		base.Awake();
	}

	protected override void Start()
	{
		base.Start();
	}
	
	protected override void Update()
	{
		base.Update();
	}

	public override void OnSelect()
	{
		if(StarAlbumMenuController.Exists())
		{
			StarAlbumMenuController.Instance.LoadMenu(selectedMenuKey(), selectedMenuSetupString);
		}
	}

	public override void OnDeselect(){}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}

	public void EditorDelete()
	{
		// Unlike OnSelect, this does not check Exists, so a StarAlbumMenuController instance must
		// be present.
		StarAlbumMenuController.Instance.LoadDefaultMenu(null);
		Delete();
	}

	protected override StarSelectionContext CreateContext()
	{
		return null;
	}
}
