// Stand-in for System.Management (WMI), a Windows host service that doesn't exist here. Only
// the Win32_NetworkAdapter class has instances: one a line in the plain text file named by the
// environment variable WMI_NETWORK_ADAPTERS, as "enabled <Name>" or "disabled <Name>". Its
// Disable and Enable methods rewrite that line; no real network interface is touched.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
	public class ManagementClass
	{
		private readonly string path;

		public ManagementClass(string path)
		{
			this.path = path;
		}

		/// <summary>
		/// No file, or another class than Win32_NetworkAdapter: no instances.
		/// </summary>
		public ManagementObjectCollection GetInstances()
		{
			ManagementObjectCollection instances = new ManagementObjectCollection();
			string file = Environment.GetEnvironmentVariable("WMI_NETWORK_ADAPTERS");
			if (path != "Win32_NetworkAdapter" || string.IsNullOrEmpty(file) || !File.Exists(file))
			{
				return instances;
			}
			string[] lines = File.ReadAllLines(file);
			for (int i = 0; i < lines.Length; i++)
			{
				string[] fields = lines[i].Split(new[] { ' ' }, 2);
				if (fields.Length == 2)
				{
					instances.Add(new ManagementObject(file, i, fields[1]));
				}
			}
			return instances;
		}
	}

	public class ManagementObjectCollection : List<ManagementObject>
	{
	}

	public class ManagementObject
	{
		private readonly string file;
		private readonly int line;
		private readonly string name;

		internal ManagementObject(string file, int line, string name)
		{
			this.file = file;
			this.line = line;
			this.name = name;
		}

		public object this[string propertyName]
		{
			get
			{
				if (propertyName != "Name")
				{
					throw new ArgumentException("Not found " + propertyName);
				}
				return name;
			}
		}

		/// <summary>
		/// Disable or Enable: the adapter's line gets the new state and 0 comes back.
		/// </summary>
		public object InvokeMethod(string methodName, object[] args)
		{
			if (methodName != "Disable" && methodName != "Enable")
			{
				throw new ArgumentException("Invalid method " + methodName);
			}
			string[] lines = File.ReadAllLines(file);
			lines[line] = (methodName == "Enable" ? "enabled " : "disabled ") + name;
			File.WriteAllLines(file, lines);
			return 0u;
		}
	}
}
