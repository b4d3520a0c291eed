/*
 * Lets the user pick the 1-based grid column holding the barcode data and, when the 二次元 box is
 * checked, a second column. The grid is filled by SetDispData, and the grid cell follows whichever
 * column box is entered or edited. actTxt remembers the highlighted box, and a grid double-click
 * writes the clicked column number into it. GetColumns and SetColumns exchange a two-element array
 * whose second entry is -1 or 0 and below when the second column is off. The AI and carrier
 * members return fixed values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DalraNor.PrineRio.FileColumnInput
{
	/// <summary>
	/// ラベル作成用ファイル＋列指定入力のコントロールです。
	/// </summary>
	public partial class RFileColumnInputGS1DataBar : UserControl,IFileColumnInput
	{
		#region 定数
		private const string version = "2.00";
		#endregion
		#region アクセサ
		/// <summary>
		/// バージョンを取得します。
		/// </summary>
		public string Version { get { return version; } }
		/// <summary>
		/// バーコードを取得します。
		/// </summary>
		public REnum.EnumBarcode Barcode { get { return REnum.EnumBarcode.GS1DATABAR; } set { } }
		/// <summary>
		/// ﾌﾙﾃﾞｰﾀで出力するかを取得します。
		/// </summary>
		public bool IsFullData { get { return false; } set { } }
		#endregion
		#region 独自コンストラクタ
		/// <summary>
		/// コントロールを初期化します。
		/// </summary>
		public RFileColumnInputGS1DataBar()
		{
			InitializeComponent();

			// クリア
			ClearData();
		}
		#endregion
		#region コントロールイベント
		/// <summary>
		/// ﾌｧｲﾙｸﾘｱボタン クリックイベントです。<br/>
		/// 入力内容をクリアします。
		/// </summary>
		/// <param name="sender">イベント発生オブジェクト</param>
		/// <param name="e">イベント引数</param>
		private void btnFileClear_Click(object sender, EventArgs e)
		{
			ClearData();
		}
		/// <summary>
		/// ﾃﾞｰﾀｸﾘｱ処理を行います。
		/// </summary>
		public void ClearData()
		{
			txtColumn.DataValue = 1;
			chk2D.Checked = false;
			txtColumn2D.DataValue = 2;
			txtColumn2D.Enabled = chk2D.Checked;

			// Highlighting also sets actTxt. The constructor depends on this, so a grid
			// double-click always has a target box.
			SetTxtColumnColor(txtColumn);
		}
		/// <summary>
		/// 二次元チェックボックスのイベント
		/// </summary>
		private void chk2D_CheckedChanged(object sender, EventArgs e)
		{
			txtColumn2D.Enabled = chk2D.Checked;

			// When the second column is switched off, the highlight and the target of
			// double-clicks move back to the first box, so the disabled box is not changed through
			// the grid.
			if (txtColumn2D.Enabled == false)
			{
				this.SetTxtColumnColor(this.txtColumn);
				this.SetFocusedCell((int)this.txtColumn.DataValue - 1);
			}
		}
		/// <summary>
		/// 列入力テキストボックス Enterイベント
		/// </summary>
		private void txtColumn_Enter(object sender, EventArgs e)
		{
			this.SetTxtColumnColor(sender);
			// Column numbers are 1-based and grid indexes 0-based, so entering a box showing 3
			// selects index 2.
			this.SetFocusedCell((int)((CustomComponent.RNumTextBox)sender).DataValue - 1);
		}
		/// <summary>
		/// 列入力テキストボックス TextChangedイベント
		/// </summary>
		private void txtColumn_TextChanged(object sender, EventArgs e)
		{
			// An empty box is skipped so that clearing the text before typing does not move the
			// grid.
			if (((CustomComponent.RNumTextBox)sender).Text.Length > 0) this.SetFocusedCell((int)((CustomComponent.RNumTextBox)sender).DataValue - 1);
		}
		/// <summary>
		/// Gridダブルクリック
		/// </summary>
		private void grdData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.ColumnIndex < 0) return;

			// The index is 0-based, so double-clicking index 4 stores 5 in the highlighted box.
			this.actTxt.DataValue = e.ColumnIndex + 1;
		}
		#endregion
		#region ユーザーメソッド
		/// <summary>
		/// 列入力テキストボックス 選択色設定
		/// </summary>
		/// <param name="sender">選択するテキストボックス</param>
		private void SetTxtColumnColor(object sender)
		{
			this.txtColumn.BackColor = SystemColors.Window;
			this.txtColumn2D.BackColor = SystemColors.Window;

			// Only a RNumTextBox is accepted here, because actTxt keeps this box for later
			// double-clicks.
			this.actTxt = (CustomComponent.RNumTextBox)sender;
			((TextBox)sender).BackColor = System.Drawing.Color.Yellow;
		}
		/// <summary>
		/// Gridフォーカス処理
		/// </summary>
		private void SetFocusedCell(int column)
		{
			try
			{
				// Out-of-range numbers are clamped to the last column. For example, 5 on a
				// 3-column grid gives index 4, which is 3 or more, so index 2 is selected.
				if (this.grdData.ColumnCount <= column)
				{
					this.grdData.CurrentCell = this.grdData[this.grdData.ColumnCount - 1, this.grdData.CurrentRow.Index];
				}
				else
				{
					this.grdData.CurrentCell = this.grdData[column, this.grdData.CurrentRow.Index];
				}
			}
			catch { }
		}
		/// <summary>
		/// List文字列を表示します。
		/// </summary>
		/// <param name="list">表示文字列の配列</param>
		/// <param name="separator">区切りの文字列</param>
		public void SetDispData(List<string> list, string separator)
		{
			this.grdData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
			this.grdData.SetGridFromList(list, separator, DataGridViewColumnSortMode.NotSortable);

			// The top-left header is only labelled when the grid actually holds data.
			if ((this.grdData.ColumnCount > 0) && (this.grdData.RowCount > 0)) this.grdData.TopLeftHeaderCell.Value = "ﾀｲﾄﾙ";

			SetFocusedCell((int)this.txtColumn.DataValue - 1);
		}
		/// <summary>
		/// 列番号を設定して表示します
		/// </summary>
		/// <param name="value">列番号の配列</param>
		public void SetColumns(int[] value)
		{
			// Arrays of any length other than two are ignored, and the current settings stay as
			// they are.
			if (value.Length != 2) return;

			this.txtColumn.DataValue = value[0];

			// A second value of 0 or below unchecks the box and leaves txtColumn2D unchanged.
			if (value[1] > 0)
			{
				this.chk2D.Checked = true;
				this.txtColumn2D.DataValue = value[1];
			}
			else
			{
				this.chk2D.Checked = false;
			}

			txtColumn2D.Enabled = chk2D.Checked;

			SetFocusedCell((int)this.txtColumn.DataValue - 1);
		}
		/// <summary>
		/// 表示されている列番号を取得します
		/// </summary>
		/// <returns>列番号の配列</returns>
		public int[] GetColumns()
		{
			int[] temp = {(int)this.txtColumn.DataValue, (int)this.txtColumn2D.DataValue };

			// The second box keeps its value while unchecked, so {3,5} is reported as {3,-1}.
			if (this.chk2D.Checked == false) temp[1] = -1;

			return (int[])temp.Clone();
		}
		/// <summary>
		/// AIの内容を設定します（本コントロールでは使用しません）
		/// </summary>
		/// <param name="value">AIの配列</param>
		public void SetAI(string[] value)
		{
		}
		/// <summary>
		/// AI設定の内容を取得します（常に空文字列1件）
		/// </summary>
		/// <returns>AIの配列</returns>
		public string[] GetAI()
		{
			return (string[])new string[] { "" }.Clone();
		}
		/// <summary>
		/// ｷｬﾘｱの有効設定を設定します（本コントロールでは使用しません）
		/// </summary>
		/// <param name="value">ｷｬﾘｱの有効設定</param>
		public void SetCheckSS(bool value)
		{
		}
		/// <summary>
		/// ｷｬﾘｱの有効設定を取得します（常にfalse）
		/// </summary>
		/// <returns>ｷｬﾘｱの有効設定</returns>
		public bool GetCheckSS()
		{
			return false;
		}
		#endregion
    }
}
