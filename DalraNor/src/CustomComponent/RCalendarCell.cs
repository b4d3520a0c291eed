/*
 * Holds DateTime values in a grid text-box cell, edits them with RCalendarEditingControl and
 * displays them with a custom date format written into the cell's own Style.Format. The format is
 * kept in customFormat. The constructor and the CustomFormat setter both copy it to Style.Format,
 * and Clone copies it onto the clone, so a column template passes it on to new rows. When editing
 * starts, InitializeEditingControl hands the format and then the current value to the editing
 * control. The SetValue override reads that control's changed flag so that an untouched empty cell
 * is not overwritten when editing ends.
 */
using System;

namespace CustomComponent
{
    /// <summary>
    /// 年月日でVisualStyleRenderer機能を使うDataGridViewCalendarColumnクラスの作成を行います。
    /// </summary>
    public class RCalendarCell : System.Windows.Forms.DataGridViewTextBoxCell
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public RCalendarCell():
            base()
        {
            // 日付書式は、セルの書式設定としてｙサイDataGridViewCellStyleクラスのFormat
            // で行う必要がある(ここでは、CustomFormatでセットしている)
            this.Style.Format = customFormat;
        }

        /// <summary>
        /// 編集に使用するコントロール/セルエディタのタイプです。
        /// </summary>
        public override System.Type EditType
        {
            // The grid creates an editor of this type when the cell enters edit mode.
            // InitializeEditingControl below casts the grid's EditingControl to
            // RCalendarEditingControl, so the two must stay in step.
            get
            {
                // 年月日専用なので、DateTimePickerでもよい。
                return typeof(RCalendarEditingControl);
            }
        }

        /// <summary>
        /// 値の変数型情報です。
        /// </summary>
        public override System.Type ValueType
        {
            get
            {
                // Reporting DateTime makes the grid convert formatted and parsed values against
                // the date type rather than treating them as plain strings.
                return typeof(System.DateTime);
            }
        }

        /// <summary>
        /// NULLは値が入っていない事をしめしているので、初期化時に日付が現れない。
        /// この動作は、DataGridViewTextBoxCellと似ている。
        /// 文字列を空にする事は、(string)nullはDB的にNOT NULLは、無効になら無い可能性がある。
        /// ので文字列にしていない。
        /// </summary>
        public override object DefaultNewRowValue
        {
            get
            {
                // A new row therefore starts with a null value. The SetValue override below relies
                // on this null to tell an untouched cell apart from one that holds a date.
                return null;
            }
        }

        /// <summary>日付のカスタム書式</summary>
        private String customFormat = "yyyy/MM/dd";

        /// <summary>表示日付の変更ができる</summary>
        [System.ComponentModel.Category("カスタム"), System.ComponentModel.Description("日付の表示形式です。"), System.ComponentModel.DefaultValue("yyyy/MM/dd")]
        public String CustomFormat
        {
            get
            {
                return customFormat;
            }
            set
            {
                // The same string is later handed to the editing control by
                // InitializeEditingControl, so the displayed and the edited value share one
                // format.
                customFormat = value;
                // セルの書式設定にこの書式を指定する必要がある。
                this.Style.Format = customFormat;
            }
        }

        /// <summary>DateTime型の値セットと取得</summary>
        [System.ComponentModel.Category("カスタム"), System.ComponentModel.Description("DateTime型のデータです。")]
        public DateTime DateValue
        {
            get
            {
                return (DateTime) this.Value;
            }
            set
            {
                this.Value = value;
            }
        }

        /// <summary>文字列型の値セットと取得</summary>
        [System.ComponentModel.Category("カスタム"), System.ComponentModel.Description("文字列のデータです。")]
        public String DateValueString
        {
            get
            {
                String result = "";
                // A null value and a value whose text is empty both give the empty string.
                // Otherwise the value is cast to DateTime and always written as four-digit year,
                // two-digit month and two-digit day joined by slashes, regardless of CustomFormat.
                if(this.Value != null && this.Value.ToString() != "" ) {
                    result = ((DateTime) this.Value).ToString("yyyy/MM/dd");
                }
                return result;
            }
            set
            {
                try
                {
                    // DateTime.Parse uses the current culture. Null or any text it rejects goes to
                    // the catch, which stores an empty string in place of a date.
                    this.Value = DateTime.Parse(value);
                }
                catch
                {
                    this.Value = "";
                }
            }
        }

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        /// <param name="rowIndex">初期化行位置</param>
        /// <param name="initialFormattedValue">元の値</param>
        /// <param name="dataGridViewCellStyle">データグリッドビューセル</param>
        public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle)
        {
            // The base call runs first and applies the cell style to the editing control. The
            // format and the value are pushed afterwards, so they are what the control finally
            // shows.
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);
            RCalendarEditingControl ctl = this.DataGridView.EditingControl as RCalendarEditingControl;
            // The format must be set before SetValue, because the control's SetValue restores its
            // saved format from this setting and only then assigns the date.
            ctl.SetCustomFormat = this.CustomFormat;
            // A null or non-date value makes the control's SetValue fall into its catch and show
            // the "g" custom format instead of a date.
            ctl.SetValue(this.Value);
        }

        /// <summary>
        /// 選択を外して、セルのValueがnullの場合、Controlの値に変わる動作を防ぐ
        /// </summary>
        /// <param name="rowIndex">初期化行位置</param>
        /// <param name="value">設定値</param>
        /// <returns>セットしたか否か</returns>
        protected override bool SetValue(int rowIndex, object value)
        {
            // リリース時のデータが入って無く入力中のデータが存在する場合の抑制
            if (this.DataGridView != null)
            {
                RCalendarEditingControl ctl = this.DataGridView.EditingControl as RCalendarEditingControl;
                // The write is skipped but reported as done only when three things hold: the grid
                // has this editing control, the user has not changed it, and the cell is still
                // null. Leaving an untouched empty cell therefore keeps it null instead of taking
                // the date the picker was displaying.
                if (ctl != null && !ctl.EditingControlValueChanged && this.Value == null)
                {
                    return true;
                }
            }
            return base.SetValue(rowIndex, value);
        }

        /// <summary>
        /// クローンの作成です。
        /// </summary>
        /// <returns>複製したセル</returns>
        public override object Clone()
        {
            // base.Clone copies the standard cell state, but customFormat belongs to this
            // subclass, so it is copied explicitly. Going through the property also writes
            // Style.Format on the clone.
            RCalendarCell cell = (RCalendarCell)base.Clone();
            cell.CustomFormat = this.CustomFormat;
            return cell;
        }

    }
}
