namespace App.Devices
{
	public static class ResultRegistry
	{
		private static readonly ResultCollection db = new ResultCollection();
	}
}
