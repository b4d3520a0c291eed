using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace QRGenerator
{
    /// <summary>
    /// Excelのシート選択
    /// </summary>
    public class frmLabelXlsSheets : Form
    {
        private ListBox lstSheet;
        private Button btnOk;
        private Button btnCancel;

        /// <summary>
        /// 選択されたシート名
        /// </summary>
        public string SelectName { get { return (string)lstSheet.SelectedItem; } }

        public frmLabelXlsSheets()
        {
            lstSheet = new ListBox();
            btnOk = new Button();
            btnCancel = new Button();
            lstSheet.Location = new Point(8, 8);
            lstSheet.Size = new Size(264, 184);
            lstSheet.DoubleClick += new System.EventHandler(lstSheet_DoubleClick);
            btnOk.Location = new Point(116, 200);
            btnOk.Size = new Size(75, 23);
            btnOk.Text = "OK";
            btnOk.DialogResult = DialogResult.OK;
            btnCancel.Location = new Point(197, 200);
            btnCancel.Size = new Size(75, 23);
            btnCancel.Text = "キャンセル";
            btnCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { lstSheet, btnOk, btnCancel });
            AcceptButton = btnOk;
            CancelButton = btnCancel;
            ClientSize = new Size(280, 231);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "シートの選択";
        }

        /// <summary>
        /// シート名を一覧に設定します。先頭のシートを選択状態にします。
        /// </summary>
        /// <param name="list">シート名</param>
        public void SetList(List<string> list)
        {
            lstSheet.Items.Clear();
            lstSheet.Items.AddRange(list.ToArray());
            if (lstSheet.Items.Count > 0)
            {
                lstSheet.SelectedIndex = 0;
            }
        }

        private void lstSheet_DoubleClick(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
    }
}
