using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QRGenerator
{
    /// <summary>
    /// エラー一覧
    /// </summary>
    public class frmError : Form
    {
        private TextBox txtError;
        private Button btnClose;

        /// <summary>
        /// 表示するエラー（1行に1件）
        /// </summary>
        public List<string> Data { get; set; }

        public frmError()
        {
            txtError = new TextBox();
            btnClose = new Button();
            txtError.Multiline = true;
            txtError.ReadOnly = true;
            txtError.ScrollBars = ScrollBars.Both;
            txtError.WordWrap = false;
            txtError.Location = new Point(8, 8);
            txtError.Size = new Size(384, 256);
            btnClose.Location = new Point(317, 272);
            btnClose.Size = new Size(75, 23);
            btnClose.Text = "閉じる";
            btnClose.DialogResult = DialogResult.OK;
            Controls.AddRange(new Control[] { btnClose, txtError });
            AcceptButton = btnClose;
            CancelButton = btnClose;
            ClientSize = new Size(400, 303);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "エラー";
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            txtError.Lines = Data.ToArray();
        }
    }
}
