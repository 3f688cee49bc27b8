// Debug log switches, one for each part of the game: while a switch is on, that part logs the
// details of its server calls.
public static class fdebug
{
	public static bool guilds = false;
}
