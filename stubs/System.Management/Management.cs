using System.Collections;

namespace System.Management
{
	public class ManagementBaseObject
	{
		public object this[string propertyName]
		{
			get
			{
				return null;
			}
		}
	}

	public class ManagementObjectCollection : IEnumerable
	{
		public IEnumerator GetEnumerator()
		{
			return new ArrayList().GetEnumerator();
		}
	}

	public class ManagementObjectSearcher
	{
		public ManagementObjectSearcher(string queryString)
		{
		}

		public ManagementObjectCollection Get()
		{
			return new ManagementObjectCollection();
		}
	}
}
