/*
 * A WinForms control that collects the settings for a run of sequentially numbered Codabar (NW7)
 * labels: a prefix, a start number, a digit count, a step, a count and a number of copies. Edits
 * in the start, step, count and copies boxes go through one TextChanged handler to SetCalcNum,
 * which writes the read-only end-number and total boxes. Edits in the digit-count box only change
 * how the start and end numbers are displayed. VerifyInputData must pass before the values are
 * used, because it throws on the first failed check.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace DalraNor.PrineRio.AutoInput
{
    /// <summary>
    /// Input section for automatically numbered Codabar labels. It keeps the end number and the
    /// total label count in step with the inputs.
    /// </summary>
    public class RAutoInputNW7 : UserControl , IAutoInputBarcode
    {
        /// <summary>
        /// Fixed version text, returned unchanged by Version.
        /// </summary>
        private const string version = "1.00";

        public string Version 
        {
            get { return version; }
        }

        #region コントロールはここから

        

        #region IAutoInputBarcode メンバ
		/// <summary>
		/// Starts at 1 and is stored and returned as set; nothing in this file reads it.
		/// </summary>
		private int barcodeOption = 1;
        public int BarcodeOption
        {        
            get { return barcodeOption; }
            set { barcodeOption = value; }
        } 
	        /// <summary>
	        /// Codabar has no selectable check digit or start/stop code here. These always read -1
	        /// and ignore writes.
	        /// </summary>
	        public int CheckDigit
		        {
		            get { return -1; }
		            set { }
		        }
		        public int StartCode
		        {
		            get { return -1; }
		            set { }
		        }
		        public int StopCode
		        {
		            get { return -1; }
		            set { }
		        }

        #endregion

        /// <summary>
        /// InitializeComponent sets each box's initial Text before attaching its TextChanged
        /// handler, so construction never runs SetCalcNum, and the end and total boxes keep their
        /// designer values of 0 and 1.
        /// </summary>
        public RAutoInputNW7()
        {
            InitializeComponent();
        }

        /// <summary>
        /// InitializeComponent never assigns this container, which is why Dispose checks it for
        /// null.
        /// </summary>
        private System.ComponentModel.IContainer components;


        public string HeadStr
        {
            get { return txtHeadStr.Text; }
            set { txtHeadStr.Text = value ; }
        }
        /// <summary>
        /// These properties read and write the boxes' DataValue directly and cast it to int. The
        /// designer limits start and step to 0..999999, count to 1..9999 and copies to 1..99.
        /// </summary>
        public int StartNum
        {
            get { return (int) txtStartNum.DataValue; }
            set { txtStartNum.DataValue = value; }
        }
        /// <summary>
        /// The digit count ranges from 1 to 6 (the designer sets MinValue 1 and MaxValue 6) and is
        /// consumed by txtFormat_TextChanged.
        /// </summary>
        public int Format
        {
            get { return (int)txtFormat.DataValue; }
            set { txtFormat.DataValue = value; }
        }
        public int IncNum
        {
            get { return (int) txtIncNum.DataValue ; }
            set { txtIncNum.DataValue = value; }
        }
        public int AddNum
        {
            get { return (int) txtAddNum.DataValue ; }
            set { txtAddNum.DataValue = value; }
        }
        public int CopyNum
        {
            get { return (int) txtCopyNum.DataValue ; }
            set { txtCopyNum.DataValue = value; }
        }
        private CustomComponent.RNumTextBox txtAddNum;
        /// <summary>
        /// SetCalcNum writes only read-only boxes that have no handler attached, so its writes do
        /// not call back into this handler.
        /// </summary>
        private void txtNum_TextChanged(object sender, System.EventArgs e)
        {
            SetCalcNum();
        }
        private CustomComponent.RNumTextBox txtStartNum;
        private CustomComponent.RNumTextBox txtFormat;
        /// <summary>
        /// Only the display format changes here; the end and total values are not recalculated.
        /// </summary>
        private void txtFormat_TextChanged(object sender, System.EventArgs e)
        {
            // The digit count (1 to 6) becomes a zero-padded format. For example, 4 gives "0000",
            // so a start of 7 shows as "0007".
            string setNumFormat = new string('0',(int) txtFormat.DataValue);           
            txtStartNum.NumberFormat = setNumFormat;
            txtEndNum.NumberFormat = setNumFormat;
        }
        private CustomComponent.RNumTextBox txtIncNum;
        private System.Windows.Forms.Label label13;
        private CustomComponent.RNumTextBox txtEndNum;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private CustomComponent.RNumTextBox txtCopyNum;
        
        /// <summary>
        /// Runs on every text change of the start, step, count and copies boxes. Total labels =
        /// count * copies, so 4 * 3 gives 12.
        /// </summary>
        public void SetCalcNum()
        {
            // With the largest inputs, 9999 * 99 = 989901, which still fits under the total box's
            // MaxValue of 999999.
            txtSumNum.DataValue = txtAddNum.DataValue * txtCopyNum.DataValue;
            // With a count of 1 the end number equals the start number.
            if((int) txtAddNum.DataValue == 1)
            {
                txtEndNum.DataValue = txtStartNum.DataValue ;
            }
            else
            {
                // Example: start 7, step 2, count 5 gives 7 + 2 * 4 = 15. With a count of 1 this
                // formula would also return the start number.
                txtEndNum.DataValue = txtStartNum.DataValue + txtIncNum.DataValue * (txtAddNum.DataValue - 1);
            }
        }
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label8;
        private CustomComponent.RNumTextBox txtSumNum;
        private System.Windows.Forms.Label label9;
        #region RAutoInputNW7 実装部

        

        /// <summary>
        /// The checks run in order, and the first failure throws an Exception carrying a Japanese
        /// message. An empty prefix skips the barcode check entirely.
        /// </summary>
        public void VerifyInputData()
        {
            //先頭文字列
            if(this.txtHeadStr.Text.Length > 0)
            {
                // The prefix is wrapped in "a" start and stop characters so it is checked as a
                // complete Codabar symbol. Any nonzero result rejects it.
                if(RPrineRio.SBarVerifyData(REnum.EnumBarcodes.NW7,1,"a" + this.txtHeadStr.Text + "a") !=0 )
                {
                    // Focus moves to the field that failed before throwing, so the user lands on
                    // it.
                    this.txtHeadStr.Focus();
                    throw(
                        new Exception("先頭に付ける文字が不正です")
                        );
                }
            }
            // The recomputation uses the current box values, so it catches an end number that the
            // box's 999999 limit kept from matching.
            int tStart = (int) this.txtStartNum.DataValue;
            int tIncNum = (int)this.txtIncNum.DataValue;
            int tAddNum = (int)this.txtAddNum.DataValue;
            // Example: start 10, step 5, count 4 gives 10 + 5 * 3 = 25.
            long tEndNum = (tStart + tIncNum * (tAddNum - 1));
            // The end number is recomputed as a long and compared with what the end box holds. A
            // mismatch is reported as the end number having too many digits.
            if(((long) this.txtEndNum.DataValue)  != tEndNum)
            {
                // Focus goes to the count box because the count is the input that most directly
                // drives the end number out of range.
                this.txtAddNum.Focus();
                throw(
                    new Exception("終了番号の桁数がオーバーしているため指定されたデータを作成できません。")
                    );                
            }
        }

        /// <summary>
        /// Returns an empty string; being virtual, subclasses can supply the encoded data.
        /// </summary>
        public virtual string Data
        {
            get
            {
                return "";
            }
        }
        /// <summary>
        /// Always reads 0, and any value assigned is discarded.
        /// </summary>
        public virtual int Seguments
        {
            get { return 0; }
            set { }
        }

        #endregion
        #region デザイン エラー処理基本部
        /// <summary>
        /// Releases the components container when it exists, then lets the base UserControl dispose
        /// the child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        #endregion
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private CustomComponent.RTextBox txtHeadStr;
				
		#region ■ プロパティ Data2
        /// <summary>
        /// Reads an empty string, and its setter discards the value.
        /// </summary>
        public virtual string Data2
        {
            get
            {
                return "";
            }
            set
            {
            }
        }

        #endregion	
        #region デザイン 部

        /// <summary>
        /// デザイナのサポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.txtAddNum = new CustomComponent.RNumTextBox();
            this.txtStartNum = new CustomComponent.RNumTextBox();
            this.txtFormat = new CustomComponent.RNumTextBox();
            this.txtIncNum = new CustomComponent.RNumTextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.txtEndNum = new CustomComponent.RNumTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtCopyNum = new CustomComponent.RNumTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSumNum = new CustomComponent.RNumTextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtHeadStr = new CustomComponent.RTextBox();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtAddNum
            // 
            this.txtAddNum.DataValue = 1;
            this.txtAddNum.DataValueString = "1";
            this.txtAddNum.DefaultValue = 1;
            this.txtAddNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtAddNum.Location = new System.Drawing.Point(73, 28);
            this.txtAddNum.MaxLength = 4;
            this.txtAddNum.MaxValue = 9999;
            this.txtAddNum.MinValue = 1;
            this.txtAddNum.Name = "txtAddNum";
            this.txtAddNum.NumberFormat = "##0";
            this.txtAddNum.Size = new System.Drawing.Size(59, 19);
            this.txtAddNum.TabIndex = 3;
            this.txtAddNum.Text = "1";
            this.txtAddNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAddNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
            // 
            // txtStartNum
            // 
            this.txtStartNum.DataValue = 0;
            this.txtStartNum.DataValueString = "0";
            this.txtStartNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtStartNum.Location = new System.Drawing.Point(114, 24);
            this.txtStartNum.MaxLength = 6;
            this.txtStartNum.MaxValue = 999999;
            this.txtStartNum.Name = "txtStartNum";
            this.txtStartNum.NumberFormat = "##0";
            this.txtStartNum.Size = new System.Drawing.Size(59, 19);
            this.txtStartNum.TabIndex = 33;
            this.txtStartNum.Text = "0";
            this.txtStartNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtStartNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
            // 
            // txtFormat
            // 
            this.txtFormat.DataValue = 1;
            this.txtFormat.DataValueString = "1";
            this.txtFormat.DefaultValue = 1;
            this.txtFormat.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFormat.Location = new System.Drawing.Point(267, 24);
            this.txtFormat.MaxLength = 1;
            this.txtFormat.MaxValue = 6;
            this.txtFormat.MinValue = 1;
            this.txtFormat.Name = "txtFormat";
            this.txtFormat.NumberFormat = "##0";
            this.txtFormat.Size = new System.Drawing.Size(59, 19);
            this.txtFormat.TabIndex = 38;
            this.txtFormat.Text = "1";
            this.txtFormat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFormat.TextChanged += new System.EventHandler(this.txtFormat_TextChanged);
            // 
            // txtIncNum
            // 
            this.txtIncNum.DataValue = 1;
            this.txtIncNum.DataValueString = "1";
            this.txtIncNum.DefaultValue = 1;
            this.txtIncNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIncNum.Location = new System.Drawing.Point(8, 28);
            this.txtIncNum.MaxLength = 6;
            this.txtIncNum.MaxValue = 999999;
            this.txtIncNum.Name = "txtIncNum";
            this.txtIncNum.NumberFormat = "##0";
            this.txtIncNum.Size = new System.Drawing.Size(59, 19);
            this.txtIncNum.TabIndex = 1;
            this.txtIncNum.Text = "1";
            this.txtIncNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtIncNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(265, 9);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 37;
            this.label13.Text = "連番桁数";
            // 
            // txtEndNum
            // 
            this.txtEndNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtEndNum.DataValue = 0;
            this.txtEndNum.DataValueString = "0";
            this.txtEndNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEndNum.Location = new System.Drawing.Point(202, 24);
            this.txtEndNum.MaxLength = 6;
            this.txtEndNum.MaxValue = 999999;
            this.txtEndNum.Name = "txtEndNum";
            this.txtEndNum.NumberFormat = "##0";
            this.txtEndNum.ReadOnly = true;
            this.txtEndNum.Size = new System.Drawing.Size(59, 19);
            this.txtEndNum.TabIndex = 36;
            this.txtEndNum.TabStop = false;
            this.txtEndNum.Text = "0";
            this.txtEndNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(201, 13);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 6;
            this.label12.Text = "合計枚数";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(112, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 32;
            this.label4.Text = "開始番号";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(8, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 12);
            this.label3.TabIndex = 30;
            this.label3.Text = "先頭に付ける文字";
            // 
            // txtCopyNum
            // 
            this.txtCopyNum.DataValue = 1;
            this.txtCopyNum.DataValueString = "1";
            this.txtCopyNum.DefaultValue = 1;
            this.txtCopyNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCopyNum.Location = new System.Drawing.Point(138, 28);
            this.txtCopyNum.MaxLength = 2;
            this.txtCopyNum.MaxValue = 99;
            this.txtCopyNum.MinValue = 1;
            this.txtCopyNum.Name = "txtCopyNum";
            this.txtCopyNum.NumberFormat = "##0";
            this.txtCopyNum.Size = new System.Drawing.Size(59, 19);
            this.txtCopyNum.TabIndex = 5;
            this.txtCopyNum.Text = "1";
            this.txtCopyNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCopyNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(200, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 35;
            this.label6.Text = "終了番号";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(179, 27);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 34;
            this.label8.Text = "～";
            // 
            // txtSumNum
            // 
            this.txtSumNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtSumNum.DataValue = 1;
            this.txtSumNum.DataValueString = "1";
            this.txtSumNum.DefaultValue = 1;
            this.txtSumNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSumNum.Location = new System.Drawing.Point(203, 28);
            this.txtSumNum.MaxLength = 6;
            this.txtSumNum.MaxValue = 999999;
            this.txtSumNum.MinValue = 1;
            this.txtSumNum.Name = "txtSumNum";
            this.txtSumNum.NumberFormat = "##0";
            this.txtSumNum.ReadOnly = true;
            this.txtSumNum.Size = new System.Drawing.Size(59, 19);
            this.txtSumNum.TabIndex = 7;
            this.txtSumNum.TabStop = false;
            this.txtSumNum.Text = "1";
            this.txtSumNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 13);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "増加値";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtSumNum);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.txtCopyNum);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.txtAddNum);
            this.groupBox4.Controls.Add(this.label10);
            this.groupBox4.Controls.Add(this.label9);
            this.groupBox4.Controls.Add(this.txtIncNum);
            this.groupBox4.Location = new System.Drawing.Point(332, -4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(271, 57);
            this.groupBox4.TabIndex = 39;
            this.groupBox4.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(136, 13);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 12);
            this.label11.TabIndex = 4;
            this.label11.Text = "コピー数";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(71, 13);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "追加数";
            // 
            // txtHeadStr
            // 
            this.txtHeadStr.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.txtHeadStr.Location = new System.Drawing.Point(8, 24);
            this.txtHeadStr.Name = "txtHeadStr";
            this.txtHeadStr.Size = new System.Drawing.Size(100, 19);
            this.txtHeadStr.TabIndex = 31;
            // 
            // RAutoInputNW7
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtStartNum);
            this.Controls.Add(this.txtFormat);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtEndNum);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.txtHeadStr);
            this.Name = "RAutoInputNW7";
            this.Size = new System.Drawing.Size(615, 63);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
