/// <summary>
/// Mutable pair of an integer Id and a Name, each backed by a private field.
/// </summary>
internal class SettingEntry
{
	private int id;

	private string name;

	public int Id
	{
		get => id;
		set => id = value;
	}

	public string Name
	{
		get => name;
		set => name = value;
	}
}
