/* Stand-in for wininet.dll, a Windows library: InternetGetConnectedState works out the state
   of this machine from its routing table. Built into libwininet.so, where mono finds it for
   "wininet.dll". */
#include <stdio.h>
#include <string.h>

#define INTERNET_CONNECTION_LAN 2

/* A default route (destination 0.0.0.0) sets the LAN flag and returns true; no default
   route sets no flag and returns false. */
int InternetGetConnectedState(int *flags, int reserved)
{
	char line[256], destination[16];
	int connected = 0;
	FILE *routes = fopen("/proc/net/route", "r");

	*flags = 0;
	if (routes == NULL)
		return 0;
	while (fgets(line, sizeof line, routes) != NULL)
		if (sscanf(line, "%*s %15s", destination) == 1 && strcmp(destination, "00000000") == 0)
			connected = 1;
	fclose(routes);
	if (connected)
		*flags = INTERNET_CONNECTION_LAN;
	return connected;
}
