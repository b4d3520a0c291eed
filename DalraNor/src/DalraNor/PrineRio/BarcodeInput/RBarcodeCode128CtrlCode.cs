/*
 * Shows a dialog of buttons that each raise ClickCtrlCode with that button's Tag string, such as
 * "[FNC1]". Closing only hides the form, so one instance and its subscribers can be shown again.
 */
using System;
using System.Windows.Forms;

namespace DalraNor.PrineRio.BarcodeInput
{
	public partial class RBarcodeCode128CtrlCode : Form
	{
		public delegate void ClickCtrlCodeEventHandler(object sender, string code);

		public event ClickCtrlCodeEventHandler ClickCtrlCode;

		public RBarcodeCode128CtrlCode()
		{
			InitializeComponent();
		}

		protected virtual void OnClickCtrlCode(string code)
		{
			if (ClickCtrlCode != null)
			{
				ClickCtrlCode(this, code);
			}
		}

		//---------------------------
		//閉じずに隠す
		//---------------------------
		private void RBarcodeCode128CtrlCode_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancelling the close keeps the form from being disposed.
			e.Cancel = true;
			this.Hide();
		}

		private void btnCode_Click(object sender, EventArgs e)
		{
			// The Tag is sent as is. The mark buttons send escaped text such as "\[" while their
			// label shows "[".
			OnClickCtrlCode(((CustomComponent.RGradientButton)sender).Tag.ToString());
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Hide();
		}
	}
}
