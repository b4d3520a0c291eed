/*
 * A read-only dialog that lists the strings in Data, one per line, in a text box.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace QRGenerator
{
    /// <summary>
    /// エラー一覧
    /// </summary>
    public partial class frmError : Form
    {
        /// <summary>
        /// 表示するエラー（1行に1件）
        /// </summary>
        public List<string> Data { get; set; }

        public frmError()
        {
            InitializeComponent();
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Data must be set before the form loads, because a null list throws here. Changes
            // made to Data later are not shown.
            txtError.Lines = Data.ToArray();
        }
    }
}
