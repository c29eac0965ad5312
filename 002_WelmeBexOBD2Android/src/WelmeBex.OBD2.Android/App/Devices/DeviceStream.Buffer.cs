namespace App.Devices
{
	internal partial class DeviceStream
	{
		/// <summary>The number of received bytes not read yet.</summary>
		internal int Available
		{
			get { lock (received) return received.Count; }
		}

		/// <summary>Drops the received bytes not read yet.</summary>
		internal void Discard()
		{
			lock (received) received.Clear();
		}

		private void OnDataReceived(object sender, DataReceivedEventArgs e)
		{
			lock (received) received.AddRange(e.Data);
		}
	}

	public partial class DataReceivedEventArgs
	{
		public byte[] Data { get => data; private set => data = value; }
	}
}
