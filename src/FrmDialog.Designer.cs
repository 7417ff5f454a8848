using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Map.IProvider
{
	public class FrmDialog : XtraForm
	{
		private IContainer components;

		private LabelControl lblMessage;

		private SimpleButton btnCancel;

		public string Message
		{
			set
			{
				lblMessage.Text = value;
			}
		}

		public FrmDialog()
		{
			InitializeComponent();
			ChangeUILanguage();
			InitEvents();
		}

		private void InitEvents()
		{
			btnCancel.Click += btnCancel_Click;
			LanguageService.LanguageChanged += LanguageService_LanguageChanged;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
            base.DialogResult = DialogResult.OK;
		}

		private void LanguageService_LanguageChanged(object sender, string newLanguage)
		{
			if (base.InvokeRequired)
			{
				BeginInvoke((Action)ChangeUILanguage);
			}
			else
			{
				ChangeUILanguage();
			}
		}

		private void ChangeUILanguage()
		{
			btnCancel.Text = LanguageService.GetString("3.100.20.40");
			Text = LanguageService.GetString("3.100.55.05");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				LanguageService.LanguageChanged -= LanguageService_LanguageChanged;
				if (components != null)
				{
					components.Dispose();
				}
			}
            base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			lblMessage = new DevExpress.XtraEditors.LabelControl();
            btnCancel = new SimpleButton();
            base.SuspendLayout();
			lblMessage.Location = new Point(9, 19);
			lblMessage.Name = "lblMessage";
			lblMessage.Size = new Size(0, 13);
			lblMessage.TabIndex = 5;
			btnCancel.Location = new Point(148, 67);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new Size(75, 23);
			btnCancel.TabIndex = 4;
			btnCancel.Text = "3.100.20.40";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(392, 102);
			base.Controls.Add(lblMessage);
			base.Controls.Add(btnCancel);
			base.Name = "FrmDialog";
            this.Text = "FrmDialog";
            base.ResumeLayout(false);
            base.PerformLayout();
		}
	}
}
