/*
 * Tests GetSDCards against a fake WMI repository written to a temp file that WMI_REPOSITORY points
 * to, then again with the variable cleared, when the stub reads no lines and no cards come back.
 */
using System;
using System.IO;
using System.Linq;
using GetSDCard;
using Xunit;
namespace tests
{
	public class CardTests
	{
		[Fact]
		public void ListsEachVolumeOfGenericDisksOnly()
		{
			string path = Path.GetTempFileName();
			File.WriteAllLines(path, new string[]
			{
				"Win32_DiskDrive\tDeviceID=D1\tCaption=Generic Mass-Storage USB Device",
				"Win32_DiskDrive\tDeviceID=D2\tCaption=Generic Mass-Storage USB Device",
				"Win32_DiskDrive\tDeviceID=D3\tCaption=Fixed Disk",
				"Win32_DiskPartition\tDeviceID=P1",
				"Win32_DiskPartition\tDeviceID=P3",
				"Win32_LogicalDisk\tDeviceID=E:\tVolumeName=CARD",
				"Win32_LogicalDisk\tDeviceID=F:",
				"Win32_LogicalDisk\tDeviceID=C:\tVolumeName=OS",
				"Win32_DiskDriveToDiskPartition\tAntecedent=D1\tDependent=P1",
				"Win32_DiskDriveToDiskPartition\tAntecedent=D3\tDependent=P3",
				"Win32_LogicalDiskToPartition\tAntecedent=P1\tDependent=E:",
				"Win32_LogicalDiskToPartition\tAntecedent=P1\tDependent=F:",
				"Win32_LogicalDiskToPartition\tAntecedent=P3\tDependent=C:"
			});
			Environment.SetEnvironmentVariable("WMI_REPOSITORY", path);
			GetSDCards.Card[] cards = new GetSDCards().GetCards();
			// D1 reaches E: and F: through P1, while D2 has no partition and D3's caption differs,
			// so neither adds a card; F:'s missing VolumeName joins as an empty label.
			Assert.Equal(new string[] { "E:|Generic Mass-Storage USB Device|CARD", "F:|Generic Mass-Storage USB Device|" }, cards.Select(card => card.Drive + "|" + card.Name + "|" + card.Label));
			Environment.SetEnvironmentVariable("WMI_REPOSITORY", null);
			Assert.Empty(new GetSDCards().GetCards());
		}
	}
}
