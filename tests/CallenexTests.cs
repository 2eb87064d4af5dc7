/*
 * Tests NIC's disable and enable calls and the program's entry point by checking how each line of
 * the adapter file named by WMI_NETWORK_ADAPTERS changes.
 */
using System;
using System.IO;
using CALLENEX;
using Xunit;

public class CallenexTests : IDisposable
{
	/// <summary>
	/// Each test instance gets a fresh temp file; Dispose clears the variable and deletes the file.
	/// </summary>
	private readonly string adapters = Path.GetTempFileName();

	public CallenexTests()
	{
		Environment.SetEnvironmentVariable("WMI_NETWORK_ADAPTERS", adapters);
	}

	public void Dispose()
	{
		Environment.SetEnvironmentVariable("WMI_NETWORK_ADAPTERS", null);
		File.Delete(adapters);
	}

	[Fact]
	public void DisableAndEnableChangeOnlyTheFirstExactMatch()
	{
		File.WriteAllLines(adapters, new[] { "enabled Wired", "disabled Wireless", "enabled Wired" });
		// Only the first Wired line may change, and matching is case-sensitive, so wireless and an
		// absent name must return false and leave the file as it is.
		Assert.True(NIC.DisableNIC("Wired"));
		Assert.True(NIC.EnableNIC("Wireless"));
		Assert.False(NIC.DisableNIC("wireless"));
		Assert.False(NIC.EnableNIC("Bluetooth"));
		Assert.Equal(new[] { "disabled Wired", "enabled Wireless", "enabled Wired" }, File.ReadAllLines(adapters));
	}

	[Fact]
	public void MainDisablesTheRealtekAndEnablesTheNvidiaAdapter()
	{
		File.WriteAllLines(adapters, new[] { "enabled Intel(R) PRO/1000", "enabled Realtek RTL8139/810x Family Fast Ethernet NIC", "disabled NVIDIA nForce Networking Controller", "disabled Broadcom NetXtreme" });
		typeof(NIC).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
		Assert.Equal(new[] { "enabled Intel(R) PRO/1000", "disabled Realtek RTL8139/810x Family Fast Ethernet NIC", "enabled NVIDIA nForce Networking Controller", "disabled Broadcom NetXtreme" }, File.ReadAllLines(adapters));
	}
}
