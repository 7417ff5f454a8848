// Stand-in for DevExpress XtraEditors, which no package registry here serves: only the three
// controls that the message dialogs use, built on the plain Windows Forms controls.
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
	public class XtraForm : Form
	{
	}

	public class LabelControl : Label
	{
		public LabelControl()
		{
			// The real control sizes itself to its text by default.
			AutoSize = true;
		}
	}

	public class SimpleButton : Button
	{
	}
}
