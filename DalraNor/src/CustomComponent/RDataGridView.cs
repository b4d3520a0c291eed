/*
 * A grid that adds a set of behaviours: Enter acting as Tab, editors opened on cell entry, IME
 * mode chosen by column type, optional hover highlighting, optional row numbers and optional
 * hiding of the focus frame. InitializeComponent attaches the private handlers to the grid's own
 * events, while key handling, BeginEdit, OnCellEndEdit and OnEditingControlShowing are overrides.
 * For RPopupBoxColumn cells, BeginEdit raises PopupBegin and lets a handler cancel the edit.
 * OnCellEndEdit then raises PopupEnd and makes the cell read-only. SetGridFromList rebuilds
 * columns and rows from delimited text lines, using the first line as the header texts.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Security.Permissions;
using System.Windows.Forms;

namespace CustomComponent
{
    /// <summary>
    /// データグリッドビュークラスです。
    /// </summary>
    public class RDataGridView : DataGridView
    {
        /// <summary>管理バージョン</summary>
        private const String version = "1.00";

        /// <summary>コンポーネントのコンテナ</summary>
        private IContainer components = null;

        /// <summary>管理バージョンプロパティ</summary>
        [Category("カスタム"), Description("管理バージョンです。"), DefaultValue(version)]
        public String Version { get { return version; } }

        /// <summary>EnterキーをTabキーへ変更するフラグ</summary>
        [Category("カスタム"), Description("EnterキーをTabキーへ変更するか判断します。"), DefaultValue(true)]
        public Boolean AllowChangeEnterToTab { get; set; }

        /// <summary>マウスホバー時の背景色を変更するフラグ</summary>
        [Category("カスタム"), Description("マウスホバー時の背景色を変更するか判断します。"), DefaultValue(false)]
        public Boolean AllowChangeMouseHoverBackColor { get; set; }

        /// <summary>マウスホバー時の背景色</summary>
        [Category("カスタム"), Description("マウスホバー時の背景色を変更するか判断します。"), DefaultValue(typeof(Color), "245, 245, 245")]
        public Color MouseHoverBackColor { get; set; }

        /// <summary>行番号を表示するフラグ</summary>
        [Category("カスタム"), Description("行番号を表示するか判断します。"), DefaultValue(false)]
        public Boolean ShowRowNumber { get; set; }

        /// <summary>フォーカス枠を表示するフラグ</summary>
        [Category("カスタム"), Description("フォーカス枠を表示するか判断します。"), DefaultValue(true)]
        public Boolean ShowFocusedFrame { get; set; }

        /// <summary>IMEモード用バックアップ</summary>
        private ImeMode bkImeMode = ImeMode.Hiragana;

        /// <summary>セル背景色のバックアップ</summary>
        private Color bkCellColor = Color.White;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public RDataGridView()
            : base()
        {
            // Attaches the cell, row and paint handlers and sets the 21-pixel row template height.
            InitializeComponent();

            this.DoubleBuffered = true; //ダブルバッファ

            // These values match the DefaultValue attributes on the properties, so the designer
            // treats a freshly created grid as unchanged.
            AllowChangeEnterToTab = true;
            AllowChangeMouseHoverBackColor = false;
            MouseHoverBackColor = Color.FromArgb(245, 245, 245); // WhiteSmoke
            ShowRowNumber = false;
            ShowFocusedFrame = true;
        }

        /// <summary>ポップアップ開始時</summary>
        [Category("カスタム"), Description("ポップアップの開始時に発生します。")]
        public event PopupBeginEventHandler PopupBegin;

        /// <summary>
        /// ポップアップボックス開始時に発生します。
        /// </summary>
        /// <param name="e">ポップアップイベントの引数です。</param>
        protected virtual void OnPopupBegin(PopupEventArgs e)
        {
            // Nothing happens when no handler is attached. BeginEdit reads e.Cancel afterwards, so
            // a handler cancels the edit by setting it.
            if (PopupBegin != null)
            {
                PopupBegin(this, e);
            }
        }

        /// <summary>ポップアップと表示のイベントです。</summary>
        [Category("カスタム"), Description("ポップアップの表示イベントです。このイベント内でポップアップ画面の表示を行ってください。ポップアップ処理終了時にはPopupEndEditメソッドを呼んでください。")]
        public event PopupShowingEventHandler PopupShowing;

        /// <summary>
        /// ポップアップ画面を表示する処理を記述してください。
        /// PopupEndEditメソッドをポップアップ終了時に呼び出してください。
        /// </summary>
        /// <param name="e">ポップアップイベントの引数です。</param>
        public virtual void OnPopupShowing(PopupEventArgs e)
        {
            // Public, so code outside the grid can raise PopupShowing. It forwards e to the
            // attached handlers and does nothing else.
            if (PopupShowing != null)
            {
                PopupShowing(this, e);
            }
        }

        /// <summary>ポップアップを終了する事について</summary>
        [Category("カスタム"), Description("ポップアップの終了イベントです。")]
        public event PopupShowingEventHandler PopupEnd;

        /// <summary>
        /// ポップアップボックスが終了時発生します。
        /// PopupEndEditメソッドをポップアップ終了時に呼び出してください。
        /// </summary>
        /// <param name="e">ポップアップイベントの引数です。</param>
        protected virtual void OnPopupEndEdit(PopupEventArgs e)
        {
            // PopupEnd is declared with PopupShowingEventHandler. Its handlers receive the
            // arguments that OnCellEndEdit builds from the cell.
            if (PopupEnd != null)
            {
                PopupEnd(this, e);
            }
        }

        #region BeginEditメソッド
        /// <summary>
        /// BeginEditメソッドをオーバーライトしたメソッドです。
        /// ポップアップイベントを捕捉する為に設けています。
        /// </summary>
        /// <param name="selectAll">セル全体を選択するか</param>
        /// <returns>セル編集開始可ならTrue</returns>
        public override Boolean BeginEdit(Boolean selectAll)
        {
            // Only cells of an RPopupBoxColumn get the popup hook. CurrentCell must be set here,
            // because its column index is read before anything else.
            if (this.Columns[CurrentCell.ColumnIndex] is RPopupBoxColumn)
            {
                RRPopupBoxCell cell = (RRPopupBoxCell)CurrentCell;
                // The arguments carry the cell's position and value, with a cancel of false and
                // DialogResult.None as starting values. OnCellEndEdit later fills the same two
                // positions from the cell.
                PopupEventArgs e = new PopupEventArgs(cell.ColumnIndex, cell.RowIndex, cell.Value, false, DialogResult.None);
                // ポップアップ開始イベント発生
                this.OnPopupBegin(e);
                // Storing the handler's decision on the cell lets OnCellEndEdit pass it on to
                // PopupEnd later.
                cell.Cancel = e.Cancel;
                if (cell.Cancel)
                {
                    // Returning false keeps the cell out of edit mode, so no editor is shown.
                    return false;  // ポップアップボックス開始イベント側でキャンセルしたらfalseを返す
                }
            }
            return base.BeginEdit(selectAll);
        }
        #endregion

        #region PopupEndEditメソッド
        /// <summary>
        /// ポップアップ終了側で実装したら、このメソッドを呼び出してください
        /// 現在はなにも動作しません。
        /// </summary>
        public void PopupEndEdit()
        {
        }
        #endregion

        #region OnCellEndEdit
        /// <summary>
        /// OnCellEndEditメソッドをオーバーライトしたメソッドです。
        /// ポップアップイベントを捕捉する為に設けています。
        /// </summary>
        /// <param name="e">セル編集終了イベント</param>
        protected override void OnCellEndEdit(DataGridViewCellEventArgs e)
        {
            // ポップアップボックスの場合
            if (this.Columns[CurrentCell.ColumnIndex] is RPopupBoxColumn)
            {
                // For popup cells the base end-edit runs first. PopupEnd is then raised with the
                // Cancel and DialogResult stored on the cell, and the cell is made read-only. From
                // then on CellEnter skips the cell and it cannot be edited until something clears
                // ReadOnly.
                base.OnCellEndEdit(e);
                RRPopupBoxCell cell = (RRPopupBoxCell)CurrentCell;
                PopupEventArgs args = new PopupEventArgs(cell.ColumnIndex, cell.RowIndex, cell.Value, cell.Cancel, cell.DialogResult);
                // ポップアップ終了イベント
                OnPopupEndEdit(args);
                cell.ReadOnly = true;
                return;
            }
            if (this.Columns[CurrentCell.ColumnIndex] is RNumTextBoxColumn)
            {
                base.OnCellEndEdit(e);
                return;
            }
            base.OnCellEndEdit(e);
        }
        #endregion

        #region ProcessDialogKeyメソッド
        /// <summary>
        /// ProcessDialogKeyメソッドをオーバーライトしたプライベートメソッドです。
        /// ENTERキーを押した時の挙動を変更するために記述しています。
        /// </summary>
        /// <param name="keyData">押した状態のフラグ</param>
        /// <returns>Tab挙動をさせた場合True</returns>
        [UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
        protected override Boolean ProcessDialogKey(Keys keyData)
        {
            // While AllowChangeEnterToTab is true, Enter becomes Tab navigation and Shift+Enter
            // moves backwards. This override handles Enter that arrives through dialog-key
            // processing, such as while an editor has focus. ProcessDataGridViewKey below handles
            // Enter that reaches the grid's own key handling.
            if ((keyData & Keys.KeyCode) == Keys.Return && AllowChangeEnterToTab )
            {
                // Only plain Shift matches here. Ctrl+Shift+Enter or Alt+Enter go to the else
                // branch, which passes keyData with its modifiers to ProcessTabKey.
                if ((keyData & Keys.Modifiers) == Keys.Shift)
                {
                    // keyData already contains Shift here, so the OR leaves it unchanged.
                    return this.ProcessTabKey(Keys.Shift | keyData);
                }
                else
                {
                    return this.ProcessTabKey(keyData);
                }
            }
            return base.ProcessDialogKey(keyData);
        }
        #endregion

        #region ProcessDataGridViewKeyメソッド
        /// <summary>
        /// ProcessDataGridViewKeyメソッドをオーバーライトしたプライベートメソッドです。
        /// ENTERキーを押した時の挙動を変更するために記述しています。
        /// </summary>
        /// <param name="e">押したキー状態のフラグを格納したキーイベントのフラグ</param>
        /// <returns>Tab挙動をさせた場合True</returns>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
        protected override Boolean ProcessDataGridViewKey(KeyEventArgs e)
        {
            // Same Enter-to-Tab mapping, read from KeyEventArgs. Only the key code is passed on,
            // with Shift added when it is the sole modifier, so Ctrl+Enter moves forward like
            // plain Enter.
            if (e.KeyCode == Keys.Return && AllowChangeEnterToTab )
            {
                if (e.Modifiers == Keys.Shift)
                {
                    return this.ProcessTabKey(Keys.Shift | e.KeyCode);
                }
                else
                {
                    return this.ProcessTabKey(e.KeyCode);
                }
            }
            return base.ProcessDataGridViewKey(e);
        }
        #endregion

        #region CellEnterイベント
        /// <summary>
        /// CellEnterイベントを実装したプライベートメソッドです。
        /// 通常はProcessDataGridViewKeyメソッドやProcessDialogKeyメソッドのオーバーライトで記述しますが、
        /// このメソッドはプロセスに到達できない為、ここに記述しています。
        /// </summary>
        /// <param name="sender">イベント捕捉要求元</param>
        /// <param name="e">セルの位置を格納したフラグ</param>
        private void RDataGridView_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Read-only cells get no drop-down, no editor and no IME change. This includes popup
            // cells after OnCellEndEdit.
            if (this[e.ColumnIndex, e.RowIndex].ReadOnly)
            {
                return;
            }

            // DataGridViewComboBoxColumnならプルダウンを展開させる
            if (this.Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                // F4 is queued as a keystroke to the focused grid, which for a combo box cell
                // drops its list down once the cell is active.
                SendKeys.Send("{F4}");
            }
            // RDropDownColumnならプルダウンを展開させる
            else if (this.Columns[e.ColumnIndex] is RDropDownColumn)
            {
                SendKeys.Send("{F4}");
            }
            // RCalendarColumnならカレンダーを表示
            else if (this.Columns[e.ColumnIndex] is RCalendarColumn)
            {
                // F2 puts the current cell into edit mode, which goes through BeginEdit and shows
                // the date picker editor.
                SendKeys.Send("{F2}");
            }
            // 数値専用ボックス
            else if (this.Columns[e.ColumnIndex] is RNumTextBoxColumn)
            {
                // The grid's own ImeMode is switched on entry. IMEControl later copies
                // this.ImeMode to the editors of ordinary cells, so the mode chosen here is the
                // one their editors get.
                this.ImeMode = ImeMode.Disable;
            }
            else
            {
                // Every other column restores bkImeMode, which starts as Hiragana and is only read
                // in this class.
                this.ImeMode = bkImeMode;
            }
        }
        #endregion

        #region CellMouseEnterイベント
        /// <summary>
        /// CellMouseEnterイベントを実装したプライベートメソッドです。
        /// </summary>
        /// <param name="sender">イベント捕捉要求元</param>
        /// <param name="e">セルの位置を格納したフラグ</param>
        private void RDataGridView_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            // ヘッダー以外でDataGridViewButtonColumnの場所へ来たら
            if (e.ColumnIndex >= 0 && e.RowIndex >= 0 && this.Columns[e.ColumnIndex] is DataGridViewButtonColumn)
            {
                // カーソルをハンドカーソルにする
                this.Cursor = Cursors.Hand;
            }
            // マウスオーバー時に背景色を変更
            if (AllowChangeMouseHoverBackColor && e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                // The cell's own back color is saved before the hover color replaces it. A cell
                // with no color of its own saves Color.Empty, and writing Empty back on leave lets
                // it inherit again. Only one color is kept, so CellMouseLeave restores the color
                // saved for the most recently entered cell.
                bkCellColor = this[e.ColumnIndex, e.RowIndex].Style.BackColor;
                this[e.ColumnIndex, e.RowIndex].Style.BackColor = MouseHoverBackColor;
            }
        }
        #endregion

        #region CellMouseLeaveイベント
        /// <summary>
        /// CellMouseLeaveイベントを実装したプライベートメソッドです。
        /// </summary>
        /// <param name="sender">イベント捕捉要求元</param>
        /// <param name="e">セルの位置を格納したフラグ</param>
        private void RDataGridView_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            // カーソルを戻す
            this.Cursor = Cursors.Default;

            // マウスオーバー時に背景色を変更
            if (AllowChangeMouseHoverBackColor && e.ColumnIndex >= 0 && e.RowIndex >= 0)
            {
                this[e.ColumnIndex, e.RowIndex].Style.BackColor = bkCellColor;
            }
        }
        #endregion

        #region CellValidatingイベント・・・入力規則の制定(通常は.Designerには手を加えない)
        /// <summary>
        /// CellValidatingイベントを実装したプライベートメソッドです。
        /// </summary>
        /// <param name="sender">イベント捕捉要求元</param>
        /// <param name="e">セルの位置を格納したフラグ</param>
        private void RDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // 値を入力する前に入力規則を行うので、変更中のドロップダウンリストにも入力規則が適用できる
            if ((this.Columns[e.ColumnIndex]) is RDropDownColumn)
            {
                // Validation runs before the edited value is committed. Text that is missing from
                // the column's Items is added to them, with Contains preventing duplicates.
                RDropDownColumn ddlCol = (RDropDownColumn)this.Columns[e.ColumnIndex];

                // ドロップダウンリストにアイテムが存在しない場合
                if (!ddlCol.Items.Contains(e.FormattedValue))
                {
                    ddlCol.Items.Add(e.FormattedValue);
                }

                // The formatted text is written straight into the cell. RDropDownCell reports an
                // object value type, so the text is stored as typed rather than converted.
                this[e.ColumnIndex, e.RowIndex].Value = e.FormattedValue;
            }
        }

        /// <summary>
        /// 行のヘッダに行番号を表示する
        /// </summary>
        /// <param name="sender">イベント捕捉要求元</param>
        /// <param name="e">行イベントのフラグ</param>
        private void RDataGridView_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // The new-row placeholder gets no number, and numbering starts at 1, so RowIndex 0 is
            // drawn as "1". The number is right-aligned and vertically centered in the row header
            // area.
            if (this.RowHeadersVisible && ShowRowNumber && ! this.Rows[e.RowIndex].IsNewRow)
            {
                Rectangle rect = new Rectangle(
                            e.RowBounds.Left,
                            e.RowBounds.Top,
                            RowHeadersWidth, e.RowBounds.Height);
                // Shrinks the box by 2 pixels on every side. A header 41 wide on a 21-high row
                // gives a 37 by 17 area.
                rect.Inflate(-2, -2);
                Color foreColor;
                // Selected rows use the selection fore color, so the number uses the same color as
                // the rest of a selected row's text.
                if ((e.State & DataGridViewElementStates.Selected) == DataGridViewElementStates.Selected) {
                    foreColor = e.InheritedRowStyle.SelectionForeColor;
                } else {
                    foreColor = e.InheritedRowStyle.ForeColor;
                }
                TextRenderer.DrawText(
                    e.Graphics,
                    (e.RowIndex + 1).ToString(),
                    e.InheritedRowStyle.Font,
                    rect,
                    foreColor,
                    TextFormatFlags.Right | TextFormatFlags.VerticalCenter);
            }
        }
        #endregion

        #region RowPrePaintイベント
        /// <summary>
        /// RowPrePaintイベントを実装したプライベートメソッドです。
        /// </summary>
        /// <param name="sender">イベント捕捉要求元</param>
        /// <param name="e">行イベントのフラグを格納したフラグ</param>
        private void RDataGridView_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Clearing the Focus flag from PaintParts before the row is painted stops the grid
            // from drawing the focus rectangle, while every other part is painted as usual.
            if (!ShowFocusedFrame)
            {
                unchecked
                {
                    e.PaintParts &= ~DataGridViewPaintParts.Focus;
                }

            }
        }
        #endregion

        #region OnEditingControlShowing
        /// <summary>
        /// OnEditingControlShowingメソッドをオーバーライトしたメソッドです。
        /// OnEditingControlShowingメソッドは入力中のフォームが表示された時に
        /// 動くメソッドです。
        /// </summary>
        /// <param name="e">入力中のフォーム表示のフラグを格納したフラグ</param>
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            // IMEコントロール
            this.IMEControl(e);

            // The IME mode is applied to the editor before the base raises EditingControlShowing,
            // so handlers of that event see the mode set here and can still change it.
            base.OnEditingControlShowing(e);
        }
        #endregion

        #region IMEControlメソッド
        /// <summary>
        /// IMEコントロールを行うプライベートメソッドです。
        /// </summary>
        /// <param name="e">入力中のフォーム表示のフラグを格納したフラグ</param>
        private void IMEControl(DataGridViewEditingControlShowingEventArgs e)
        {
            // Numeric cells get IME disabled on their editor, which is cast to
            // DataGridViewTextBoxEditingControl. Calendar and popup cells leave their editor's
            // mode as it is. All other editors copy the grid's ImeMode, which CellEnter chose for
            // the column.
            if (this.CurrentCell is RNumTextBoxCell)
            {
                ((DataGridViewTextBoxEditingControl)e.Control).ImeMode = ImeMode.Disable;
            }
            else if (this.CurrentCell is RCheckBoxHeaderCell || this.CurrentCell is RCalendarCell || this.CurrentCell is RRPopupBoxCell)
            {
            }
            else
            {
                // フォームのImeModeの値をデータグリッドビューのImeModeにコピー
                e.Control.ImeMode = this.ImeMode;
            }
        }
        #endregion

        #region AllColumnSortメソッド
        /// <summary>
        /// 全ての列のSortModeを一時的に変更するメソッドです。
        /// </summary>
        /// <param name="mode">ソートモード</param>
        public void AllColumnSort(DataGridViewColumnSortMode mode)
        {
            // Every column gets the given mode, including RCheckBoxHeaderColumn columns whose
            // constructor set NotSortable.
            foreach (DataGridViewColumn dc in this.Columns)
            {
                dc.SortMode = mode;
            }
        }
        #endregion

        #region AllColumnHeaderWordLapメソッド
        /// <summary>
        /// 全ての列のヘッダーのWordLap情報を一時的に変更するメソッドです。
        /// </summary>
        /// <param name="state">ワードラップ情報</param>
        public void AllColumnHeaderWordLap(DataGridViewTriState state)
        {
            foreach (DataGridViewColumn dc in this.Columns)
            {
                // Wrapping is set on each header cell's own style, so any header-specific WrapMode
                // set earlier is replaced.
                dc.HeaderCell.Style.WrapMode = state;
            }
        }
        #endregion

        #region SetGridFromListメソッド
        /// <summary>
        /// 文字列リストをセットアップするメソッドです。
        /// </summary>
        /// <param name="list">格納する文字列リスト</param>
        /// <param name="separator">列データの区切り文字</param>
        /// <param name="sortMode">ソートモード</param>
        public void SetGridFromList(List<String> list, String separator, DataGridViewColumnSortMode sortMode)
        {
            // Columns are cleared first, so even a null or empty list leaves the grid with no
            // columns.
            Columns.Clear();

            if (list == null)
            {
                return;
            }
            if (list.Count <= 0)
            {
                return;
            }

            // カラムを追加
            List<String> tmpData = GetRowData(list, separator, 0);
            // The first line supplies the header texts, and its field count sets the number of
            // columns, named field1, field2 and so on. With "Name,Age" and separator ",", the grid
            // gets field1 titled Name and field2 titled Age.
            if (tmpData.Count <= 0)
            {
                return;
            }
            for (int i = 0; i < tmpData.Count; i++)
            {
                Columns.Add("field" + (i + 1).ToString(), tmpData[i]);
                Columns[i].SortMode = sortMode;
            }

            // データを追加
            for (int n = 1; n < list.Count; n++)
            {
                // Each later line is split the same way and added as a row. A line with fewer
                // fields leaves the remaining cells empty, while a line with more fields than
                // there are columns makes Rows.Add throw.
                tmpData = GetRowData(list, separator, n);
                if (tmpData.Count > 0)
                {
                    Rows.Add(tmpData.ToArray());
                }
            }

            this.Invalidate();
        }
        #endregion

        #region GetRowDataメソッド
        /// <summary>
        /// 指定行のデータを文字配列で取得します。
        /// </summary>
        /// <param name="dataArray">対象の文字列リスト</param>
        /// <param name="separator">列データの区切り文字</param>
        /// <param name="row">設定対象行</param>
        /// <returns>指定行の文字列リスト</returns>
        private static List<String> GetRowData(List<String> dataArray, String separator, int row)
        {
            // A row index past the end gives an empty list, which SetGridFromList treats as no
            // data.
            if (dataArray.Count <= row)
            {
                return new List<string>();
            }
            // No trimming is requested, so spaces around fields are kept.
            return GetStringDelimitsData(dataArray[row], separator, false);
        }
        #endregion

        #region GetStringDelimitsDataメソッド
        /// <summary>
        /// 文字列を区切り文字で分解するメソッドです。
        /// </summary>
        /// <param name="str">対象文字列</param>
        /// <param name="sep">制限文字列</param>
        /// <param name="doTrim">文字トリミング有り無し</param>
        /// <returns>分解した文字列</returns>
        private static List<String> GetStringDelimitsData(String str, String sep, Boolean doTrim)
        {
            ArrayList result = new ArrayList();

            // An empty separator returns the whole string as the only field.
            if (sep.Length <= 0)
            {
                // 区切り文字列が指定されていない
                result.Add(str);
                return new List<String>((String[])result.ToArray(typeof(String)));
            }

            String escapedSep = Regex.Escape(sep);
            // Each match is a field followed by the separator. A field is either a double-quoted
            // run, in which a doubled quote stands for one quote, or a run of characters that are
            // not the separator. The separator appended below lets the last field match as well.
            // For example, a,"b,""c""",d splits into a, "b,""c""" and d.
            Regex rex = new Regex(
                "(\"(?:[^\"]|\"\")*\"|[^" + escapedSep + "]*)" + escapedSep,
                RegexOptions.None);
            str += sep;

            // Regexオブジェクトで繰り返し
            for (Match m = rex.Match(str); m.Success; m = m.NextMatch())
            {
                string elm = m.Groups[1].Value;
                if (doTrim)
                {
                    elm = elm.Trim();
                }
                // Quotes are removed only when the field both starts and ends with one, and each
                // doubled quote then becomes one. The field "b,""c""" therefore yields b,"c".
                if (elm.StartsWith("\"") && elm.EndsWith("\"") && (elm.Length >= 2))
                {
                    // 前後についているダブルクォーテーションを外し、
                    // 値の中のダブルクォーテーションを「"」に置換
                    elm = elm.Substring(1, elm.Length - 2);
                    elm = elm.Replace("\"\"", "\"");
                }
                result.Add(elm);
            }

            result.TrimToSize();
            return new List<String>((String[])result.ToArray(typeof(String)));
        }
        #endregion

        #region Disposeメソッド
        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合はtrue</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region InitializeComponentメソッド
        /// <summary>
        /// コンポーネントの初期化を行います。
        /// </summary>
        private void InitializeComponent()
        {
            ((ISupportInitialize)this).BeginInit();
            this.SuspendLayout();
            this.RowTemplate.Height = 21;
            this.CellMouseLeave += new DataGridViewCellEventHandler(this.RDataGridView_CellMouseLeave);
            this.RowPrePaint += new DataGridViewRowPrePaintEventHandler(this.RDataGridView_RowPrePaint);
            this.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.RDataGridView_RowPostPaint);
            this.CellValidating += new DataGridViewCellValidatingEventHandler(this.RDataGridView_CellValidating);
            this.CellMouseEnter += new DataGridViewCellEventHandler(this.RDataGridView_CellMouseEnter);
            this.CellEnter += new DataGridViewCellEventHandler(this.RDataGridView_CellEnter);
            ((ISupportInitialize)this).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Popupイベントのデリゲート
        /// <summary>
        /// ポップアップ開始イベントのデリゲートです。
        /// </summary>
        /// <param name="sender">イベント獲得要求元</param>
        /// <param name="e">Popupイベントの引数</param>
        public delegate void PopupBeginEventHandler(object sender, PopupEventArgs e);

        /// <summary>
        /// ポップアップ終了時イベントのデリゲートです。
        /// </summary>
        /// <param name="sender">イベント獲得要求元</param>
        /// <param name="e">Popupイベントの引数</param>
        public delegate void PopupEndEditEventHandler(object sender, PopupEventArgs e);

        /// <summary>
        /// ポップアップ表示イベントのデリゲートです。
        /// </summary>
        /// <param name="sender">イベント獲得要求元</param>
        /// <param name="e">Popupイベントの引数</param>
        public delegate void PopupShowingEventHandler(object sender, PopupEventArgs e);
        #endregion
    }
}
