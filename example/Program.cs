using System;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Map.IProvider;

namespace Example
{
	/// <summary>
	/// Shows the street line of the address given on the command line in the message dialog.
	/// </summary>
	internal static class Program
	{
		[STAThread]
		private static void Main(string[] args)
		{
			LanguageService.ChangeLanguage("en");
			Location location = new Location(args.Length > 0 ? args[0] : string.Empty);
			using (frmDialog dialog = new frmDialog())
			{
				dialog.Message = location.Street1;
				dialog.ShowDialog();
			}
		}
	}
}
