/*
 * Lets the user choose grid columns for a YUBAR barcode with two number boxes. The first box is
 * always used, and the second is used only while the 住所2 check box is ticked. Whichever box is
 * highlighted (actTxt) receives the 1-based column number when a grid column is double-clicked.
 * Entering or editing a box moves the grid's current cell to its column. GetColumns and SetColumns
 * exchange a two-element array, with -1 meaning the second column is off; the AI and SS members
 * are fixed or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CustomComponent;
using DalraNor.PrineRio;

namespace DalraNor.PrineRio.FileColumnInput
{
    public partial class RFileColumnInputYuBar : UserControl, IFileColumnInput
    {
        /// <summary>
        /// カレントコントロール
        /// </summary>
        private RNumTextBox actTxt;
        /// <summary>
        /// バージョン情報の取得
        /// </summary>
        private const string version = "2.00";
        public string Version { get { return version; } }
        public REnum.EnumBarcode Barcode
        {
            get { return REnum.EnumBarcode.YUBAR; }
            // The setter ignores the assigned value, so this control always reports YUBAR.
            set { }
        }
        /// <summary>
        /// データ項目が固定長か否か
        /// </summary>
        public bool IsFullData
        {
            get { return false; }
            // Always reports variable-length data.
            set { }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RFileColumnInputYuBar()
        {
            // ClearData uses the designer controls, so it must run after InitializeComponent.
            InitializeComponent();

            // 列番号クリア
            ClearData();
        }

        /// <summary>
        /// 列番号クリア
        /// </summary>
        public void ClearData()
        {
            // バー項目(数値固定)
            this.txtColumn.DataValue = 1;
            // Resets to the defaults: first column 1, second column 2, second column enabled.
            this.txtColumn2D.DataValue = 2;
            this.chkAddress2.Checked = true;
            
            // 列番号の黄色設定
            this.SetTxtColumnColor(this.txtColumn);
        }
        
        /// <summary>
        /// 住所2チェック
        /// </summary>
        private void chkAddress2_CheckedChanged(object sender, EventArgs e)
        {
            // A disabled box keeps its number, but GetColumns reports -1 for it while the box is
            // unticked.
            this.txtColumn2D.Enabled = this.chkAddress2.Checked;
        }

        /// <summary>
        /// txtColumnEnter
        /// </summary>
        private void txtColumn_Enter(object sender, EventArgs e)
        {
            // カレントの列を黄色
            SetTxtColumnColor(sender);

            // グリッドカレント設定(1始まりを0まで戻す)
            SetFocusedCell((int)((RNumTextBox)sender).DataValue - 1);
        }

        /// <summary>
        /// txtColumnTextChanged
        /// </summary>
        private void txtColumn_TextChanged(object sender, EventArgs e)
        {
            // An empty box is skipped. A DataValue of 3 moves the grid to column index 2.
            if (((RNumTextBox)sender).Text.Length <= 0)
                return;
            // グリッドカレント設定(1始まりを0まで戻す)
            SetFocusedCell((int)((RNumTextBox)sender).DataValue - 1);
        }
        
        /// <summary>
        /// grdDataCellDoubleClick
        /// </summary>
        private void grdData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A ColumnIndex of -1 is the row header, so it is ignored. Otherwise, double-clicking
            // index 4 writes 5 into actTxt.
            if (e.ColumnIndex < 0)
                return;
            // カレントのコントロールに番号を代入
            actTxt.DataValue = e.ColumnIndex + 1;
        }

        /// <summary>
        /// テキストの色変更
        /// </summary>
        private void SetTxtColumnColor(object sender)
        {
            // カレントの列を黄色
            this.txtColumn.BackColor = SystemColors.Window;
            this.txtColumn2D.BackColor = SystemColors.Window;
            // actTxt becomes the box that a later grid double-click fills.
            this.actTxt = (RNumTextBox)sender;
            ((TextBox)sender).BackColor = Color.Yellow;
        }

   		/// <summary>
		/// 指定列をグリッドカレントセルに設定
		/// </summary>
		private void SetFocusedCell(int column)
		{
			try
			{
				// Clamps a large number to the last column: with 5 columns, 7 selects index 4. Any
				// exception, such as when there is no current row, is swallowed.
				if (this.grdData.ColumnCount < column)
				{
					this.grdData.CurrentCell = this.grdData[this.grdData.ColumnCount - 1, this.grdData.CurrentRow.Index];
				}
				else
				{
					this.grdData.CurrentCell = this.grdData[column, this.grdData.CurrentRow.Index];
				}
			}
			catch
			{}
		}	

        /// <summary>
        /// グリッドに値セット
        /// </summary>
        public void SetDispData(List<string> list, string separator)
        {
            // 折り返しは禁止
            this.grdData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;

            // リスト設定
            this.grdData.SetGridFromList(list, separator, DataGridViewColumnSortMode.NotSortable);
            
            // 左上セルは見栄えをよくするため、設定
            if (this.grdData.ColumnCount > 0 && this.grdData.RowCount > 0)
                this.grdData.TopLeftHeaderCell.Value = "ﾀｲﾄﾙ";
            
            //位置を探して点灯させる
            this.SetFocusedCell((int)this.txtColumn.DataValue - 1);
        }

        /// <summary>
        /// 列取込項目値設定
        /// </summary>
        public void SetColumns(int[] value)
        {
            // Any array that does not have exactly two elements is ignored, and nothing changes.
            if (value.Length != 2) return;
            //値設定
            this.txtColumn.DataValue = value[0];
            this.chkAddress2.Checked = value[1] > 0;
            // Set directly because CheckedChanged fires only when Checked actually changes.
            this.txtColumn2D.Enabled = this.chkAddress2.Checked;
            // A second value of 0 or less turns the box off and resets it to 2: [4, -1] gives
            // first column 4, unticked, box showing 2.
            this.txtColumn2D.DataValue = (value[1] > 0) ? value[1] : 2;
            //位置を探して点灯させる
            this.SetFocusedCell((int)this.txtColumn.DataValue - 1);
        }

        /// <summary>
        /// 列取込項目値取得
        /// </summary>
        public int[] GetColumns()
        {
            // First column 3 with the box unticked gives [3, -1]. Passing that array back to
            // SetColumns restores the same state.
            return (int[])new int[] {
                    (int)txtColumn.DataValue, 
                    (chkAddress2.Checked) ? (int)txtColumn2D.DataValue : -1 
                }.Clone();
        }


        
        /// <summary>
        /// AIコードチェック行ない
        /// </summary>
        public void SetAI(string[] value)
        {
        }

        /// <summary>
        /// AIコードチェック行ない
        /// </summary>
        public string[] GetAI()
        {
            // Always a single empty string.
            return (string[])(new string[] { "" }).Clone();
        }

        /// <summary>
        /// 小箱バーコード設定/取得行ない
        /// </summary>
        public void SetCheckSS(bool value)
        {
        }

        /// <summary>
        /// 小箱バーコード設定/取得行ない
        /// </summary>
        public bool GetCheckSS()
        {
            // Always false.
            return false;
        }
    }
}
