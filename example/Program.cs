/*
 * Prints each card's drive, name and label, then shows the search dialog and prints its result.
 */
using System;
using Comtest_RS232;
using GetSDCard;
namespace example
{
	public static class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			foreach (GetSDCards.Card card in new GetSDCards().GetCards())
			{
				Console.WriteLine("{0}\t{1}\t{2}", card.Drive, card.Name, card.Label);
			}
			// The first argument, if given, seeds the dialog.
			frmSearch form = args.Length > 0 ? new frmSearch(args[0]) : new frmSearch();
			form.ShowDialog();
			Console.WriteLine(form.Find);
		}
	}
}
