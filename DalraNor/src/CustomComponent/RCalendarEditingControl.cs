/*
 * A DateTimePicker that acts as the grid's editor for RCalendarCell. The cell gives it a format
 * through SetCustomFormat and a value through SetValue. The format is saved in bkCustomFormat and
 * copied back into CustomFormat on every value change, so a temporary fallback format is undone
 * once a date is picked. OnValueChanged sets the changed flag and tells the grid the current cell
 * is dirty, and OnCloseUp forces that path whenever the drop-down calendar closes.
 * RCalendarCell.SetValue reads the changed flag to decide whether an empty cell takes the picker's
 * value.
 */
using System;
using System.Windows.Forms;

namespace CustomComponent
{
    /// <summary>
    /// カレンダーのコントロールクラスです。DateTimePickerを継承して修正します。
    /// IDataGridViewEditingContolは、編集中セルを使う時に実装される物です。
    /// </summary>
    class RCalendarEditingControl : DateTimePicker, IDataGridViewEditingControl
    {
        /// <summary>グリッドビュー</summary>
        private DataGridView dataGridView;

        /// <summary>値変更フラグ</summary>
        private bool valueChanged = false;

        /// <summary>行位置番号</summary>
        private int rowIndex;

        /// <summary>カスタム書式のバックアップ</summary>
        private String bkCustomFormat = String.Empty;

        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public RCalendarEditingControl()
            : base()
        {
            //書式を年月日にする ( カスタム書式ではない)
            this.Format = DateTimePickerFormat.Short;
        }

        #region IDataGridViewEditingControl メンバ

        /// <summary>
        /// セルの編集用コントロールに表示される既定の書式である、
        /// ユーザーによる編集が可能なセルの書式プロパティを取得または設定します。
        /// </summary>
        public object EditingControlFormattedValue
        {
            get
            {
                // Returns the culture's short date text, not the cell's CustomFormat.
                // GetEditingControlFormattedValue returns this same text for every context.
                return this.Value.ToShortDateString();
            }
            set
            {
                // Values that are not strings are ignored. A string that DateTime.Parse rejects
                // throws from this setter.
                string newValue = value as string;
                if (newValue != null)
                {
                    this.Value = DateTime.Parse(newValue);
                }
            }
        }

        /// <summary>
        /// y指定された DataGridViewDataErrorContextsを使用して、セルに表示される既定の書式である、
        /// ユーザーによる編集が可能なセルの書式設定された値を返します。
        /// </summary>
        /// <param name="context">コンテキストは、書式設定された値を要求する理由を示す</param>
        /// <returns>ユーザーによる編集が可能なセルの書式設定された値</returns>
        public object GetEditingControlFormattedValue(DataGridViewDataErrorContexts context)
        {
            return EditingControlFormattedValue;
        }

        /// <summary>
        /// セルのスタイルをセルが含まれているDataGridViewから編集する時に使うコントロールにデータグリッドのスタイルを適用します。
        /// </summary>
        /// <param name="dataGridViewCellStyle">カレントセルのスタイルの値</param>
        public void ApplyCellStyleToEditingControl(DataGridViewCellStyle dataGridViewCellStyle)
        {
            // Only the font and the drop-down calendar's text and month background colors follow
            // the cell style. The picker's own ForeColor and BackColor are not set here.
            this.Font = dataGridViewCellStyle.Font;
            this.CalendarForeColor = dataGridViewCellStyle.ForeColor;
            this.CalendarMonthBackground = dataGridViewCellStyle.BackColor;

        }

        /// <summary>
        /// セルの編集に使うコントロールを含む行の行インデックスを取得または設定します。
        /// </summary>
        public int EditingControlRowIndex
        {
            get
            {
                return rowIndex;
            }
            set
            {
                rowIndex = value;
            }
        }

