using System.Collections.Generic;
using System.IO;
using System.Text;

namespace PELDEBEX.Client.Language
{
	public delegate void LanguageChangedDlg(object sender, string newLanguage);

	/// <summary>
	/// Texts of the current language, read from Language/&lt;name&gt;.txt beside this assembly.
	/// </summary>
	public static class LanguageService
	{
		private static Dictionary<string, string> m_texts = new Dictionary<string, string>();

		public static event LanguageChangedDlg LanguageChanged;

		public static bool Enabled { get; set; }

		/// <summary>
		/// Loads the language's file (UTF-8, one key=value a line) and tells the subscribers.
		/// </summary>
		public static void ChangeLanguage(string newLanguage)
		{
			string folder = Path.Combine(Path.GetDirectoryName(typeof(LanguageService).Assembly.Location), "Language");
			Dictionary<string, string> texts = new Dictionary<string, string>();
			foreach (string line in File.ReadAllLines(Path.Combine(folder, newLanguage + ".txt"), Encoding.UTF8))
			{
				int split = line.IndexOf('=');
				if (split > 0)
					texts[line.Substring(0, split)] = line.Substring(split + 1);
			}
			m_texts = texts;
			Enabled = true;
			LanguageChanged?.Invoke(null, newLanguage);
		}

		/// <summary>
		/// The current language's text for the key, or the key itself when there is none.
		/// </summary>
		public static string GetString(string key)
		{
			string text;
			return m_texts.TryGetValue(key, out text) ? text : key;
		}
	}
}
