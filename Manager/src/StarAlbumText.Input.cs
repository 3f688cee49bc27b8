// The typing part of a text decoration: what the player typed is shown filtered once the input
// field ends its edit.
public partial class StarAlbumText
{
	private void OnInputSubmit(string typedText)
	{
		SetText(typedText);
	}
}
