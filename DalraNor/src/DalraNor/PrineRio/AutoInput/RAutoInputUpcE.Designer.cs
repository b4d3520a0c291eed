namespace DalraNor.PrineRio.AutoInput {
    partial class RAutoInputUpcE {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.btnClear = new CustomComponent.RGradientButton();
            this.lblCheckDigit = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtCopyNum = new CustomComponent.RNumTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtData = new CustomComponent.RNumTextBox();
            this.groupBox4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClear
            // 
            this.btnClear.AutoSize = true;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnClear.Location = new System.Drawing.Point(171, 23);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(39, 23);
            this.btnClear.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblCheckDigit
            // 
            this.lblCheckDigit.AutoSize = true;
            this.lblCheckDigit.Location = new System.Drawing.Point(71, 28);
            this.lblCheckDigit.Name = "lblCheckDigit";
            this.lblCheckDigit.Size = new System.Drawing.Size(11, 12);
            this.lblCheckDigit.TabIndex = 1;
            this.lblCheckDigit.Text = "9";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtCopyNum);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Location = new System.Drawing.Point(88, -4);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(77, 57);
            this.groupBox4.TabIndex = 2;
            this.groupBox4.TabStop = false;
            // 
            // txtCopyNum
            // 
            this.txtCopyNum.DataValue = 1D;
            this.txtCopyNum.DataValueString = "1";
            this.txtCopyNum.DefaultValue = 1D;
            this.txtCopyNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCopyNum.Location = new System.Drawing.Point(8, 29);
            this.txtCopyNum.MaxLength = 2;
            this.txtCopyNum.MaxValue = 99D;
            this.txtCopyNum.MinValue = 1D;
            this.txtCopyNum.Name = "txtCopyNum";
            this.txtCopyNum.NumberFormat = "##0";
            this.txtCopyNum.Size = new System.Drawing.Size(59, 19);
            this.txtCopyNum.TabIndex = 0;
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
            // txtData
            // 
            this.txtData.DataValue = 1234567D;
            this.txtData.DataValueString = "1234567";
            this.txtData.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData.IsEmptyPermit = true;
            this.txtData.IsValueVerify = false;
            this.txtData.Location = new System.Drawing.Point(13, 25);
            this.txtData.MaxLength = 7;
            this.txtData.MaxValue = 9999999D;
            this.txtData.Name = "txtData";
            this.txtData.NumberFormat = "0";
            this.txtData.Size = new System.Drawing.Size(52, 19);
            this.txtData.TabIndex = 0;
            this.txtData.Text = "1234567";
            this.txtData.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // RAutoInputUpcE
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.lblCheckDigit);
            this.Controls.Add(this.groupBox4);
            this.Name = "RAutoInputUpcE";
            this.Size = new System.Drawing.Size(540, 70);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomComponent.RGradientButton btnClear;
        private System.Windows.Forms.Label lblCheckDigit;
        private System.Windows.Forms.GroupBox groupBox4;
        private CustomComponent.RNumTextBox txtCopyNum;
        private System.Windows.Forms.Label label11;
        private CustomComponent.RNumTextBox txtData;
    }
}
