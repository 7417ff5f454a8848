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
				((Control)lblMessage).Text = value;
			}
		}

		public FrmDialog()
		{
			InitializeComponent();
			InitializeFlowProgressLingual();
			InitializeFlowProgressEvents();
		}

		private void InitializeFlowProgressEvents()
		{
			((Control)btnCancel).Click += btnCancel_Click;
			LanguageService.LanguageChanged += LanguageService_LanguageChanged;
		}

		private void btnCancel_Click(object o, EventArgs s)
		{
            base.DialogResult = DialogResult.OK;
		}

		private void LanguageService_LanguageChanged(object o, string s)
		{
			if (base.InvokeRequired)
			{
				((Control)this).BeginInvoke((Delegate)(Action)InitializeFlowProgressLingual);
			}
			else
			{
				InitializeFlowProgressLingual();
			}
		}

		private void InitializeFlowProgressLingual()
		{
			((Control)btnCancel).Text = LanguageService.GetString("3.100.20.40");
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
			((Control)lblMessage).Location = new Point(9, 19);
			((Control)lblMessage).Name = "lblMessage";
			((Control)lblMessage).Size = new Size(0, 13);
			((Control)lblMessage).TabIndex = 5;
			((Control)btnCancel).Location = new Point(148, 67);
			((Control)btnCancel).Name = "btnCancel";
			((Control)btnCancel).Size = new Size(75, 23);
			((Control)btnCancel).TabIndex = 4;
			((Control)btnCancel).Text = "3.100.20.40";
			base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(392, 102);
			base.Controls.Add((Control)(object)lblMessage);
			base.Controls.Add((Control)(object)btnCancel);
			base.Name = "FrmDialog";
            this.Text = "FrmDialog";
            base.ResumeLayout(false);
            base.PerformLayout();
		}
	}
}
