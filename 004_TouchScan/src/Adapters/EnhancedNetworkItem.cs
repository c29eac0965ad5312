/*
 * Holds one network choice for EnhancedNetworkAdapter: a display name, an optional OBD protocol
 * used by SelectNetwork to filter, a grouping code shown beside the name, and an optional
 * ConnectedModule. All values are set in the constructor, and private setters keep them fixed for
 * outside callers.
 */
using App.Devices;
using ApplicationModel;
using Networking;

namespace Adapters;

internal class EnhancedNetworkItem
{
	private string displayName;

	private DeviceStatus? obdProtocol;

	private string groupingCode;

	private ConnectedModule network;

	/// <summary>
	/// network defaults to null, in which case SelectedNetwork returns null while this item is
	/// selected.
	/// </summary>
	internal EnhancedNetworkItem(string displayName, DeviceStatus? obdProtocol, string groupingCode, ConnectedModule network = null)
	{
		DisplayName = displayName;
		ObdProtocol = obdProtocol;
		GroupingCode = groupingCode;
		Network = network;
	}

	internal string DisplayName
	{
		get { return displayName; }
		private set { displayName = value; }
	}

	internal DeviceStatus? ObdProtocol
	{
		get { return obdProtocol; }
		private set { obdProtocol = value; }
	}

	internal string GroupingCode
	{
		get { return groupingCode; }
		private set { groupingCode = value; }
	}

	internal ConnectedModule Network
	{
		get { return network; }
		private set { network = value; }
	}
}
