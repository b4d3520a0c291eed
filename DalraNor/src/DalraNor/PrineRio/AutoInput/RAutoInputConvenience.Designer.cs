namespace DalraNor.PrineRio.AutoInput
{
    partial class RAutoInputConvenience
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.lblCheckDigit = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtCopyNum = new CustomComponent.RNumTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtData7 = new CustomComponent.RNumTextBox();
            this.txtData6 = new CustomComponent.RNumTextBox();
            this.txtData5 = new CustomComponent.RNumTextBox();
            this.txtData3 = new CustomComponent.RNumTextBox();
            this.txtData4 = new CustomComponent.RNumTextBox();
            this.txtData2 = new CustomComponent.RNumTextBox();
            this.txtData1 = new CustomComponent.RNumTextBox();
            this.btnClear = new CustomComponent.RGradientButton();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCheckDigit
            // 
            this.lblCheckDigit.AutoSize = true;
            this.lblCheckDigit.Location = new System.Drawing.Point(423, 27);
            this.lblCheckDigit.Name = "lblCheckDigit";
            this.lblCheckDigit.Size = new System.Drawing.Size(11, 12);
            this.lblCheckDigit.TabIndex = 11;
            this.lblCheckDigit.Text = "9";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(357, 27);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 9;
            this.label5.Text = "-";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(325, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "-";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(261, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(11, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "-";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(89, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(11, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "-";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtCopyNum);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Location = new System.Drawing.Point(440, -4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(77, 52);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            // 
            // txtCopyNum
            // 
            this.txtCopyNum.DataValue = 1D;
            this.txtCopyNum.DataValueString = "1";
            this.txtCopyNum.DefaultValue = 1D;
            this.txtCopyNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCopyNum.Location = new System.Drawing.Point(8, 28);
            this.txtCopyNum.MaxLength = 2;
            this.txtCopyNum.MaxValue = 99D;
            this.txtCopyNum.MinValue = 1D;
            this.txtCopyNum.Name = "txtCopyNum";
            this.txtCopyNum.NumberFormat = "##0";
            this.txtCopyNum.Size = new System.Drawing.Size(59, 19);
            this.txtCopyNum.TabIndex = 1;
            this.txtCopyNum.Text = "1";
            this.txtCopyNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 14);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(44, 12);
            this.label11.TabIndex = 0;
            this.label11.Text = "コピー数";
            // 
            // txtData7
            // 
            this.txtData7.DataValue = 999999D;
            this.txtData7.DataValueString = "999999";
            this.txtData7.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData7.IsEmptyPermit = true;
            this.txtData7.Location = new System.Drawing.Point(370, 24);
            this.txtData7.MaxLength = 6;
            this.txtData7.MaxValue = 999999D;
            this.txtData7.Name = "txtData7";
            this.txtData7.NumberFormat = "000000";
            this.txtData7.Size = new System.Drawing.Size(47, 19);
            this.txtData7.TabIndex = 10;
            this.txtData7.Text = "999999";
            this.txtData7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtData7.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // txtData6
            // 
            this.txtData6.DataValue = 9D;
            this.txtData6.DataValueString = "9";
            this.txtData6.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData6.IsEmptyPermit = true;
            this.txtData6.IsValueVerify = false;
            this.txtData6.Location = new System.Drawing.Point(338, 24);
            this.txtData6.MaxLength = 1;
            this.txtData6.MaxValue = 9D;
            this.txtData6.Name = "txtData6";
            this.txtData6.NumberFormat = "0";
            this.txtData6.Size = new System.Drawing.Size(15, 19);
            this.txtData6.TabIndex = 8;
            this.txtData6.Text = "9";
            this.txtData6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtData6.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // txtData5
            // 
            this.txtData5.DataValue = 999999D;
            this.txtData5.DataValueString = "999999";
            this.txtData5.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData5.IsEmptyPermit = true;
            this.txtData5.IsValueVerify = false;
            this.txtData5.Location = new System.Drawing.Point(274, 24);
            this.txtData5.MaxLength = 6;
            this.txtData5.MaxValue = 999999D;
            this.txtData5.Name = "txtData5";
            this.txtData5.NumberFormat = "000000";
            this.txtData5.Size = new System.Drawing.Size(47, 19);
            this.txtData5.TabIndex = 6;
            this.txtData5.Text = "999999";
            this.txtData5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtData5.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // txtData3
            // 
            this.txtData3.DataValue = 1E+21D;
            this.txtData3.DataValueString = "1E+21";
            this.txtData3.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData3.IsEmptyPermit = true;
            this.txtData3.IsValueVerify = false;
            this.txtData3.Location = new System.Drawing.Point(104, 24);
            this.txtData3.MaxLength = 21;
            this.txtData3.MaxValue = 999D;
            this.txtData3.Name = "txtData3";
            this.txtData3.NumberFormat = "##0";
            this.txtData3.Size = new System.Drawing.Size(136, 19);
            this.txtData3.TabIndex = 3;
            this.txtData3.Text = "999999999999999999999";
            this.txtData3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtData3.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // txtData4
            // 
            this.txtData4.DataValue = 9D;
            this.txtData4.DataValueString = "9";
            this.txtData4.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData4.IsEmptyPermit = true;
            this.txtData4.IsValueVerify = false;
            this.txtData4.Location = new System.Drawing.Point(242, 24);
            this.txtData4.MaxLength = 1;
            this.txtData4.MaxValue = 9D;
            this.txtData4.Name = "txtData4";
            this.txtData4.NumberFormat = "0";
            this.txtData4.Size = new System.Drawing.Size(15, 19);
            this.txtData4.TabIndex = 4;
            this.txtData4.Text = "9";
            this.txtData4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtData4.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // txtData2
            // 
            this.txtData2.DataValue = 999999D;
            this.txtData2.DataValueString = "999999";
            this.txtData2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData2.IsEmptyPermit = true;
            this.txtData2.IsValueVerify = false;
            this.txtData2.Location = new System.Drawing.Point(38, 24);
            this.txtData2.MaxLength = 6;
            this.txtData2.MaxValue = 999999D;
            this.txtData2.Name = "txtData2";
            this.txtData2.NumberFormat = "000000";
            this.txtData2.Size = new System.Drawing.Size(47, 19);
            this.txtData2.TabIndex = 1;
            this.txtData2.Text = "999999";
            this.txtData2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtData2.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // txtData1
            // 
            this.txtData1.DataValue = 99D;
            this.txtData1.DataValueString = "99";
            this.txtData1.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData1.IsEmptyPermit = true;
            this.txtData1.IsValueVerify = false;
            this.txtData1.Location = new System.Drawing.Point(13, 24);
            this.txtData1.MaxLength = 2;
            this.txtData1.MaxValue = 99D;
            this.txtData1.Name = "txtData1";
            this.txtData1.NumberFormat = "00";
            this.txtData1.Size = new System.Drawing.Size(22, 19);
            this.txtData1.TabIndex = 0;
            this.txtData1.Text = "99";
            this.txtData1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtData1.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.AutoSize = true;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnClear.Location = new System.Drawing.Point(523, 22);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(39, 23);
            this.btnClear.StartColor = System.Drawing.Color.FromArgb(255, 192, 255);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // RAutoInputConvenience
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.lblCheckDigit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtData7);
            this.Controls.Add(this.txtData6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtData5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtData3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtData4);
            this.Controls.Add(this.txtData2);
            this.Controls.Add(this.txtData1);
            this.Controls.Add(this.btnClear);
            this.Name = "RAutoInputConvenience";
            this.Size = new System.Drawing.Size(640, 70);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblCheckDigit;
        private System.Windows.Forms.Label label5;
        private CustomComponent.RNumTextBox txtData7;
        private CustomComponent.RNumTextBox txtData6;
        private System.Windows.Forms.Label label4;
        private CustomComponent.RNumTextBox txtData5;
        private System.Windows.Forms.Label label3;
        private CustomComponent.RNumTextBox txtData3;
        private System.Windows.Forms.Label label2;
        private CustomComponent.RNumTextBox txtData4;
        private CustomComponent.RNumTextBox txtData2;
        private CustomComponent.RNumTextBox txtData1;
        private CustomComponent.RGradientButton btnClear;
        private System.Windows.Forms.GroupBox groupBox4;
        private CustomComponent.RNumTextBox txtCopyNum;
        private System.Windows.Forms.Label label11;
    }
}
