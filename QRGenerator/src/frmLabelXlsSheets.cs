/*
 * A sheet-picker dialog. The caller fills it with SetList before showing it and reads SelectName
 * after OK.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace QRGenerator
{
    /// <summary>
    /// Excelのシート選択
    /// </summary>
    public partial class frmLabelXlsSheets : Form
    {
        /// <summary>
        /// 選択されたシート名
        /// </summary>
        public string SelectName { get { return (string)lstSheet.SelectedItem; } }

        public frmLabelXlsSheets()
        {
            InitializeComponent();
        }

        /// <summary>
        /// シート名を一覧に設定します。先頭のシートを選択状態にします。
        /// </summary>
        /// <param name="list">シート名</param>
        public void SetList(List<string> list)
        {
            // Clearing first lets SetList be called again without adding duplicate names.
            lstSheet.Items.Clear();
            lstSheet.Items.AddRange(list.ToArray());
            // With an empty list nothing is selected, so SelectName returns null.
            if (lstSheet.Items.Count > 0)
            {
                // Preselects the first sheet so that pressing OK right away still gives a name.
                lstSheet.SelectedIndex = 0;
            }
        }
    }
}
