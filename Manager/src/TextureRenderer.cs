// How finely an album is drawn to its texture: full size for the album view, small for thumbnails.
public static class TextureRenderer
{
	public enum RenderQuality
	{
		THUMBNAIL,
		HIGH_RES
	}
}
