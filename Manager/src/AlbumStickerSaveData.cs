/*
 * Serializable record of one sticker's bundle, name, layer order, position, size and Z rotation.
 * Its Vector2 and Quaternion properties read and write plain float fields.
 */
using UnityEngine;

[System.Serializable]
public class AlbumStickerSaveData
{
	public string bundleName;
	public string stickerName;

	public int orderInLayer;

	public float anchoredPositionX;
	public float anchoredPositionY;
	public float sizeDeltaX;
	public float sizeDeltaY;

	public float rotationZ;

	public Quaternion rotation
	{
		get
		{
			return Quaternion.Euler(0.0f, 0.0f, rotationZ);
		}
		set
		{
			// Only the Z Euler angle is kept, in the 0–360 range, so setting a -90° turn reads
			// back as Euler(0, 0, 270).
			rotationZ = value.eulerAngles.z;
		}
	}

	public Vector2 sizeDelta
	{
		get
		{
			return new Vector2(sizeDeltaX, sizeDeltaY);
		}
		set
		{
			sizeDeltaX = value.x;
			sizeDeltaY = value.y;
		}
	}

	public Vector2 anchoredPosition
	{
		get
		{
			return new Vector2(anchoredPositionX, anchoredPositionY);
		}
		set
		{
			anchoredPositionX = value.x;
			anchoredPositionY = value.y;
		}
	}
}
