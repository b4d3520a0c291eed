namespace DalraNor.PrineRio.AutoInput {
	partial class RAutoInputITF {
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
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.txtSumNum = new CustomComponent.RNumTextBox();
			this.txtCopyNum = new CustomComponent.RNumTextBox();
			this.label11 = new System.Windows.Forms.Label();
			this.txtAddNum = new CustomComponent.RNumTextBox();
			this.label10 = new System.Windows.Forms.Label();
			this.txtIncNum = new CustomComponent.RNumTextBox();
			this.txtHeadStr = new CustomComponent.RTextBox();
			this.txtStartNum = new CustomComponent.RNumTextBox();
			this.txtFormat = new CustomComponent.RNumTextBox();
			this.txtEndNum = new CustomComponent.RNumTextBox();
			this.groupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(265, 9);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(53, 12);
			this.label13.TabIndex = 7;
			this.label13.Text = "連番桁数";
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
			this.label4.TabIndex = 2;
			this.label4.Text = "開始番号";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 9);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(93, 12);
			this.label3.TabIndex = 0;
			this.label3.Text = "先頭に付ける文字";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(200, 9);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(53, 12);
			this.label6.TabIndex = 5;
			this.label6.Text = "終了番号";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(179, 27);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(17, 12);
			this.label8.TabIndex = 4;
			this.label8.Text = "～";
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
			this.groupBox4.TabIndex = 9;
			this.groupBox4.TabStop = false;
			// 
			// txtSumNum
			// 
			this.txtSumNum.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.txtSumNum.DataValue = 1D;
			this.txtSumNum.DataValueString = "1";
			this.txtSumNum.DefaultValue = 1D;
			this.txtSumNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtSumNum.Location = new System.Drawing.Point(203, 28);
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
			this.txtCopyNum.Location = new System.Drawing.Point(138, 28);
			this.txtCopyNum.MaxLength = 2;
			this.txtCopyNum.MaxValue = 99D;
			this.txtCopyNum.MinValue = 1D;
			this.txtCopyNum.Name = "txtCopyNum";
			this.txtCopyNum.NumberFormat = "##0";
			this.txtCopyNum.Size = new System.Drawing.Size(59, 19);
			this.txtCopyNum.TabIndex = 5;
			this.txtCopyNum.Text = "1";
			this.txtCopyNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtCopyNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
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
			// txtAddNum
			// 
			this.txtAddNum.DataValue = 1D;
			this.txtAddNum.DataValueString = "1";
			this.txtAddNum.DefaultValue = 1D;
			this.txtAddNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtAddNum.Location = new System.Drawing.Point(73, 28);
			this.txtAddNum.MaxLength = 4;
			this.txtAddNum.MaxValue = 9999D;
			this.txtAddNum.MinValue = 1D;
			this.txtAddNum.Name = "txtAddNum";
			this.txtAddNum.NumberFormat = "##0";
			this.txtAddNum.Size = new System.Drawing.Size(59, 19);
			this.txtAddNum.TabIndex = 3;
			this.txtAddNum.Text = "1";
			this.txtAddNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtAddNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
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
			// txtIncNum
			// 
			this.txtIncNum.DataValue = 1D;
			this.txtIncNum.DataValueString = "1";
			this.txtIncNum.DefaultValue = 1D;
			this.txtIncNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtIncNum.Location = new System.Drawing.Point(8, 28);
			this.txtIncNum.MaxLength = 6;
			this.txtIncNum.MaxValue = 999999D;
			this.txtIncNum.Name = "txtIncNum";
			this.txtIncNum.NumberFormat = "##0";
			this.txtIncNum.Size = new System.Drawing.Size(59, 19);
			this.txtIncNum.TabIndex = 1;
			this.txtIncNum.Text = "1";
			this.txtIncNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtIncNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
			// 
			// txtHeadStr
			// 
			this.txtHeadStr.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.txtHeadStr.IsNumber = true;
			this.txtHeadStr.Location = new System.Drawing.Point(8, 24);
			this.txtHeadStr.Name = "txtHeadStr";
			this.txtHeadStr.Size = new System.Drawing.Size(100, 19);
			this.txtHeadStr.TabIndex = 1;
			// 
			// txtStartNum
			// 
			this.txtStartNum.DataValue = 0D;
			this.txtStartNum.DataValueString = "0";
			this.txtStartNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtStartNum.Location = new System.Drawing.Point(114, 24);
			this.txtStartNum.MaxLength = 6;
			this.txtStartNum.MaxValue = 999999D;
			this.txtStartNum.Name = "txtStartNum";
			this.txtStartNum.NumberFormat = "##0";
			this.txtStartNum.Size = new System.Drawing.Size(59, 19);
			this.txtStartNum.TabIndex = 3;
			this.txtStartNum.Text = "0";
			this.txtStartNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtStartNum.TextChanged += new System.EventHandler(this.txtNum_TextChanged);
			// 
			// txtFormat
			// 
			this.txtFormat.DataValue = 1D;
			this.txtFormat.DataValueString = "1";
			this.txtFormat.DefaultValue = 1D;
			this.txtFormat.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtFormat.Location = new System.Drawing.Point(267, 24);
			this.txtFormat.MaxLength = 1;
			this.txtFormat.MaxValue = 6D;
			this.txtFormat.MinValue = 1D;
			this.txtFormat.Name = "txtFormat";
			this.txtFormat.NumberFormat = "##0";
			this.txtFormat.Size = new System.Drawing.Size(59, 19);
			this.txtFormat.TabIndex = 8;
			this.txtFormat.Text = "1";
			this.txtFormat.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtFormat.TextChanged += new System.EventHandler(this.txtFormat_TextChanged);
			// 
			// txtEndNum
			// 
			this.txtEndNum.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.txtEndNum.DataValue = 0D;
			this.txtEndNum.DataValueString = "0";
			this.txtEndNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.txtEndNum.Location = new System.Drawing.Point(202, 24);
			this.txtEndNum.MaxLength = 6;
			this.txtEndNum.MaxValue = 999999D;
			this.txtEndNum.Name = "txtEndNum";
			this.txtEndNum.NumberFormat = "##0";
			this.txtEndNum.ReadOnly = true;
			this.txtEndNum.Size = new System.Drawing.Size(59, 19);
			this.txtEndNum.TabIndex = 6;
			this.txtEndNum.TabStop = false;
			this.txtEndNum.Text = "0";
			this.txtEndNum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// RAutoInputITF
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.txtHeadStr);
			this.Controls.Add(this.txtStartNum);
			this.Controls.Add(this.txtFormat);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.txtEndNum);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.groupBox4);
			this.Name = "RAutoInputITF";
			this.Size = new System.Drawing.Size(615, 63);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private CustomComponent.RNumTextBox txtAddNum;
		private CustomComponent.RNumTextBox txtStartNum;
		private CustomComponent.RNumTextBox txtFormat;
		private CustomComponent.RNumTextBox txtIncNum;
		private System.Windows.Forms.Label label13;
		private CustomComponent.RNumTextBox txtEndNum;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private CustomComponent.RNumTextBox txtCopyNum;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label8;
		private CustomComponent.RNumTextBox txtSumNum;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label10;
		private CustomComponent.RTextBox txtHeadStr;
	}
}
