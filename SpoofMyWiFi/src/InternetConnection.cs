using System.Runtime.InteropServices;

namespace SpoofMyWiFi
{
	public class InternetConnection
	{
		public static InternetConnection.InternetConnectionState ConnectionState
		{
			
			get {
					InternetConnection.InternetConnectionState displayAdapterRs = new InternetConnection.InternetConnectionState();
					long flags = 0L;
                int rawFlags;
					// The flags are tested in this order, so LAN wins when several bits are set
					// together.
					if (InternetConnection.InternetGetConnectedState(out rawFlags, 0)==true)
					{
 flags = rawFlags;

							if ((flags & 2L) != 0L)
						{
							return InternetConnection.InternetConnectionState.LAN;
						}
						if ((flags & 1L) != 0L)
						{
							return InternetConnection.InternetConnectionState.MODEM;
						}
						if ((flags & 64L) != 0L)
						{
							return InternetConnection.InternetConnectionState.CONFIGURED;
						}
						if ((flags & 4L) != 0L)
						{
							return InternetConnection.InternetConnectionState.PROXY;
						}
						if ((flags & 16L) != 0L)
						{
							return InternetConnection.InternetConnectionState.RAS;
						}
						if ((flags & 32L) != 0L)
						{
							return InternetConnection.InternetConnectionState.OFFLINE;
						}
					}
					else
					{
						return InternetConnection.InternetConnectionState.DISCONNECTED;
					}
					// When the call succeeds but no tested bit is set, the result is 0. That value
					// is not a named state, so HasConnection treats it as connected.
					return displayAdapterRs;
				}
		}

		public static bool HasConnection
		{
			
			get {
				// Each read of ConnectionState makes a fresh native call, so the two checks can
				// see different states.
				if ((InternetConnection.ConnectionState == InternetConnection.InternetConnectionState.DISCONNECTED ? true : InternetConnection.ConnectionState == InternetConnection.InternetConnectionState.OFFLINE))
				{
					return false;
				}
				return true;
			}
		}

		public InternetConnection()
		{
		}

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

        [DllImport("wininet.dll", ExactSpelling = true, SetLastError = true, CharSet = CharSet.Ansi)]
		private static extern bool InternetGetConnectedState( out int lpSFlags, int dwReserved);
	}
}
