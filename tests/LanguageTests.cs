/*
 * Tests LanguageService's loading, lookup and failure behaviour, and two dialogs that show a
 * message and take their button and title texts from the current language. The checks compare
 * fixed texts of the "en" and "test" language files, and each test loads "en" before it depends on
 * those texts.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Map.IProvider;
using Xunit;

namespace Tests
{
	// LanguageService is static: every test that touches it runs in this one collection.
	[Collection("LanguageService")]
	public class LanguageServiceTests
	{
		[Fact]
		public void ChangeLanguageLoadsTextsAndRaisesLanguageChanged()
		{
			string raised = null;
			LanguageChangedDlg handler = (sender, newLanguage) => raised = newLanguage;
			// Cleared first so the assertion below proves ChangeLanguage sets it; the handler is
			// removed right after so the static event does not keep it for later tests.
			LanguageService.Enabled = false;
			LanguageService.LanguageChanged += handler;
			LanguageService.ChangeLanguage("en");
			LanguageService.LanguageChanged -= handler;
			Assert.Equal("en", raised);
			Assert.True(LanguageService.Enabled);
			Assert.Equal("OK", LanguageService.GetString("Common.Button.Ok"));
			Assert.Equal("No.Such.Key", LanguageService.GetString("No.Such.Key"));
		}

		[Fact]
		public void ChangeLanguageWithNoFileThrowsAndKeepsTheTexts()
		{
			LanguageService.ChangeLanguage("en");
			// The missing file throws while being read, before the loaded texts are swapped, so
			// the "en" texts survive.
			Assert.Throws<FileNotFoundException>(() => LanguageService.ChangeLanguage("xx"));
			Assert.Equal("OK", LanguageService.GetString("Common.Button.Ok"));
		}
	}

	[Collection("LanguageService")]
	public class DialogTests
	{
		[Fact]
		public void FrmDialogShowsMessageAndFollowsTheLanguage()
		{
			LanguageService.ChangeLanguage("en");
			FrmDialog dialog = new FrmDialog();
			dialog.Message = "12 Main St N";
			ShowAndCheck(dialog, "Cancel", "Map", "Test cancel", "Test title");
		}

		[Fact]
		public void frmDialogShowsMessageAndFollowsTheLanguage()
		{
			LanguageService.ChangeLanguage("en");
			frmDialog dialog = new frmDialog();
			dialog.Message = "12 Main St N";
			ShowAndCheck(dialog, "OK", "Map", "Test ok", "Test map");
		}

		[Fact]
		public void frmDialogKeepsDesignerCaptionsWhileDisabled()
		{
			LanguageService.ChangeLanguage("en");
			// Texts are loaded but Enabled is off, so the new dialog keeps its literal captions.
			LanguageService.Enabled = false;
			using (frmDialog dialog = new frmDialog())
			{
				Assert.Equal("&OK", dialog.Controls.OfType<SimpleButton>().Single().Text);
				Assert.Equal("frmDialog", dialog.Text);
			}
		}

		private static void ShowAndCheck(XtraForm dialog, string button, string title, string testButton, string testTitle)
		{
			LabelControl label = dialog.Controls.OfType<LabelControl>().Single();
			SimpleButton ok = dialog.Controls.OfType<SimpleButton>().Single();
			string shownMessage = null;
			bool messageFits = false;
			dialog.Shown += (sender, e) =>
			{
				shownMessage = label.Text;
				messageFits = label.Width >= label.PreferredWidth;
				ok.PerformClick();
				// Closing ends the modal loop when the click did not, so the assertion below fails
				// instead of ShowDialog blocking.
				if (dialog.DialogResult != DialogResult.OK)
					dialog.Close();
			};
			Assert.Equal(DialogResult.OK, dialog.ShowDialog());
			Assert.Equal("12 Main St N", shownMessage);
			Assert.True(messageFits);
			Assert.Equal(new[] { button, title }, new[] { ok.Text, dialog.Text });
			// The texts change after ShowDialog has returned while the form is not yet disposed;
			// after Dispose, switching back to "en" leaves them unchanged.
			LanguageService.ChangeLanguage("test");
			Assert.Equal(new[] { testButton, testTitle }, new[] { ok.Text, dialog.Text });
			dialog.Dispose();
			LanguageService.ChangeLanguage("en");
			Assert.Equal(new[] { testButton, testTitle }, new[] { ok.Text, dialog.Text });
		}
	}
}
