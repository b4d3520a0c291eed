/*
 * A DataGridView column whose cells open a popup instead of being edited as text. The column
 * starts read-only, and clicking a cell makes it writable and begins editing. The grid then
 * creates an RPopupBoxEditingControl, and when that control gains focus it raises the grid's popup
 * call with a PopupEventArgs. The handler's Cancel and DialogResult are copied back to the cell,
 * and an Esc keystroke is then queued.
 */
using System;
using System.Windows.Forms;

namespace CustomComponent
{
    /// <summary>
    /// ポップアップボックスのカラムクラス.
    /// </summary>
    public class RPopupBoxColumn : DataGridViewTextBoxColumn
    {
        public RPopupBoxColumn()
        {
            // New cells in the column are cloned from this template, so they use
            // RPopupBoxEditingControl as their editor.
            this.CellTemplate = new RRPopupBoxCell();
            this.ValueType = this.CellTemplate.ValueType;
            // The column is read-only by default, and RRPopupBoxCell.OnClick lifts this for the
            // clicked cell.
            this.ReadOnly = true;
        }

        public override DataGridViewCell CellTemplate
        {
            get { return base.CellTemplate; }
            set
            {
                // Null passes. Otherwise the type must be RRPopupBoxCell or a class derived from it.
                if (value != null && !typeof(RRPopupBoxCell).IsAssignableFrom(value.GetType()))
                {
                    throw new InvalidCastException("RRPopupBoxCellクラスではありません");
                }
                base.CellTemplate = value;
            }
        }
    }

    /// <summary>
    /// Holds the per-cell Cancel flag and the DialogResult reported by the last popup handler.
    /// </summary>
    public class RRPopupBoxCell : DataGridViewTextBoxCell
    {
        private bool cancel;
        private DialogResult dialogResult;

        public override System.Type EditType
        {
            get
            {
                return typeof(RPopupBoxEditingControl);
            }
        }

        public bool Cancel
        {
            get { return cancel; }
            set
            {
                cancel = value;
                try
                {
                    // Cancel doubles as the cell's read-only state. Any exception from setting
                    // ReadOnly is ignored, so the flag is still stored.
                    this.ReadOnly = cancel;
                }
                catch
                {
                }
            }
        }

        public DialogResult DialogResult
        {
            get { return dialogResult; }
            set { dialogResult = value; }
        }


        public RRPopupBoxCell()
        {
            this.ValueType = typeof(object);
        }


        /// <summary>
        /// クリックされたら編集モードに入る
        /// </summary>
        protected override void OnClick(DataGridViewCellEventArgs e)
        {
            base.OnClick(e);

            // Cancel and ReadOnly are cleared first because BeginEdit refuses a read-only cell.
            cancel = false;
            this.ReadOnly = false;
            this.DataGridView.BeginEdit(false);
        }

        /// <summary>
        /// 編集のために用意されたコントロールの初期化
        /// </summary>
        /// <param name="rowIndex"></param>
        /// <param name="initialFormattedValue"></param>
        /// <param name="dataGridViewCellStyle"></param>
        public override void InitializeEditingControl(
            int rowIndex,
            object initialFormattedValue,
            DataGridViewCellStyle dataGridViewCellStyle)
        {
            base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle);

            // EditType makes the grid create an RPopupBoxEditingControl, which this cast expects.
            // The result is checked for null before use.
            RPopupBoxEditingControl ctl = (RPopupBoxEditingControl)this.DataGridView.EditingControl;

            if (ctl == null) return;

            // Marks the cell dirty, then copies Value into the text box as a string.
            ctl.EditingControlDataGridView.NotifyCurrentCellDirty(true);
            ctl.SetValue(this.Value);
        }

        public override object Clone()
        {
            RRPopupBoxCell cell = (RRPopupBoxCell)base.Clone();
            // Cancel is set through the property, so the copy's ReadOnly follows it. DialogResult
            // is not copied.
            cell.Cancel = Cancel;
            return cell;
        }
    }

    public class RPopupBoxEditingControl : DataGridViewTextBoxEditingControl
    {
        public RPopupBoxEditingControl() : base()
        {
        }

 

        /// <summary>
        /// Null becomes empty text, and any other value shows its ToString result.
        /// </summary>
        public void SetValue(object value)
        {
            if (value == null)
            {
                this.Text = "";
            }
            else
            {
                this.Text = value.ToString();
            }

            this.Invalidate();
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);

            // These casts require the grid to be an RDataGridView and the current cell to be an
            // RRPopupBoxCell.
            RDataGridView view = (RDataGridView)this.EditingControlDataGridView;
            RRPopupBoxCell cell = (RRPopupBoxCell)view.CurrentCell;

            PopupEventArgs args = new PopupEventArgs(cell.ColumnIndex, cell.RowIndex,
                cell.Value, cell.Cancel, DialogResult.None);

            // The cell's Cancel is passed in as the starting value, and the handler may change
            // both Cancel and DialogResult.
            view.OnPopupShowing(args);

            cell.Cancel = args.Cancel;
            cell.DialogResult = args.DialogResult;

            // A cancelled popup marks the current cell dirty.
            if (cell.Cancel)
            {
                view.NotifyCurrentCellDirty(true);
            }

            // SendKeys queues an Esc keystroke, which in a DataGridView cancels the current edit,
            // so the grid leaves edit mode after the popup.
            System.Windows.Forms.SendKeys.Send("{ESC}");
        }
    }

    /// <summary>
    /// Carries the cell position and value to the popup handler. Only Cancel and DialogResult are
    /// writable, so the handler can report back through them.
    /// </summary>
    public class PopupEventArgs : EventArgs
    {
        protected int columnIndex;
        protected int rowIndex;
        protected object value;
        protected bool cancel;
        protected DialogResult dialogResult;


        public int ColumnIndex { get { return this.columnIndex; } }
        public int RowIndex { get { return this.rowIndex; } }
        public object Value { get { return this.value; } }
        public bool Cancel { get { return this.cancel; } set { this.cancel = value; } }
        public DialogResult DialogResult { get { return this.dialogResult; } set { this.dialogResult = value; } }


        public PopupEventArgs(int c, int r, object v, bool ca, System.Windows.Forms.DialogResult result)
        {
            columnIndex = c;
            rowIndex = r;
            value = v;
            cancel = ca;
            dialogResult = result;
        }
    }
}
