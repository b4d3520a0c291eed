/*
 * Draws a column header cell with a check box alongside the header text, and flips its own boolean
 * state on a click or a double-click. Paint lets the base draw only the background and borders by
 * passing empty strings for value, formatted value and error text. It then measures the header
 * text and places the box according to the style's alignment through GetDrawX and GetDrawY.
 * Finally CheckBoxRenderer draws the box and the text in one call. The state is kept only in this
 * cell's field and the Checked property. Each toggle invalidates the header so Paint runs again
 * with the new state.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CustomComponent
{
    #region RCheckBoxHeaderCellクラスの記述
    /// <summary>
    /// データグリッド列ヘッダで、チェックボックスのあるヘッダです。
    /// </summary>
    public class RCheckBoxHeaderCell : DataGridViewColumnHeaderCell
    {
        /// <summary>チェックボックスの大きさ</summary>
        const int boxSize = 29;

        /// <summary>テキストとチェックボックスの間隔</summary>
        const int sortMargin = 8;

        /// <summary>マージン</summary>
        const int margin = 2;

        /// <summary>チェックボックスの状態</summary>
        private Boolean checkState = false;

        /// <summary>チェックボックスの状態を返すプロパティ</summary>
        [Category("カスタム"), Description("チェックボックスの状態です。"), DefaultValue(false)]
        public Boolean Checked { get { return checkState; } set { checkState = value; } }
        
        /// <summary>
        /// 背景、テキストを描画します。
        /// ※チェックボックスの描画は、CheckBoxRenderer.DrawCheckBoxを使っています。
        /// なのでRCheckBoxHeaderCellをロードしているアセンブリで、
        /// ビジュアルスタイルが使えない場合は、予期しない結果になります。
        /// </summary>
        /// <param name="graphics">描画対象のGraphics</param>
        /// <param name="clipBounds">ペイントの必要なグリッドの部分を表す四角形</param>
        /// <param name="cellBounds">セルの四角形</param>
        /// <param name="rowIndex">行インデックス</param>
        /// <param name="dataGridViewElementState">DataGridViewElementStatesの値でありセルの状態</param>
        /// <param name="value">セルの内容</param>
        /// <param name="formattedValue">セルの値を表す書式設定された文字列</param>
        /// <param name="errorText">セルに関連するエラー文字列</param>
        /// <param name="cellStyle">セルのDataGridViewCellStyle</param>
        /// <param name="advancedBorderStyle">セル境界線の外観情報</param>
        /// <param name="paintParts">セル境界線とセルエクステリアを表示するかを指定するメンバ</param>
        protected override void Paint(
            Graphics graphics,
            Rectangle clipBounds,
            Rectangle cellBounds,
            int rowIndex,
            DataGridViewElementStates dataGridViewElementState,
            object value,
            object formattedValue,
            string errorText,
            DataGridViewCellStyle cellStyle,
            DataGridViewAdvancedBorderStyle advancedBorderStyle,
            DataGridViewPaintParts paintParts)
        {
            // 背景、境界を描画
            base.Paint(
                graphics,
                clipBounds,
                cellBounds,
                rowIndex,
                dataGridViewElementState,
                String.Empty,
                String.Empty,
                String.Empty,
                cellStyle,
                advancedBorderStyle,
                paintParts);

            // セルの値か、書式付けられた値のどちらかが、表示する文字列。
            // ここでは、値の型判定し、文字列に変換し、文字列の長さを求める。
            SizeF measureStr = graphics.MeasureString(formattedValue.ToString(), cellStyle.Font);

            // チェックボックスの描画位置
            Point boxPos = new Point(GetDrawX(cellStyle.Alignment, cellBounds, measureStr),
                GetDrawY(cellStyle.Alignment, cellBounds, measureStr));

            // The text rectangle starts at the box position and is widened by boxSize and made
            // margin pixels taller than the measured text. For example, text measuring 60 by 12 at
            // position (10, 5) gives a rectangle at (10, 5) that is 89 wide and 14 high.
            Rectangle drawRect = new Rectangle(boxPos.X, boxPos.Y,
                (int)(measureStr.Width) + boxSize, (int)(measureStr.Height) + margin);

            // チェックボックスの状態
            System.Windows.Forms.VisualStyles.CheckBoxState checkBoxState =
                checkState ? System.Windows.Forms.VisualStyles.CheckBoxState.CheckedNormal : System.Windows.Forms.VisualStyles.CheckBoxState.UncheckedNormal;

            // チェックボックス＋文字列を一度に描画
            CheckBoxRenderer.DrawCheckBox(
                graphics,
                boxPos,
                drawRect,
                formattedValue.ToString(),
                cellStyle.Font,
                false,  // フォーカス枠は描画しない
                checkBoxState);
        }
        #region GetDrawXメソッド
        /// <summary>
        /// 描画開始X座標を取得します。
        /// </summary>
        /// <param name="alignment">文字の配置</param>
        /// <param name="cellBounds">セルの四角形</param>
        /// <param name="drawTextSize">描画テキストサイズ</param>
        /// <returns>描画開始X座標</returns>
        private int GetDrawX(DataGridViewContentAlignment alignment, Rectangle cellBounds, SizeF drawTextSize)
        {
            // Alignments outside the nine listed cases, such as NotSet, leave x at 0 in grid
            // coordinates rather than inside the cell.
            int x = 0;
            switch (alignment)
            {
                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.BottomLeft:
                    x = cellBounds.X + margin;
                    break;
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.BottomCenter:
                    // Centers the text width plus boxSize plus sortMargin inside the cell. With
                    // cell X 100, width 200 and text width 60, x is 100 + (200 - 60 - 29 - 8) / 2
                    // = 100 + 51 = 151, because integer division drops the half.
                    x = cellBounds.X + ((cellBounds.Width - (int)drawTextSize.Width - boxSize - sortMargin) / 2);
                    break;
                case DataGridViewContentAlignment.TopRight:
                case DataGridViewContentAlignment.MiddleRight:
                case DataGridViewContentAlignment.BottomRight:
                    // Right alignment leaves boxSize plus sortMargin of space after the text. With
                    // X 100, width 200 and text width 60, x is 100 + 140 - 29 - 8 = 203.
                    x = cellBounds.X + (cellBounds.Width - (int)drawTextSize.Width) - boxSize - sortMargin;
                    break;
                default:
                    break;
            }

            return x;
        }
        #endregion
        #region GetDrawYメソッド
        /// <summary>
        /// 描画開始Y座標を取得します。
        /// </summary>
        /// <param name="alignment">文字の配置</param>
        /// <param name="cellBounds">セルの四角形</param>
        /// <param name="drawTextSize">描画テキストサイズ</param>
        /// <returns>描画開始Y座標</returns>
        private int GetDrawY(DataGridViewContentAlignment alignment, Rectangle cellBounds, SizeF drawTextSize)
        {
            // As in GetDrawX, unlisted alignments leave y at 0 in grid coordinates.
            int y = 0;
            switch (alignment)
            {
                case DataGridViewContentAlignment.TopLeft:
                case DataGridViewContentAlignment.TopCenter:
                case DataGridViewContentAlignment.TopRight:
                    y = cellBounds.Y + margin;
                    break;
                case DataGridViewContentAlignment.MiddleLeft:
                case DataGridViewContentAlignment.MiddleCenter:
                case DataGridViewContentAlignment.MiddleRight:
                    // With cell Y 0, height 30 and text height 12, the middle case gives y = (30 -
                    // 12) / 2 = 9.
                    y = cellBounds.Y + ((cellBounds.Height - (int)drawTextSize.Height) / 2);
                    break;
                case DataGridViewContentAlignment.BottomLeft:
                case DataGridViewContentAlignment.BottomCenter:
                case DataGridViewContentAlignment.BottomRight:
                    // Bottom alignment subtracts margin twice, leaving 4 pixels below the text.
                    // With Y 0, height 30 and text height 12, y is 30 - 12 - 4 = 14.
                    y = cellBounds.Y + (cellBounds.Height - (int)drawTextSize.Height) - margin - margin;
                    break;
                default:
                    break;
            }

            return y;
        }
        #endregion
        /// <summary>
        /// マウスクリック時の処理です。
        /// </summary>
        /// <param name="e">クリック時イベントのフラグを格納したフラグ</param>
        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            //ここでチェックボックスの値を切り替える。
            checkState = !checkState;
            // The state is flipped before anything else. InvalidateCell at the end makes the grid
            // repaint the header, so the box reflects the new value.
            base.OnClick(e);
            this.RaiseCheckBoxCheckedChanged(EventArgs.Empty);
            // DataGridView is dereferenced here, and this header cell only receives clicks while
            // it belongs to a grid.
            this.DataGridView.InvalidateCell(this);
        }

        /// <summary>
        /// マウスダブルクリック時の処理です。
        /// </summary>
        /// <param name="e">ダブルクリック時イベントのフラグを格納したフラグ</param>
        protected override void OnDoubleClick(DataGridViewCellEventArgs e)
        {
            //ここでチェックボックスの値を切り替える。
            checkState = !checkState;
            // Same sequence as OnClick: flip the state, let the base run, then repaint the header.
            base.OnDoubleClick(e);
            this.RaiseCheckBoxCheckedChanged(EventArgs.Empty);
            this.DataGridView.InvalidateCell(this);
        }
        
        /// <summary>
        /// イベントの通知を行うかの処理です。
        /// </summary>
        /// <param name="eventArgs">クリック時イベントのフラグを格納したフラグ</param>
        private void RaiseCheckBoxCheckedChanged(EventArgs eventArgs)
        {
        }
    }
    #endregion
}
