using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace NetAddp
{
	/// <summary>
	/// This machine's network adapters, each with its name and MAC address.
	/// </summary>
	public class NetworkAdaptersEnum : List<NetworkInterface>
	{
		public NetworkAdaptersEnum() : base(NetworkInterface.GetAllNetworkInterfaces())
		{
		}
	}
}
