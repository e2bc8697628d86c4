// Stand-in for System.Management, the front of Windows' WMI service, which Mono cannot reach:
// it answers the SELECT and ASSOCIATORS OF queries of GetSDCards from the text repository
// that WMI_REPOSITORY names (its format is in README.md).
namespace System.Management
{
	using System.Collections.Generic;
	using System.IO;
	using System.Linq;
	using System.Text.RegularExpressions;
	/// <summary>
	/// Turns each repository line into one object, a class name followed by tab-separated
	/// name=value pairs, and the searcher filters those objects by the two query shapes it parses.
	/// </summary>
	public class ManagementObject
	{
		private Dictionary<string, string> m_properties = new Dictionary<string, string>();
		public ManagementObject(string line)
		{
			string[] fields = line.Split('\t');
			this.m_properties["__CLASS"] = fields[0];
			foreach (string field in fields.Skip(1))
			{
				string[] pair = field.Split(new char[] { '=' }, 2);
				this.m_properties[pair[0]] = pair[1];
			}
		}
		public string this[string propertyName]
		{
			get
			{
				string value;
				// An absent property gives null in this stub, whereas System.Management throws a
				// ManagementException.
				return this.m_properties.TryGetValue(propertyName, out value) ? value : null;
			}
		}
	}
	public class ManagementObjectSearcher : IDisposable
	{
		private string m_queryString;
		public ManagementObjectSearcher(string queryString)
		{
			this.m_queryString = queryString;
		}
		public List<ManagementObject> Get()
		{
			string path = Environment.GetEnvironmentVariable("WMI_REPOSITORY");
			List<ManagementObject> objects = (path == null ? new string[0] : File.ReadAllLines(path)).Select(line => new ManagementObject(line)).ToList();
			List<ManagementObject> result = new List<ManagementObject>();
			Match select = Regex.Match(this.m_queryString, @"^SELECT \* FROM (\w+) WHERE (\w+) = '(.*)'$");
			Match associators = Regex.Match(this.m_queryString, @"^ASSOCIATORS OF \{\w+\.DeviceID='(.*)'\} WHERE AssocClass = (\w+)$");
			if (select.Success)
			{
				result.AddRange(objects.Where(o => o["__CLASS"] == select.Groups[1].Value && o[select.Groups[2].Value] == select.Groups[3].Value));
			}
			else if (associators.Success)
			{
				string id = associators.Groups[1].Value;
				foreach (ManagementObject link in objects.Where(o => o["__CLASS"] == associators.Groups[2].Value && (o["Antecedent"] == id || o["Dependent"] == id)))
				{
					result.AddRange(objects.Where(o => o["DeviceID"] == (link["Antecedent"] == id ? link["Dependent"] : link["Antecedent"])));
				}
			}
			else
			{
				throw new ArgumentException("Unsupported query: " + this.m_queryString);
			}
			return result;
		}
		public void Dispose()
		{
		}
	}
}
