namespace gtUnity.Manager {

// A price: the currency's name and the amount. The one-string form is "name:amount", as the
// cost columns of the game data write it.
public class ChatCostItem
{
	public string costName;
	public int costValue;

	public ChatCostItem(string cost)
	{
		string[] parts = cost.Split(':');
		costName = parts[0].Trim();
		costValue = parts.Length > 1 ? int.Parse(parts[1].Trim()) : 0;
	}

	public ChatCostItem(string name, int value)
	{
		costName = name;
		costValue = value;
	}
}

}
