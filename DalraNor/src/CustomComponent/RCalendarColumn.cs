/*
 * Defines a grid column whose cells are RCalendarCell instances. CustomFormat is stored on the
 * cell template so new rows inherit it. While the column belongs to a grid, the setter also pushes
 * the format into every existing row. The CellTemplate setter refuses any non-null template that
 * is not an RCalendarCell, which keeps the casts in CustomFormat matching the template's type.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace CustomComponent
{
    #region RCalendarColumnクラスの記述
    /// <summary>
    /// 年月日でVisualStyleRenderer機能を使うDataGridViewCalendarColumnクラスの作成を行います。
    /// </summary>
    public class RCalendarColumn : DataGridViewColumn
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public RCalendarColumn() : base(new RCalendarCell())
        {
        }

        /// <summary>表示日付の変更ができる</summary>
        [Category("カスタム"), Description("日付の表示形式です。"), DefaultValue("yyyy/MM/dd")]
        public String CustomFormat
        {
            get
            {
                return ((RCalendarCell)CellTemplate).CustomFormat;
            }
            set
            {
                // Returning early on an unchanged value avoids rewriting the format on every row.
                if (CustomFormat == value)
                {
                    return;
                }
                ((RCalendarCell)CellTemplate).CustomFormat = value;
                // A column not yet added to a grid has only its template to update.
                if (this.DataGridView == null)
                {
                    return;
                }
                // SharedRow fetches each row without unsharing it, so rows that share one cell
                // instance all get the format through that instance. RowCount also counts the
                // new-row placeholder when the grid allows adding rows.
                for (int i = 0; i < this.DataGridView.RowCount; i++)
                {
                    ((RCalendarCell)this.DataGridView.Rows.SharedRow(i).Cells[this.Index]).CustomFormat = value;
                }
            }
        }

        /// <summary>
        /// プロパティ情報：テンプレートセルを変更のセット、ゲットをする
        /// </summary>
        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // テンプレートセルがnull、または、CalendarCellから派生されているか？
                if (value != null && !typeof(RCalendarCell).IsAssignableFrom(value.GetType()))
                {
                    // Null is passed on to the base. A cell of any type not derived from
                    // RCalendarCell is refused with this exception.
                    throw new InvalidCastException("CalendarCellクラスではありません");
                }
                base.CellTemplate = value;
            }
        }
    }
    #endregion
}
