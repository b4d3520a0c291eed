/*
 * A user control that pairs seven AI code combos with seven column-number boxes and shows a
 * preview grid of the data file, so that each AI can be tied to a column of that file. Entering a
 * box or its combo marks that box yellow, stores it in actTxt and moves the grid's current cell to
 * that column. Double-clicking a grid cell writes that cell's column number back into the box held
 * in actTxt. The Get and Set methods exchange arrays ordered like the controls, where index 0 is
 * cmbAI1 or txtColumn1.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using CustomComponent;

namespace DalraNor.PrineRio.FileColumnInput
{
    public partial class RFileColumnInputMedical128 : UserControl, IFileColumnInput
    {
        string version = "3.00";
        public string Version
        {
            get
            {
                return version;
            }
        }

        /// <summary>
        /// The barcode type is fixed to GS1_128, and any value assigned through the setter is
        /// ignored.
        /// </summary>
        public REnum.EnumBarcode Barcode
        {
            get
            {
                return REnum.EnumBarcode.GS1_128;
            }
            set { }
        }

        /// <summary>
        /// AI付きデータか 
        /// </summary>
        public bool IsFullData
        {
            get
            {
                return chkFullData.Checked;
            }
            // Assigning Checked raises chkFullData_CheckedChanged when the value actually changes,
            // so setting this property also clears and enables or disables the combos and boxes.
            set
            {
                chkFullData.Checked = value;
            }
        }

        public RFileColumnInputMedical128()
        {
            this.InitializeComponent();
            // ClearData runs here so that actTxt already points at txtColumn1 before the first
            // grid double-click; otherwise grdData_CellDoubleClick would dereference a null
            // actTxt.
            this.ClearData();
        }

        private void btnFileClear_Click(object sender, EventArgs e)
        {
            this.ClearData();
        }

        #region メソッド ********************************************
        /// <summary>
        /// Boxes return to 1 through 7, and only cmbAI1 gets "01". chkFullData is left as it is, so
        /// boxes disabled by it stay disabled.
        /// </summary>
        public void ClearData()
        {
            txtColumn1.DataValue = 1;
            txtColumn2.DataValue = 2;
            txtColumn3.DataValue = 3;
            txtColumn4.DataValue = 4;
            txtColumn5.DataValue = 5;
            txtColumn6.DataValue = 6;
            txtColumn7.DataValue = 7;
            cmbAI1.Text = "01";
            cmbAI2.Text = "";
            cmbAI3.Text = "";
            cmbAI4.Text = "";
            cmbAI5.Text = "";
            cmbAI6.Text = "";
            cmbAI7.Text = "";
            txtColumn1.Focus();
            actTxt = txtColumn1;
            txtColumn1.BackColor = Color.Yellow;
        }

        private void cmbAI_Enter(object sender, EventArgs e)
        {
            // txtColumn1 is the fallback if the sender matches none of the seven combos.
            RNumTextBox txt = txtColumn1;

            if (sender.Equals(cmbAI1))
            {
                txt = txtColumn1;
            }
            else if (sender.Equals(cmbAI2))
            {
                txt = txtColumn2;
            }
            else if (sender.Equals(cmbAI3))
            {
                txt = txtColumn3;
            }
            else if (sender.Equals(cmbAI4))
            {
                txt = txtColumn4;
            }
            else if (sender.Equals(cmbAI5))
            {
                txt = txtColumn5;
            }
            else if (sender.Equals(cmbAI6))
            {
                txt = txtColumn6;
            }
            else if (sender.Equals(cmbAI7))
            {
                txt = txtColumn7;
            }

            this.SetTxtColumnColor(txt);
            // Box values are 1-based and grid columns are 0-based. For example, entering cmbAI3
            // while txtColumn3 holds 5 selects grid column index 4.
            this.SetFocusedCell((int)txt.DataValue - 1); 
        }

        private void txtColumn_Enter(object sender, EventArgs e)
        {
            this.SetTxtColumnColor(sender);
            SetFocusedCell((int)((RNumTextBox)sender).DataValue - 1);
        }

        private void txtColumn_TextChanged(object sender, EventArgs e)
        {
            // While the box is empty, the current cell of the grid is left where it was.
            if (((RNumTextBox)sender).Text.Length <= 0) return;
            SetFocusedCell((int)((RNumTextBox)sender).DataValue - 1);
        }

        /// <summary>
        /// Only txtColumn1 stays enabled in both states, because it is the one box not touched
        /// here.
        /// </summary>
        private void chkFullData_CheckedChanged(object sender, EventArgs e)
        {
            if (chkFullData.Checked)
            {
                cmbAI1.Text = "";
                cmbAI2.Text = "";
                cmbAI3.Text = "";
                cmbAI4.Text = "";
                cmbAI5.Text = "";
                cmbAI6.Text = "";
                cmbAI7.Text = "";               
            }
            else
            {
                // Unchecking restores only cmbAI1 to "01"; cmbAI2 through cmbAI7 stay empty.
                cmbAI1.Text = "01";
            }

            txtColumn2.Enabled = !chkFullData.Checked;
            txtColumn3.Enabled = !chkFullData.Checked;
            txtColumn4.Enabled = !chkFullData.Checked;
            txtColumn5.Enabled = !chkFullData.Checked;
            txtColumn6.Enabled = !chkFullData.Checked;
            txtColumn7.Enabled = !chkFullData.Checked;

            cmbAI1.Enabled = !chkFullData.Checked;
            cmbAI2.Enabled = !chkFullData.Checked;
            cmbAI3.Enabled = !chkFullData.Checked;
            cmbAI4.Enabled = !chkFullData.Checked;
            cmbAI5.Enabled = !chkFullData.Checked;
            cmbAI6.Enabled = !chkFullData.Checked;
            cmbAI7.Enabled = !chkFullData.Checked;       
        }

        private void grdData_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative column index means the row header was double-clicked. The row index is
            // not checked, so a column-header double-click still sets the value.
            if (e.ColumnIndex < 0) return;

            // For example, double-clicking grid column index 2 sets the active box to 3.
            actTxt.DataValue = e.ColumnIndex + 1;
        }
        #endregion

        #region プロパティ *******************************************

        /// <summary>
        /// The box that grid double-clicks write into; it is set by ClearData and
        /// SetTxtColumnColor.
        /// </summary>
        private RNumTextBox actTxt;

        /// <summary>
        /// The sender must be an RNumTextBox, or the cast throws. cmbAI_Enter therefore passes the
        /// paired box, not the combo.
        /// </summary>
        private void SetTxtColumnColor(object sender)
        {
            txtColumn1.BackColor = SystemColors.Window;
            txtColumn2.BackColor = SystemColors.Window;
            txtColumn3.BackColor = SystemColors.Window;
            txtColumn4.BackColor = SystemColors.Window;
            txtColumn5.BackColor = SystemColors.Window;
            txtColumn6.BackColor = SystemColors.Window;
            txtColumn7.BackColor = SystemColors.Window;

            actTxt = (RNumTextBox)sender;
            ((TextBox)sender).BackColor = Color.Yellow;
        }

        /// <summary>
        /// A column past the end is clamped to the last column. For example, with 3 columns, column
        /// 5 selects index 2. A negative index, an empty grid (ColumnCount - 1 = -1) or a null
        /// CurrentRow throws, and the catch leaves the selection unchanged.
        /// </summary>
        private void SetFocusedCell(int column)
        {
            try
            {
                if (grdData.ColumnCount <= column)
                {
                    grdData.CurrentCell = grdData[grdData.ColumnCount - 1, grdData.CurrentRow.Index];
                }
                else
                {
                    grdData.CurrentCell = grdData[column, grdData.CurrentRow.Index];
                }
            }
            catch
            {
                //なにもしない
            }
        }
        #endregion

        #region IFileColumnInput メンバ

        public void SetDispData(List<string> list, string separator)
        {
            //表示用グリッド生成
            grdData.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.False;
            grdData.SetGridFromList(list, separator, DataGridViewColumnSortMode.NotSortable);
            //１行目のデータを行頭に表示
            if (grdData.ColumnCount > 0 && grdData.RowCount > 0)
            {
                // The corner header gets its text only when the grid holds at least one row and
                // one column.
                grdData.TopLeftHeaderCell.Value = "ﾀｲﾄﾙ";
            }
            // This shows the column currently mapped to the first AI once the grid is rebuilt.
            SetFocusedCell((int)txtColumn1.DataValue - 1);
        }

        /// <summary>
        /// A value missing from cmbAI1's list is added to all seven combos, which keeps the lists
        /// matched as long as items are added only here. The value array needs at least five
        /// entries, and seven whenever it has more than five.
        /// </summary>
        public void SetAI(string[] value)
        {
            for (int i = 0; i < value.Length; i++)
            {                
                if (cmbAI1.Items.IndexOf(value[i]) < 0)
                {
                    cmbAI1.Items.Add(value[i]);
                    cmbAI2.Items.Add(value[i]);
                    cmbAI3.Items.Add(value[i]);
                    cmbAI4.Items.Add(value[i]);
                    cmbAI5.Items.Add(value[i]);
                    cmbAI6.Items.Add(value[i]);
                    cmbAI7.Items.Add(value[i]);
                }
            }
            cmbAI1.Text = value[0];
            cmbAI2.Text = value[1];
            cmbAI3.Text = value[2];
            cmbAI4.Text = value[3];
            cmbAI5.Text = value[4];
            // A five-entry array leaves cmbAI6 and cmbAI7 unchanged.
            if (value.Length > 5)
            {
                cmbAI6.Text = value[5];
                cmbAI7.Text = value[6];
            }
        }

        public string[] GetAI()
        {

            // This is always seven entries in combo order, and empty strings are included for
            // unused AIs.
            return new string[] {                
                cmbAI1.Text , 
                cmbAI2.Text , 
                cmbAI3.Text , 
                cmbAI4.Text , 
                cmbAI5.Text ,
                cmbAI6.Text , 
                cmbAI7.Text , 
            }.Clone() as string[];
        }

        /// <summary>
        /// The same length rule as SetAI applies, and with five entries boxes 6 and 7 keep their
        /// values.
        /// </summary>
        public void SetColumns(int[] value)
        {
            txtColumn1.DataValue = value[0];
            txtColumn2.DataValue = value[1];
            txtColumn3.DataValue = value[2];
            txtColumn4.DataValue = value[3];
            txtColumn5.DataValue = value[4];
            if (value.Length > 5)
            {
                txtColumn6.DataValue = value[5];
                txtColumn7.DataValue = value[6];
            }
            SetFocusedCell((int)txtColumn1.DataValue - 1);
        }

        public int[] GetColumns()
        {
            // The cast to int truncates any fractional DataValue.
            return new int[] { 
                (int)txtColumn1.DataValue , 
                (int)txtColumn2.DataValue , 
                (int)txtColumn3.DataValue , 
                (int)txtColumn4.DataValue , 
                (int)txtColumn5.DataValue ,
                (int)txtColumn6.DataValue , 
                (int)txtColumn7.DataValue , 
            }.Clone() as int[];
        }

        /// <summary>
        /// シリアルシーケンスを含むか(GS1128共通のため不要) 
        /// </summary>
        /// <param name="value"></param>
        public void SetCheckSS(bool value) { }

        /// <summary>
        /// シリアルシーケンスを含むか(GS1128共通のため不要) 
        /// </summary>
        public bool GetCheckSS() { return false; }
        #endregion
    }
}
