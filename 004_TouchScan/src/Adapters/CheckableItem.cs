/*
 * Pairs a name, set only by the constructor, with a checked flag that starts false and callers can
 * change.
 */
namespace Adapters;

internal class CheckableItem
{
	private bool isChecked;

	private string name;

	internal CheckableItem(string name)
	{
		Name = name;
	}

	internal string Name
	{
		get { return this.name; }
		private set { this.name = value; }
	}

	internal bool IsChecked
	{
		get { return isChecked; }
		set { isChecked = value; }
	}
}
