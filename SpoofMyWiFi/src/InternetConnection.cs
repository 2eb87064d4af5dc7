/*
 * Calls wininet's InternetGetConnectedState and turns the returned flag word into a single enum
 * value. The flags are tested in a fixed order, and the first bit found set wins. HasConnection
 * reads ConnectionState twice, so it makes two separate native calls.
 */
using System.Runtime.InteropServices;

namespace SpoofMyWiFi
{
	public class InternetConnection
	{
		public static InternetConnection.InternetConnectionState ConnectionState
		{
			
			get {
					int flags;
					if (InternetConnection.InternetGetConnectedState(out flags, 0))
					{
						// LAN is tested first, so flags of 0x42 (LAN plus CONFIGURED) report LAN.
						if ((flags & (int)InternetConnection.InternetConnectionState.LAN) != 0)
						{
							return InternetConnection.InternetConnectionState.LAN;
						}
						if ((flags & (int)InternetConnection.InternetConnectionState.MODEM) != 0)
						{
							return InternetConnection.InternetConnectionState.MODEM;
						}
						if ((flags & (int)InternetConnection.InternetConnectionState.CONFIGURED) != 0)
						{
							return InternetConnection.InternetConnectionState.CONFIGURED;
						}
						if ((flags & (int)InternetConnection.InternetConnectionState.PROXY) != 0)
						{
							return InternetConnection.InternetConnectionState.PROXY;
						}
						if ((flags & (int)InternetConnection.InternetConnectionState.RAS) != 0)
						{
							return InternetConnection.InternetConnectionState.RAS;
						}
						if ((flags & (int)InternetConnection.InternetConnectionState.OFFLINE) != 0)
						{
							return InternetConnection.InternetConnectionState.OFFLINE;
						}
					}
					else
					{
						return InternetConnection.InternetConnectionState.DISCONNECTED;
					}
					// Reached when the call succeeds but none of the tested bits is set; the
					// result is 0, which is not a named member, and HasConnection counts it as
					// connected.
					return default(InternetConnection.InternetConnectionState);
				}
		}

		public static bool HasConnection
		{
			
			get {
				if (InternetConnection.ConnectionState == InternetConnection.InternetConnectionState.DISCONNECTED || InternetConnection.ConnectionState == InternetConnection.InternetConnectionState.OFFLINE)
				{
					return false;
				}
				return true;
			}
		}

		public InternetConnection()
		{
		}

		/// <summary>
		/// The positive values are the bit values tested against the native flag word. DISCONNECTED
		/// (-1) is not a flag and is returned only when the native call itself returns false.
		/// </summary>
		public enum InternetConnectionState 
		{
			LAN = 2,
			MODEM = 1,
			PROXY = 4,
			RAS = 16,
			OFFLINE = 32,
			CONFIGURED = 64,
			DISCONNECTED = -1
}

        /// <summary>
        /// dwReserved has to be passed as 0.
        /// </summary>
        [DllImport("wininet.dll", ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi)]
		private static extern bool InternetGetConnectedState( out int lpSFlags, int dwReserved);
	}
}
