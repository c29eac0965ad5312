/*
 * A Message subclass whose only state is a string field, left unset by the parameterless
 * constructor.
 */
namespace App.Devices
{
	public partial class CommandMessage : Message
	{
		private string text;

		public CommandMessage()
		{
		}
	}
}
