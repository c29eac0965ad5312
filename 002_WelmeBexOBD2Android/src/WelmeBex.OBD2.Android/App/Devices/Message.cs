/*
 * An abstract base for messages carrying a handled flag; every subclass must supply Serialize,
 * which returns a string.
 */
namespace App.Devices
{
	public abstract class Message
	{
		private bool handled;

		abstract internal string Serialize();
	}
}
