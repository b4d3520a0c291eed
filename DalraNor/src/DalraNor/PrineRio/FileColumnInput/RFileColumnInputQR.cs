/*
 * Lets the user pick which columns of the loaded grid data feed a QR barcode, using a row of
 * column-number items in a scrolling panel. Items are looked up by the names txtColumn1 through
 * txtColumnN, so those names must stay contiguous. The designer creates 10 items, the add button
 * appends more up to 50, and ClearData trims the panel back to 10. actTxt holds the highlighted
 * item: double-clicking a grid column writes that column's 1-based number into it, and entering or
 * editing an item moves the grid's current cell to its column. GetColumns and SetColumns read and
 * write these numbers, while the AI and SS members are fixed or do nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CustomComponent;
using DalraNor.PrineRio;

namespace DalraNor.PrineRio.FileColumnInput
{
    public partial class RFileColumnInputQR : UserControl, IFileColumnInput
    {
        /// <summary>
        /// カレントコントロール
        /// </summary>
        private RFileColumnNoItem actTxt;
        /// <summary>
        /// バージョン情報の取得
        /// </summary>
        private const string version = "2.00";
        public string Version { get { return version; } }
        public REnum.EnumBarcode Barcode
        {
            get { return REnum.EnumBarcode.QR; }
            // The setter ignores the assigned value, so this control always reports the QR type.
            set { }
        }
        /// <summary>
        /// データ項目が固定長か否か
        /// </summary>
        public bool IsFullData
        {
            get { return false; }
            // Always reports variable-length data, whatever is assigned.
            set { }
        }
        /// <summary>
        /// 区切文字の選択インデックス取得
        /// </summary>
        public int Separator
        {
            get { return cmbSep.SelectedIndex; }
            set
            {
                try
                {
                    // An index outside the item list is handled by the fallbacks below, so the
                    // combo box always ends with an entry selected.
                    cmbSep.SelectedIndex = value;
                    // A negative value such as -1 clears the selection, so it is forced back to
                    // the first entry.
                    if (cmbSep.SelectedIndex < 0) cmbSep.SelectedIndex = 0;
                }
                catch
                {
                    // An index past the last entry throws, and the first entry is selected
                    // instead.
                    cmbSep.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RFileColumnInputQR()
        {
            // ClearData uses pnlFieldNo and txtColumn1, so it can only run after the designer
            // controls exist.
            InitializeComponent();

            // 列番号クリア
            ClearData();
        }
  
        /// <summary>
        /// クリアボタンクリック
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // 列番号クリア
            ClearData();
        }

        /// <summary>
        /// 列番号クリア
        /// </summary>
        public void ClearData()
        {
            pnlFieldNo.SuspendLayout();
            try
            {
                // 削除リスト作成
                List<Control> ctrls = new List<Control>();
                // Items 1 to 10 are designer controls and stay; only the added items are gathered,
                // by name. With 13 items this collects txtColumn11, 12 and 13. They are removed in
                // a separate pass so Count stays fixed while this loop reads it.
                for (int i = 11; i <= pnlFieldNo.Controls.Count; i++)
                    ctrls.Add(pnlFieldNo.Controls["txtColumn" + i.ToString()]);
                // 削除
                foreach (Control ctrl in ctrls)
                {
                    pnlFieldNo.Controls.Remove(ctrl);
                    // Removing a control from the panel does not free it, so each removed item is
                    // disposed here.
                    ctrl.Dispose();
                }
                // 文字クリア
                foreach (RFileColumnNoItem ri in pnlFieldNo.Controls)
                {
                    // The cast holds because the panel only ever contains RFileColumnNoItem
                    // controls.
                    ri.Text = "";
                    ri.TextBackColor = SystemColors.Window;
                }
                // カーソル移動
                this.txtColumn1.DataValue = 1;
                this.txtColumn1.Focus();
                // 列番号の黄色設定
                this.actTxt = this.txtColumn1;
                // actTxt must point at item 1 so that a grid double-click right after clearing
                // writes into the first item.
                this.txtColumn1.TextBackColor = Color.Yellow;
            }
            finally
            {
                // In finally, so the panel's layout resumes even if clearing throws.
                pnlFieldNo.ResumeLayout();
            }
        }

        /// <summary>
        /// 列追加
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            pnlFieldNo.SuspendLayout();
            try
            {
                // Caps the panel at 50 items. Returning inside try still runs the finally below.
                if (pnlFieldNo.Controls.Count >= 50) return;
                
                // Numbering from Count + 1 keeps the names contiguous: with 10 items, the new one
                // is txtColumn11.
                RFileColumnNoItem ri = AddFieldNoControl(pnlFieldNo.Controls.Count + 1);
                // 移動
                SetFocusFieldNo(ri);
                // The new item is empty, so SetFocusFieldNo above only highlighted it and made it
                // actTxt; the grid's current cell did not move.
                ri.Focus();
            }
            finally
            {
                // Layout resumes before the scroll below, so the new item is already placed when
                // the panel scrolls to its right end.
                pnlFieldNo.ResumeLayout();
            }
            // 追加位置へ移動
            pnlFieldNo.AutoScrollPosition = new Point(pnlFieldNo.Width, 0);
        }

        /// <summary>
        /// 列コントロール追加
        /// </summary>
        private RFileColumnNoItem AddFieldNoControl(int index)
        {
            RFileColumnNoItem ri = new RFileColumnNoItem();
            
            // This name is the key that ClearData, GetColumnChecks, SetColumns and GetColumns use
            // to find the item.
            ri.Name = "txtColumn" + index.ToString();
            ri.IndexNo = index;
            ri.Text = "";
            ri.Dock = DockStyle.Left;
            
            // txt入力時にグリッド該当列をカレントにする
            ri.Enter += new EventHandler(txtColumn_Enter);
			// Wired to the same handlers as the designer items, so added items highlight and track
			// the grid in the same way.
			ri.ColumnNoTextChanged += new EventHandler(txtColumn_TextChanged);
            
            // コントロール追加
            pnlFieldNo.Controls.Add(ri);
            // Left-docked controls are laid out from the back of the z-order to the front, so
            // bringing the item to the front places it to the right of the existing ones, matching
            // the designer order.
            ri.BringToFront();

            return ri;
        }
        
        /// <summary>
        /// txtColumnEnter
        /// </summary>
        private void txtColumn_Enter(object sender, EventArgs e)
        {
            // カレントの列を黄色
            SetFocusFieldNo((RFileColumnNoItem)sender);
        }

        /// <summary>
        /// 列変化時処理
        /// </summary>
        private void SetFocusFieldNo(RFileColumnNoItem ctrl)
        {
            // カレントの列を黄色
            SetTxtColumnColor(ctrl);

            // An empty item is only highlighted. The grid moves only when the item holds a column
            // number.
            if (ctrl.Text.Length <= 0)
                return;
            // グリッドカレント設定(1始まりを0まで戻す)
            SetFocusedCell((int)(ctrl.DataValue - 1));
        }

        /// <summary>
        /// txtColumnTextChanged
        /// </summary>
        private void txtColumn_TextChanged(object sender, EventArgs e)
        {
            // A DataValue of 3 selects grid column index 2.
            if (((RFileColumnNoItem)sender).Text.Length <= 0)
                return;
            // グリッドカレント設定(1始まりを0まで戻す)
            SetFocusedCell((int)((RFileColumnNoItem)sender).DataValue - 1);
        }

        /// <summary>
        /// grdDataCellDoubleClick
        /// </summary>
        private void grdData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A ColumnIndex of -1 means the row header was double-clicked, so no column number is
            // written.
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
            // All items are reset first, so only one item is ever yellow.
            foreach (RFileColumnNoItem rs in pnlFieldNo.Controls)
                rs.TextBackColor = SystemColors.Window;
            this.actTxt = (RFileColumnNoItem)sender;
            ((RFileColumnNoItem)sender).TextBackColor = Color.Yellow;
        }

   		/// <summary>
		/// 指定列をグリッドカレントセルに設定
		/// </summary>
		private void SetFocusedCell(int column)
		{
			try
			{
				// Clamps a large number to the last column: with 5 columns, 7 selects index 4.
				if(this.grdData.ColumnCount<column)
				{
					// With no current row this throws, and the catch below leaves the current cell
					// as it was.
					this.grdData.CurrentCell = this.grdData[this.grdData.ColumnCount-1,this.grdData.CurrentRow.Index];
				}
				else
				{
					this.grdData.CurrentCell = this.grdData[column,this.grdData.CurrentRow.Index];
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
            if(this.grdData.ColumnCount > 0 && this.grdData.RowCount > 0)
                this.grdData.TopLeftHeaderCell.Value = "ﾀｲﾄﾙ";
        }

        /// <summary>
        /// 取込項目チェック行ない
        /// </summary>
        public void SetColumnChecks(bool[] value)
        {
        }

        /// <summary>
        /// 取込項目チェック取得
        /// </summary>
        public bool[] GetColumnChecks()
        {
            List<bool> chks = new List<bool>();
            for (int i = 1; i <= pnlFieldNo.Controls.Count; i++)
            {
                // Relies on the names running from txtColumn1 to txtColumnCount without gaps.
                RFileColumnNoItem ri = (RFileColumnNoItem)pnlFieldNo.Controls["txtColumn" + i.ToString()];
                // One flag per item in panel order, true where the item holds a number.
                chks.Add(ri.Text.Length > 0);
            }
            return chks.ToArray();
        }

        /// <summary>
        /// 列取込項目値設定
        /// </summary>
        public void SetColumns(int[] values)
        {
            //項目を追加
            for (int i = 11; i <= values.Length; i++)
                AddFieldNoControl(i);
            //値設定
            for (int i = 0; i < values.Length; i++)
                ((RFileColumnNoItem)pnlFieldNo.Controls["txtColumn" + (i+1).ToString()]).DataValue = values[i];
        }

        /// <summary>
        /// 列取込項目値取得
        /// </summary>
        public int[] GetColumns()
        {
            List<int> ret = new List<int>();
            for (int i = 1; i <= pnlFieldNo.Controls.Count; i++)
            {
                RFileColumnNoItem ri = (RFileColumnNoItem)pnlFieldNo.Controls["txtColumn" + i.ToString()];
                // Empty items are skipped, so positions close up: items 1 and 3 holding 4 and 7
                // give [4, 7], while GetColumnChecks reports [true, false, true, ...].
                if(ri.Text.Length > 0)
                    ret.Add((int)ri.DataValue);
            }
            return ret.ToArray();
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
            return (string[])(new string[] {""}).Clone();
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
