/*
 * A WinForms user control for entering the 17 digits of an SSCC barcode, made of a fixed "(00)"
 * label, a numeric text field, a check-digit label and a clear button. Every text change
 * recalculates the check digit through RPrineRio and shows it once the field is full.
 * VerifyInputData checks the length, then passes the prefixed data to the library's verifier, and
 * throws with focus on the field when either check fails. Apart from Data1, the interface
 * properties return fixed values and ignore assignments.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace DalraNor.PrineRio.BarcodeInput
{
	public class RBarcodeInputSSCC : System.Windows.Forms.UserControl, IBarcodeInput
	{
        [Browsable(false)]
        public string Version { get { return version; } }
        const string version = "1.00";

        #region ReadOnlyプロパティ

        //----共通----
        [Browsable(false)]
        public int BarcodeOption { get { return -1; } set { } }
        /// <summary>
        /// The fixed value 2 matches the check-digit mode passed to RPrineRio.CalcCheckDigit below.
        /// </summary>
        [Browsable(false)]
        public int CheckDigit { get { return 2; } set { } }
        [Browsable(false)]
        public int StartCode { get { return -1; } set { } }
        [Browsable(false)]
        public int StopCode { get { return -1; } set { } }

        #endregion

        #region プロパティ

        [Browsable(false)]
        public virtual int Seguments { get { return 0; } set { } }
        [Browsable(false)]
        public virtual int DataInputLength { get { return 0; } set { } }
        /// <summary>
        /// Setting Text raises TextChanged only when the value differs, so the explicit call also
        /// refreshes the label when the same value is assigned again.
        /// </summary>
        [Browsable(false)]
        public virtual string Data1 { get { return txtData.Text; }
                                      set { txtData.Text = value; this.CalcCheckDigit(); } }    

        [Browsable(false)]
        public virtual string Data2 { get { return ""; } set { } }

        #endregion

        #region 内部変数

        private System.ComponentModel.IContainer components;
        private CustomComponent.RTextBox txtData;
		private System.Windows.Forms.Label lblCheckDigit;
		private CustomComponent.RGradientButton btnClear;
		private System.Windows.Forms.Label label1;

        #endregion

        #region 初期化

        public RBarcodeInputSSCC()
		{
			InitializeComponent();
			// Overrides the right alignment set in InitializeComponent.
			txtData.TextAlign = HorizontalAlignment.Left;
			// Removes the designer's sample digits and check digit so the control starts empty.
			this.DataClear();
        }
        #endregion

        /// <summary>
        /// Clearing the field leaves fewer than 17 digits, so the check digit stays blank until a
        /// full entry is typed again in the refocused field.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
		{
			this.DataClear();
						
			txtData.Focus();
		}
		private void DataClear()
		{
			txtData.Text = "";
			lblCheckDigit.Text = "";
        }

        /// <summary>
        /// Runs on every keystroke and paste, so the label always reflects the current field
        /// contents.
        /// </summary>
        private void txtData_TextChanged(object sender, EventArgs e)
        {
            this.CalcCheckDigit();
        }

        public void CalcCheckDigit()
        {
            // The check digit appears only once all 17 digits are present. Shorter or empty input
            // blanks the label.
            if(this.Data1.Length == txtData.MaxLength)
                lblCheckDigit.Text = RPrineRio.CalcCheckDigit(REnum.EnumBarcodes.SSCC, 2,this.Data1);
            else
                lblCheckDigit.Text = "";
        }

		public void VerifyInputData()
		{


			// Any length other than MaxLength (17) fails before the library is called. Focus moves
			// to the field first so the user can correct it.
			if(txtData.Text.Length != txtData.MaxLength)
			{
				txtData.Focus();

				throw new Exception("桁数が不正です。");
			}

			// Filled by the verifier and combined with the return code to build the error message.
			string msg;
            int rtn;
            // The field holds only the digits after the "(00)" in label1, so the prefix is
            // restored before verifying. Return codes 0, -304 and -305 pass; any other code throws
            // with the library's message.
            rtn = RPrineRio.SBarVerifyData(REnum.EnumBarcodes.MEDICAL128, 1, "(00)" + txtData.Text,out msg);
			if(rtn != RPrineRio.SBAR_SUCCESS && rtn != RPrineRio.SBAR_ERR_NON_AI01 && rtn != RPrineRio.SBAR_ERR_DATA_LEN48)
			{
				txtData.Focus();

                throw new Exception(RPrineRio.GetErrorMessge(rtn, msg));
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// MaxLength 17 set here is the length that both the check-digit display and verification
		/// depend on.
		/// </summary>
		private void InitializeComponent()
		{ 
            this.lblCheckDigit = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtData = new CustomComponent.RTextBox();
            this.btnClear = new CustomComponent.RGradientButton();
            this.SuspendLayout();
            // 
            // lblCheckDigit
            // 
            this.lblCheckDigit.AutoSize = true;
            this.lblCheckDigit.Location = new System.Drawing.Point(162, 8);
            this.lblCheckDigit.Name = "lblCheckDigit";
            this.lblCheckDigit.Size = new System.Drawing.Size(11, 12);
            this.lblCheckDigit.TabIndex = 4;
            this.lblCheckDigit.Text = "9";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 12);
            this.label1.TabIndex = 6;
            this.label1.Text = "(00)";
            // 
            // txtData
            // 
            this.txtData.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData.IsNumber = true;
            this.txtData.Location = new System.Drawing.Point(43, 5);
            this.txtData.MaxLength = 17;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(113, 19);
            this.txtData.TabIndex = 3;
            this.txtData.Text = "12345678901234567";
            this.txtData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // btnClear
            // 
            this.btnClear.AutoSize = true;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnClear.Location = new System.Drawing.Point(179, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(39, 23);
            this.btnClear.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear.TabIndex = 5;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // RBarcodeInputSSCC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.lblCheckDigit);
            this.Controls.Add(this.btnClear);
            this.Name = "RBarcodeInputSSCC";
            this.Size = new System.Drawing.Size(318, 56);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
