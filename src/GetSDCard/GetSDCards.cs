namespace GetSDCard
{
	using System.Collections.Generic;
	using System.Management;
	public class GetSDCards
	{
		/// <summary>
		/// Returns an empty array, never null, when no drive matches.
		/// </summary>
		public GetSDCards.Card[] GetCards()
		{
			return this.FindCards().ToArray();
		}
		private List<GetSDCards.Card> FindCards()
		{
			List<GetSDCards.Card> list = new List<GetSDCards.Card>();
			// Exact caption match: only drives reporting this generic caption are listed.
			string queryString = "SELECT * FROM Win32_DiskDrive WHERE Caption = 'Generic Mass-Storage USB Device'";
			using (ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(queryString))
			{
				ManagementObjectCollection managementObjectCollection = managementObjectSearcher.Get();
				foreach (ManagementObject managementObject in managementObjectCollection)
				{
					// Walks each disk to its partitions and then to their logical disks, so a disk
					// with no partition or no mounted volume adds no card.
					string queryString2 = string.Format("ASSOCIATORS OF {{Win32_DiskDrive.DeviceID='{0}'}} WHERE AssocClass = Win32_DiskDriveToDiskPartition", managementObject["DeviceID"]);
					using (ManagementObjectSearcher managementObjectSearcher2 = new ManagementObjectSearcher(queryString2))
					{
						ManagementObjectCollection managementObjectCollection2 = managementObjectSearcher2.Get();
						foreach (ManagementObject managementObject2 in managementObjectCollection2)
						{
							string queryString3 = string.Format("ASSOCIATORS OF {{Win32_DiskPartition.DeviceID='{0}'}} WHERE AssocClass = Win32_LogicalDiskToPartition", managementObject2["DeviceID"]);
							using (ManagementObjectSearcher managementObjectSearcher3 = new ManagementObjectSearcher(queryString3))
							{
								ManagementObjectCollection managementObjectCollection3 = managementObjectSearcher3.Get();
								foreach (ManagementObject managementObject3 in managementObjectCollection3)
								{
									// One card per volume, so a reader with two volumes appears
									// twice with the same Name. Formatting with "{0}" turns a null
									// property into an empty string.
									list.Add(new GetSDCards.Card(string.Format("{0}", managementObject3["DeviceID"]), string.Format("{0}", managementObject["Caption"]), string.Format("{0}", managementObject3["VolumeName"])));
								}
							}
						}
					}
				}
			}
			return list;
		}
		public class Card
		{
			public string Drive
			{
				get;
				set;
			}
			public string Name
			{
				get;
				set;
			}
			public string Label
			{
				get;
				set;
			}
			public Card(string _drive, string _name, string _label)
			{
				this.Drive = _drive;
				this.Name = _name;
				this.Label = _label;
			}
		}
	}
}
