/*
 * Lets the user pick one column number from a sample grid, and keeps the choice both in a numeric
 * box and in the grid's selected cell. Typing in the box, entering it, loading data or setting
 * columns all call SetFocusedCell, which moves the current cell to that column. Double-clicking a
 * cell writes its 1-based column number back into the box. The start/stop checkbox is shown only
 * for NW7, and the AI and full-data members hold fixed values.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace DalraNor.PrineRio.FileColumnInput
{
    /// <summary>
    /// 1列だけ読み込むパターン
    /// </summary>
    public partial class RFileColumnInputOne : UserControl, IFileColumnInput
    {
        private const string version = "2.00";
        /// <summary>
        /// コンポーネントのバージョン取得（プロパティのみ）
        /// </summary>
        public string Version { get { return version; } }

        /// <summary>
        /// バーコードタイプ
        /// </summary>
        protected REnum.EnumBarcode barcodeType = REnum.EnumBarcode.CODE39;
        /// <summary>
        /// バーコードタイプ
        /// </summary>
        public REnum.EnumBarcode Barcode
        {
            get { return barcodeType; }
            set
            {
                barcodeType = value;
                // NW7 is the only barcode type for which the start/stop checkbox is visible; its
                // checked state is kept while it is hidden.
                if (barcodeType == REnum.EnumBarcode.NW7)
                {
                    chkSS.Visible = true;
                }
                else
                {
                    chkSS.Visible = false;
                }
            }
        }
        /// <summary>
        /// 全データがファイルにあるか
        /// </summary>
        public bool IsFullData
        {
            // Always false, and assignments are ignored.
            get { return false; }
            set { }
        }

        #region Constructor
        public RFileColumnInputOne()
        {
            InitializeComponent();
            // 初期値：1
            this.txtColumn.DataValue = 1;
        }
        #endregion

        #region イベント

        #region クリアボタン
        /// <summary>
        /// クリアボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnFileClear_Click(object sender, EventArgs e)
        {
            // クリア
            this.ClearData();
        }
        #endregion

        #region 列
        /// <summary>
        /// 列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtColumn_Enter(object sender, EventArgs e)
        {
            SetFocusedCell();
        }
        /// <summary>
        /// 列
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtColumn_TextChanged(object sender, EventArgs e)
        {
            // An emptied box is skipped, so clearing the text leaves the grid selection where it
            // was.
            if (((CustomComponent.RNumTextBox)sender).Text.Length <= 0) return;
            SetFocusedCell();
        }
        #endregion

        #region データグリッド
        /// <summary>
        /// データをダブルクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grdData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // 列ヘッダーの場合は処理しない
            if (e.ColumnIndex < 0) return;

            // Grid indexes are 0-based and the box is 1-based: double-clicking the third column
            // (index 2) sets 3.
            int num = e.ColumnIndex + 1;
            txtColumn.DataValue = num;
        }
        #endregion

        #endregion

        #region 関係情報クリア
        /// <summary>
        /// 関係情報クリア
        /// </summary>
        public void ClearData()
        {
            // 列
            this.txtColumn.DataValue = 1;
            // Only the column box and checkbox are reset; the loaded grid rows stay.
            this.chkSS.Checked = false;
        }
        #endregion

        #region グリッドにフォーカスをあげる
        /// <summary>
        /// グリッドにフォーカスをあげる
        /// </summary>
        private void SetFocusedCell()
        {
            try
            {
                // Converts the 1-based box value to a grid index. A value past the last column
                // selects the last one: with 5 columns and a value of 9, c is 8, so column 4 is
                // chosen.
                int c = (int)this.txtColumn.DataValue - 1;
                if (this.grdData.ColumnCount <= c)
                {
                    this.grdData.CurrentCell = this.grdData[this.grdData.ColumnCount - 1, this.grdData.CurrentRow.Index];
                }
                else
                {
                    // Keeps the current row and only changes the column.
                    this.grdData.CurrentCell = this.grdData[c, this.grdData.CurrentRow.Index];
                }
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// ファイルの表示
        /// </summary>
        /// <param name="list"></param>
        public void SetDispData(List<string> list, string separator)
        {   
            // Header text is kept on one line, and columns are made unsortable, so column indexes
            // stay the same as the columns in the file.
            this.grdData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            this.grdData.SetGridFromList(list, separator, DataGridViewColumnSortMode.NotSortable);
            if (this.grdData.ColumnCount > 0 && this.grdData.RowCount > 0)
            {
                // The corner header label is set only when the grid holds at least one row and
                // column.
                this.grdData.TopLeftHeaderCell.Value = "ﾀｲﾄﾙ";
            }
            // Re-selects the chosen column in the newly loaded data.
            SetFocusedCell();
        }

        /// <summary>
        /// 列を設定
        /// </summary>
        /// <param name="value"></param>
        public void SetColumns(int[] value)
        {
            // Only a one-element array is accepted; any other length leaves the column unchanged.
            if (value.Length != 1)
            {
                return;
            }
            this.txtColumn.DataValue = value[0];
            SetFocusedCell();
        }

        /// <summary>
        /// 列を取得
        /// </summary>
        /// <returns></returns>
        public int[] GetColumns()
        {
            // Wraps the single column number as a one-element array to fit the shared interface.
            return (int[])new int[] { (int)this.txtColumn.DataValue}.Clone();
        }

        /// <summary>
        /// スタート・ストップにチェックを入れる
        /// </summary>
        /// <param name="value"></param>
        public void SetCheckSS(bool value)
        {
            this.chkSS.Checked = value;
        }

        /// <summary>
        /// スタート・ストップのチェックを取得する
        /// </summary>
        /// <returns></returns>
        public bool GetCheckSS()
        {
            return this.chkSS.Checked;
        }

        #region 未使用
        public void SetAI(string[] value)
        {
            return;
        }

        public string[] GetAI()
        {
            // Matches the master control's default for AI when it has no panel.
            return (string[])new string[]{""}.Clone();
        }
        #endregion

        #region リソースの解放
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">
        /// マネージ リソースが破棄される場合 true。すでに使用済みのプロパティ、
        /// フィールド、メソッドへのアクセスは保証されません。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
