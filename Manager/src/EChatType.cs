// The chat channels: everyone's, and the player's record label's.
public enum EChatType
{
	Global,
	Label
}
