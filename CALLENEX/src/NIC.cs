/*
 * Finds a network adapter by its exact name among the WMI Win32_NetworkAdapter instances and calls
 * that adapter's Disable or Enable method. Both methods stop at the first match. They return true
 * once the call is made, without reading what InvokeMethod returns. If no adapter has that name,
 * or any exception is thrown, they return false.
 */
using System;
using System.Management;


namespace CALLENEX
{
    public class NIC
    {
        public static bool DisableNIC(string adapterName)
        {
            try
            {
                ManagementClass mClass = new ManagementClass("Win32_NetworkAdapter");
                ManagementObjectCollection moc = mClass.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    // The comparison is exact and case-sensitive. A null Name throws here, so the
                    // method returns false.
                    if (mo["Name"].ToString().Equals(adapterName))
                    {
                        mo.InvokeMethod("Disable", null);
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        public static bool EnableNIC(string adapterName)
        {
            try
            {
                ManagementClass mClass = new ManagementClass("Win32_NetworkAdapter");
                ManagementObjectCollection moc = mClass.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    if (mo["Name"].ToString().Equals(adapterName))
                    {
                        mo.InvokeMethod("Enable", null);
                        return true;
                    }
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