        /// <summary>
        ///編集セルのキー入力と、編集中コントロールの特殊なタイプのキーのコントロール。
        /// </summary>
        /// <param name="key">処理する Keys </param>
        /// <param name="dataGridViewWantsInputKey">編集中のコントロールがwantsInputKeyがtrueしない処理により呼ばれているか否か</param>
        /// <returns>false.:Keyのパブリック スキーマプロパティ値、true:DataGridViewの挙動を制御するキー</returns>
        public bool EditingControlWantsInputKey(Keys key, bool dataGridViewWantsInputKey)
        {
            // Masking with Keys.KeyCode drops Shift, Ctrl and Alt, so Shift+Left is kept as well.
            // The arrow, Home, End and page keys return true and stay with the picker. Every other
            // key returns false, leaving the grid free to handle it, for example Tab or Enter.
            switch (key & Keys.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                case Keys.Down:
                case Keys.Right:
                case Keys.Home:
                case Keys.End:
                case Keys.PageDown:
                case Keys.PageUp:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// セルの編集の準備をします。
        /// </summary>
        /// <param name="selectAll">編集のためにセルの内容をすべて選択するかどうかを示す値。</param>
        public void PrepareEditingControlForEdit(bool selectAll)
        {
            // 特に挙動なし
        }

        /// <summary>
        /// 編集者のプロパティ情報：編集コントロールの値が変更された場合、編集コントロール呼び要するために初期化
        /// </summary>
         public bool RepositionEditingControlOnValueChange
        {
            get
            {
                // False tells the grid that it need not reposition the editor when the value
                // changes.
                return false;
            }
        }

        /// <summary>
        /// 編集中のコントロールに関連付けられたDataGridViewを取得または設定します。
        /// </summary>
        public DataGridView EditingControlDataGridView
        {
            get
            {
                return dataGridView;
            }
            set
            {
                dataGridView = value;
            }
        }

        /// <summary>
        /// ユーザーが編集コントロールから入力した後の値を取得または設定します。
        /// 初期値が同じものが入っている場合は、このプロパティも初期値のままです。
        /// ユーザーが値を編集する度にtrue、値をプロセスされたらfalseになる変更フラグです。
        /// </summary>
        public bool EditingControlValueChanged
        {
            get
            {
                // OnValueChanged sets this flag to true. The grid can clear it through the setter,
                // and RCalendarCell.SetValue reads it when a value is committed.
                return valueChanged;
            }
            set
            {
                valueChanged = value;
            }
        }

        /// <summary>
        /// セルの値を編集するために、DataGridViewControl内でカーソル表示されます。
        /// </summary>
        public Cursor EditingPanelCursor
        {
            get
            {
                return base.Cursor;
            }
        }
        
        #endregion

        #region 自クラスのメソッド

        /// <summary>
        /// カスタム形式のセットです。
        /// </summary>
        public String SetCustomFormat
        {
            set
            {
                // CustomFormat only takes effect while Format is Custom, which SetValue switches
                // on. The backup lets SetValue and OnValueChanged put this format back after the
                // "g" fallback.
                this.bkCustomFormat = value;
                this.CustomFormat = bkCustomFormat;
            }
        }


        /// <summary>
        /// 編集者の値セットです。date型でセットし、編集ボックスの書式をCalendarColumnで
        /// セットした書式にして、書式を年月日に限定します。
        /// CustomFormat にformatが強制的に入ります。
        /// </summary>
        /// <param name="value">設定値</param>
        public void SetValue(object value)
        {
            try
            {
                // Every call replaces the constructor's Short format with Custom, so the cell's
                // format is what gets displayed.
                this.Format = DateTimePickerFormat.Custom;
                this.CustomFormat = this.bkCustomFormat;
                // Unboxing throws when value is null or not a DateTime. Control then goes to the
                // catch, and the picker keeps its previous Value.
                this.Value = (DateTime)value;
            }
            catch
            {
                this.Format = DateTimePickerFormat.Custom;
                // CustomFormat already equals the backup here, because the try block set it before
                // the failing cast, so the backup keeps the cell's format.
                this.bkCustomFormat = this.CustomFormat;
                // The picker is then shown with the custom format "g" instead of the cell's format
                // until a value change restores the backup.
                this.CustomFormat = "g";
            }
        }
        #endregion

        #region Overrideメソッド

        /// <summary>
        /// ValueChanged処理を行います。
        /// </summary>
        /// <param name="e">EventArgsのイベントのフラグを格納したフラグ</param>
        protected override void OnValueChanged(EventArgs e)
        {
            // CustomFormatを引き継ぐ。
            this.valueChanged = true;
            // Marking the current cell dirty tells the grid there is an uncommitted edit, so the
            // picker's value is pushed into the cell when editing ends.
            this.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            // Restoring the backup here undoes the "g" fallback from SetValue as soon as the user
            // picks a date.
            this.CustomFormat = bkCustomFormat;
            base.OnValueChanged(e);
        }

        /// <summary>
        /// 閉じるボタンを押した処理をします
        /// </summary>
        /// <param name="eventargs">EventArgsのイベントのフラグを格納したフラグ</param>
        protected override void OnCloseUp(EventArgs eventargs)
        {
            base.OnCloseUp(eventargs);
            // Running the value-changed path after the calendar closes sets the changed flag and
            // dirties the cell even when the picked date equals the one shown. Picking the
            // displayed date in an empty cell therefore still commits it.
            this.OnValueChanged(eventargs); // 明示的にValueChangedからイベント吐かせる
        }
                
        #endregion
    }
}
