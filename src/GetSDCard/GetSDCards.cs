/*
 * Lists the logical drives on disks whose caption equals the generic USB mass-storage string. It
 * walks WMI associations from disk to partition to logical disk. GetCards returns an array of Card
 * entries, one for each logical disk reached, holding the drive's DeviceID, the parent disk's
 * caption and the volume label.
 */
namespace GetSDCard
{
	using System.Collections.Generic;
	using System.Management;
	public class GetSDCards
	{
		public GetSDCards.Card[] GetCards()
		{
			return this.FindCards().ToArray();
		}
		private List<GetSDCards.Card> FindCards()
		{
			List<GetSDCards.Card> list = new List<GetSDCards.Card>();
			string diskQuery = "SELECT * FROM Win32_DiskDrive WHERE Caption = 'Generic Mass-Storage USB Device'";
			using (ManagementObjectSearcher diskSearcher = new ManagementObjectSearcher(diskQuery))
			{
				foreach (ManagementObject disk in diskSearcher.Get())
				{
					// Doubled braces are emitted as literal braces by string.Format, so the query
					// names the object path {Win32_DiskDrive.DeviceID='...'} for this disk.
					string partitionQuery = string.Format("ASSOCIATORS OF {{Win32_DiskDrive.DeviceID='{0}'}} WHERE AssocClass = Win32_DiskDriveToDiskPartition", disk["DeviceID"]);
					using (ManagementObjectSearcher partitionSearcher = new ManagementObjectSearcher(partitionQuery))
					{
						foreach (ManagementObject partition in partitionSearcher.Get())
						{
							string logicalDiskQuery = string.Format("ASSOCIATORS OF {{Win32_DiskPartition.DeviceID='{0}'}} WHERE AssocClass = Win32_LogicalDiskToPartition", partition["DeviceID"]);
							using (ManagementObjectSearcher logicalDiskSearcher = new ManagementObjectSearcher(logicalDiskQuery))
							{
								foreach (ManagementObject logicalDisk in logicalDiskSearcher.Get())
								{
									// Formatting through {0} turns a null WMI property, such as a
									// missing volume label, into an empty string instead of null.
									list.Add(new GetSDCards.Card(string.Format("{0}", logicalDisk["DeviceID"]), string.Format("{0}", disk["Caption"]), string.Format("{0}", logicalDisk["VolumeName"])));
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
