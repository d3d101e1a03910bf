// Stand-in for WMI (System.Management), which Mono does not implement: it holds only the members the
// licence provider calls and answers its "SELECT <property> FROM <class>" queries from this machine's
// /proc/cpuinfo, /sys/class/dmi/id, /sys/block and /etc/machine-id, with an empty value where the
// machine has none.
using System.Collections;
using System.IO;

namespace System.Management
{
	public class ManagementBaseObject
	{
		private string name;

		private string value;

		internal ManagementBaseObject(string name, string value)
		{
			this.name = name;
			this.value = value;
		}

		public object this[string propertyName]
		{
			get
			{
				// An unknown property gives null in this stub, unlike WMI, which throws a
				// ManagementException.
				return propertyName == name ? value : null;
			}
		}
	}

	public class ManagementObjectCollection : IEnumerable
	{
		internal ArrayList Items = new ArrayList();

		public IEnumerator GetEnumerator()
		{
			return Items.GetEnumerator();
		}
	}

	public class ManagementObjectSearcher
	{
		private string[] words;

		public ManagementObjectSearcher(string queryString)
		{
			// Only a fixed four-word query is understood here; WMI parses full WQL.
			words = queryString.Split(' ');
		}

		public ManagementObjectCollection Get()
		{
			ManagementObjectCollection collection = new ManagementObjectCollection();
			foreach (string value in Read(words[3] + "." + words[1]))
			{
				collection.Items.Add(new ManagementBaseObject(words[1], value));
			}
			return collection;
		}

		private static IEnumerable Read(string property)
		{
			switch (property)
			{
				case "Win32_Processor.ProcessorId":
					return new string[] { ReadCpuInfo("vendor_id", "cpu family", "model", "stepping", "CPU implementer", "CPU variant", "CPU part", "CPU revision") };
				case "Win32_Processor.Name":
					return new string[] { ReadCpuInfo("model name") };
				case "Win32_BIOS.SerialNumber":
					return new string[] { ReadFile("/sys/class/dmi/id/product_serial") };
				case "Win32_BaseBoard.SerialNumber":
					return new string[] { ReadFile("/sys/class/dmi/id/board_serial") };
				case "Win32_ComputerSystemProduct.UUID":
					return new string[] { ReadFile("/sys/class/dmi/id/product_uuid") };
				case "Win32_OperatingSystem.SerialNumber":
					return new string[] { ReadFile("/etc/machine-id") };
				case "Win32_DiskDrive.SerialNumber":
					ArrayList serials = new ArrayList();
					foreach (string disk in Directory.GetDirectories("/sys/block"))
					{
						serials.Add(ReadFile(disk + "/serial") + ReadFile(disk + "/device/serial"));
					}
					return serials;
			}
			return new string[] { string.Empty };
		}

		private static string ReadCpuInfo(params string[] keys)
		{
			string[] lines = ReadFile("/proc/cpuinfo").Split('\n');
			string value = string.Empty;
			foreach (string key in keys)
			{
				for (int i = 0; i < lines.Length && lines[i].Trim().Length > 0; i++)
				{
					string[] pair = lines[i].Split(new char[] { ':' }, 2);
					if (pair.Length == 2 && pair[0].Trim() == key)
					{
						value += pair[1].Trim() + " ";
					}
				}
			}
			return value.Trim();
		}

		private static string ReadFile(string path)
		{
			try
			{
				return File.ReadAllText(path).Trim();
			}
			catch (IOException)
			{
				return string.Empty;
			}
			catch (UnauthorizedAccessException)
			{
				return string.Empty;
			}
		}
	}
}
