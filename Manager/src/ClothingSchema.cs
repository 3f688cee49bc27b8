// One clothing item as listed in the "<male|female>_clothing_<slot>" lists, read with
// gtVariableTable.ListManager.GetRecord: its store thumbnail and its corner icon (0 shows it).
public class ClothingSchema
{
	public string thumbnail;
	public int top_left_icon;
}
