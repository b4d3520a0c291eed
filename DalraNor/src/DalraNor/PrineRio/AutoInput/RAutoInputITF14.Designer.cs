namespace DalraNor.PrineRio.AutoInput {
	partial class RAutoInputITF14 {
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.txtFormat = new CustomComponent.RNumTextBox();
			this.txtData1 = new CustomComponent.RNumTextBox();
			this.txtEndNum = new CustomComponent.RNumTextBox();
			this.txtSumNum = new CustomComponent.RNumTextBox();
			this.txtCopyNum = new CustomComponent.RNumTextBox();
			this.txtAddNum = new CustomComponent.RNumTextBox();
			this.txtIncNum = new CustomComponent.RNumTextBox();
			this.txtStartNum = new CustomComponent.RNumTextBox();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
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
			this.groupBox4.Location = new System.Drawing.Point(323, -4);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(271, 57);
			this.groupBox4.TabIndex = 5;
			this.groupBox4.TabStop = false;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(203, 12);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(53, 12);
			this.label12.TabIndex = 6;
			this.label12.Text = "合計枚数";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(136, 12);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(44, 12);
			this.label11.TabIndex = 4;
			this.label11.Text = "コピー数";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(73, 12);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(41, 12);
			this.label10.TabIndex = 2;
			this.label10.Text = "追加数";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(8, 12);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(41, 12);
			this.label9.TabIndex = 0;
			this.label9.Text = "増加値";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(170, 26);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(17, 12);
			this.label8.TabIndex = 2;
			this.label8.Text = "～";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(191, 8);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 12);
			this.label6.TabIndex = 29;
			this.label6.Text = "終了番号";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(105, 9);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 12);
			this.label4.TabIndex = 26;
			this.label4.Text = "開始番号";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(11, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(76, 12);
			this.label1.TabIndex = 33;
			this.label1.Text = "PI/国/メーカー";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(256, 8);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(53, 12);
			this.label13.TabIndex = 35;
			this.label13.Text = "連番桁数";
			// 
			// txtFormat
			// 
			this.txtFormat.DataValue = 5D;
			this.txtFormat.DataValueString = "5";
			this.txtFormat.DefaultValue = 1D;
			this.txtFormat.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtFormat.Location = new System.Drawing.Point(258, 23);
			this.txtFormat.MaxLength = 1;
			this.txtFormat.MaxValue = 6D;
			this.txtFormat.MinValue = 1D;
			this.txtFormat.Name = "txtFormat";
			this.txtFormat.NumberFormat = "##0";
			this.txtFormat.Size = new System.Drawing.Size(59, 19);
			this.txtFormat.TabIndex = 4;
			this.txtFormat.Text = "5";
			this.txtFormat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFormat.TextChanged += new System.EventHandler(this.txtFormat_TextChanged);
			// 
			// txtData1
			// 
			this.txtData1.DataValue = 123456789012D;
			this.txtData1.DataValueString = "123456789012";
			this.txtData1.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtData1.IsEmptyPermit = true;
			this.txtData1.IsValueVerify = false;
			this.txtData1.Location = new System.Drawing.Point(13, 23);
			this.txtData1.MaxLength = 12;
			this.txtData1.MaxValue = 999999999999D;
			this.txtData1.Name = "txtData1";
			this.txtData1.NumberFormat = "0";
			this.txtData1.Size = new System.Drawing.Size(86, 19);
			this.txtData1.TabIndex = 0;
			this.txtData1.Text = "123456789012";
			this.txtData1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtEndNum
			// 
			this.txtEndNum.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.txtEndNum.DataValue = 0D;
			this.txtEndNum.DataValueString = "0";
			this.txtEndNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtEndNum.Location = new System.Drawing.Point(193, 23);
			this.txtEndNum.MaxLength = 6;
			this.txtEndNum.MaxValue = 999999D;
			this.txtEndNum.Name = "txtEndNum";
			this.txtEndNum.NumberFormat = "00000";
			this.txtEndNum.ReadOnly = true;
			this.txtEndNum.Size = new System.Drawing.Size(59, 19);
			this.txtEndNum.TabIndex = 3;
			this.txtEndNum.TabStop = false;
			this.txtEndNum.Text = "00000";
			this.txtEndNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtSumNum
			// 
			this.txtSumNum.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.txtSumNum.DataValue = 1D;
			this.txtSumNum.DataValueString = "1";
			this.txtSumNum.DefaultValue = 1D;
			this.txtSumNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtSumNum.Location = new System.Drawing.Point(205, 27);
			this.txtSumNum.MaxLength = 6;
			this.txtSumNum.MaxValue = 999999D;
			this.txtSumNum.MinValue = 1D;
			this.txtSumNum.Name = "txtSumNum";
			this.txtSumNum.NumberFormat = "##0";
			this.txtSumNum.ReadOnly = true;
			this.txtSumNum.Size = new System.Drawing.Size(59, 19);
			this.txtSumNum.TabIndex = 7;
			this.txtSumNum.TabStop = false;
			this.txtSumNum.Text = "1";
			this.txtSumNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// txtCopyNum
			// 
			this.txtCopyNum.DataValue = 1D;
			this.txtCopyNum.DataValueString = "1";
			this.txtCopyNum.DefaultValue = 1D;
			this.txtCopyNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtCopyNum.Location = new System.Drawing.Point(140, 27);
			this.txtCopyNum.MaxLength = 2;
			this.txtCopyNum.MaxValue = 99D;
			this.txtCopyNum.MinValue = 1D;
			this.txtCopyNum.Name = "txtCopyNum";
			this.txtCopyNum.NumberFormat = "##0";
			this.txtCopyNum.Size = new System.Drawing.Size(59, 19);
			this.txtCopyNum.TabIndex = 5;
			this.txtCopyNum.Text = "1";
			this.txtCopyNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCopyNum.TextChanged += new System.EventHandler(this.txt_TextChanged);
			// 
			// txtAddNum
			// 
			this.txtAddNum.DataValue = 1D;
			this.txtAddNum.DataValueString = "1";
			this.txtAddNum.DefaultValue = 1D;
			this.txtAddNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtAddNum.Location = new System.Drawing.Point(75, 27);
			this.txtAddNum.MaxLength = 4;
			this.txtAddNum.MaxValue = 9999D;
			this.txtAddNum.MinValue = 1D;
			this.txtAddNum.Name = "txtAddNum";
			this.txtAddNum.NumberFormat = "##0";
			this.txtAddNum.Size = new System.Drawing.Size(59, 19);
			this.txtAddNum.TabIndex = 3;
			this.txtAddNum.Text = "1";
			this.txtAddNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAddNum.TextChanged += new System.EventHandler(this.txt_TextChanged);
			// 
			// txtIncNum
			// 
			this.txtIncNum.DataValue = 1D;
			this.txtIncNum.DataValueString = "1";
			this.txtIncNum.DefaultValue = 1D;
			this.txtIncNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtIncNum.Location = new System.Drawing.Point(10, 27);
			this.txtIncNum.MaxLength = 6;
			this.txtIncNum.MaxValue = 999999D;
			this.txtIncNum.Name = "txtIncNum";
			this.txtIncNum.NumberFormat = "##0";
			this.txtIncNum.Size = new System.Drawing.Size(59, 19);
			this.txtIncNum.TabIndex = 1;
			this.txtIncNum.Text = "1";
			this.txtIncNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIncNum.TextChanged += new System.EventHandler(this.txt_TextChanged);
			// 
			// txtStartNum
			// 
			this.txtStartNum.DataValue = 0D;
			this.txtStartNum.DataValueString = "0";
			this.txtStartNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtStartNum.Location = new System.Drawing.Point(105, 23);
			this.txtStartNum.MaxLength = 6;
			this.txtStartNum.MaxValue = 999999D;
			this.txtStartNum.Name = "txtStartNum";
			this.txtStartNum.NumberFormat = "00000";
			this.txtStartNum.Size = new System.Drawing.Size(59, 19);
			this.txtStartNum.TabIndex = 1;
			this.txtStartNum.Text = "00000";
			this.txtStartNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtStartNum.TextChanged += new System.EventHandler(this.txt_TextChanged);
			// 
			// RAutoInputITF14
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label13);
			this.Controls.Add(this.txtFormat);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtData1);
			this.Controls.Add(this.txtEndNum);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.txtStartNum);
			this.Name = "RAutoInputITF14";
			this.Size = new System.Drawing.Size(712, 59);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private CustomComponent.RNumTextBox txtEndNum;
		private System.Windows.Forms.GroupBox groupBox4;
		private CustomComponent.RNumTextBox txtSumNum;
		private System.Windows.Forms.Label label12;
		private CustomComponent.RNumTextBox txtCopyNum;
		private System.Windows.Forms.Label label11;
		private CustomComponent.RNumTextBox txtAddNum;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private CustomComponent.RNumTextBox txtIncNum;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label4;
		private CustomComponent.RNumTextBox txtStartNum;
		private CustomComponent.RNumTextBox txtData1;
		private System.Windows.Forms.Label label1;
		private CustomComponent.RNumTextBox txtFormat;
		private System.Windows.Forms.Label label13;
	}
}
