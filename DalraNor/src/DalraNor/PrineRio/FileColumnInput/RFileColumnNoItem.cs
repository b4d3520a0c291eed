/*
 * A small control that shows an index number in a label above a numeric box holding a column
 * number. Its value, text and background colour are read and written straight through to that box.
 * Text changes in the box are raised again as ColumnNoTextChanged, with this control as the
 * sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalraNor.PrineRio.FileColumnInput
{
    public partial class RFileColumnNoItem : UserControl
    {
        string version = "1.00";
        public string Version
        {
            get
            {
                return version;
            }
        }


        public int IndexNo
        {
            get
            {
                // int.Parse throws if the label text is not an integer. Only the setter, which
                // writes value.ToString(), and the designer's "1" write it.
                return int.Parse(this.lblNo.Text);
            }
            set
            {
                this.lblNo.Text = value.ToString();
            }
        }

        public double DataValue
        {
            get
            {
                return this.txtFieldNo.DataValue;
            }
            set
            {
                this.txtFieldNo.DataValue = value;
            }
        }

        /// <summary>
        /// This overrides the control's own Text so that reads and writes reach the inner box
        /// instead.
        /// </summary>
        public override string Text
        {
            get
            {
                return this.txtFieldNo.Text;
            }
            set
            {
                this.txtFieldNo.Text = value;
            }
        }

        public Color TextBackColor
        {
            get
            {
                return this.txtFieldNo.BackColor;
            }
            set
            {
                this.txtFieldNo.BackColor = value;
            }
        }

        public event EventHandler ColumnNoTextChanged;

        protected virtual void OnColumnNoTextChanged(EventArgs e)
        {
            // The event is raised only when at least one handler is attached.
            if (ColumnNoTextChanged != null)
            {
                ColumnNoTextChanged(this, e);
            }
        }

        public RFileColumnNoItem()
        {
            this.InitializeComponent();
        }

        private void txtFieldNo_TextChanged(object sender, EventArgs e)
        {
            // Handlers receive this control, not the inner box, as the sender.
            this.OnColumnNoTextChanged(e);
        }
    }
}
