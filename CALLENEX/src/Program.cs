/*
 * Disables one named adapter, then enables another, and ignores both results.
 */
using System.Management;

namespace CALLENEX
{
    class Program
    {

        static void Main(string[] args)
        {
            NIC.DisableNIC("Realtek RTL8139/810x Family Fast Ethernet NIC");
            NIC.EnableNIC("NVIDIA nForce Networking Controller");

        }
    }
}
