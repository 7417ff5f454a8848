/*
 * Shows caller-supplied text above an OK button in a DevExpress message dialog. The constructor
 * builds the controls and applies localized captions. It then subscribes to
 * LanguageService.LanguageChanged so the captions refresh while the dialog is open, and Dispose
 * removes that subscription.
 */
using System;
using System.Windows.Forms;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Map.IProvider
{
	/// <summary>
	/// Message dialog form
	/// </summary>
	public class frmDialog : DevExpress.XtraEditors.XtraForm
	{
		#region Delegation khai bao
		private delegate void ChangeUILanguageDlg();
		#endregion

		#region Khai bao cac bien dung chung
		System.ComponentModel.Container components = null;
		private DevExpress.XtraEditors.LabelControl m_lblMessage;
		private DevExpress.XtraEditors.SimpleButton m_cmdOk;
		#endregion

		#region Freeing space
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The event is reached through the type, so without this it would keep holding
				// this form and calling it after disposal.
				LanguageService.LanguageChanged -= new LanguageChangedDlg(LanguageService_OnLanguageChanged);
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion
 		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.m_lblMessage = new DevExpress.XtraEditors.LabelControl();
			this.m_cmdOk = new DevExpress.XtraEditors.SimpleButton();
			this.SuspendLayout();
			// 
			// m_lblMessage
			// 
			this.m_lblMessage.Location = new System.Drawing.Point(9, 19);
			this.m_lblMessage.Name = "m_lblMessage";
			this.m_lblMessage.Size = new System.Drawing.Size(0, 13);
			this.m_lblMessage.TabIndex = 5;
			// 
			// m_cmdOk
			// 
			this.m_cmdOk.Location = new System.Drawing.Point(148, 67);
			this.m_cmdOk.Name = "m_cmdOk";
			this.m_cmdOk.Size = new System.Drawing.Size(75, 23);
			this.m_cmdOk.TabIndex = 4;
			this.m_cmdOk.Text = "&OK";
			// 
			// frmDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(392, 102);
			this.Controls.Add(this.m_lblMessage);
			this.Controls.Add(this.m_cmdOk);
			this.Name = "frmDialog";
			this.Text = "frmDialog";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#region Constructor

		public frmDialog()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Captions are applied once here because the handler only reacts to later language
			// changes.
			ChangeUILanguage();

			InitEvents();
		}
		#endregion

		#region members public
		public string Message
		{
			set
			{
				m_lblMessage.Text = value;
			}
		}
		#endregion

		#region Funtions init
		/// <summary>
		/// Events khoi tao
		/// </summary>
		private void InitEvents()
		{
			m_cmdOk.Click							+= new EventHandler(m_cmdOk_Click);
			LanguageService.LanguageChanged			+= new LanguageChangedDlg(LanguageService_OnLanguageChanged);
		}
		#endregion

		#region Function Event
		/// <summary>
		/// Event xay ra khi click button Ok
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void m_cmdOk_Click(object sender, EventArgs e)
		{
			// On a modal form this closes it, and ShowDialog returns OK.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Event process when language changed
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="newLanguage"></param>
		private void LanguageService_OnLanguageChanged(object sender, string newLanguage)
		{
			// The event may be raised off the UI thread; BeginInvoke queues the update there
			// without blocking the raiser.
			if (this.InvokeRequired)
				this.BeginInvoke(new ChangeUILanguageDlg(ChangeUILanguage));
			else
				ChangeUILanguage();
		}

		/// <summary>
		/// Doi ngon ngu hien thi tren form theo ngon ngu da chon.
		/// </summary>
		private void ChangeUILanguage()
		{
			// When the service is disabled, the designer captions "&OK" and "frmDialog" stay.
			if (!LanguageService.Enabled) return;

			// Change the language for controls on frmDialog
			m_cmdOk.Text							= LanguageService.GetString("Common.Button.Ok");

			this.Text	= LanguageService.GetString("Form.Map.GoogleMap.frmDialog.Title");
		}
		#endregion
	}
}
