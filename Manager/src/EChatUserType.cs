// Who wrote a chat line: a player, or the game itself.
public enum EChatUserType
{
	Player,
	System
}
