namespace DalraNor.PrineRio.AutoInput
{
    partial class RAutoInputGS1DataBar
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

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtSumNum = new CustomComponent.RNumTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtCopyNum = new CustomComponent.RNumTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtAddNum = new CustomComponent.RNumTextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtIncNum = new CustomComponent.RNumTextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtFormat = new CustomComponent.RNumTextBox();
            this.txtData1 = new CustomComponent.RNumTextBox();
            this.btnInsertDollar = new CustomComponent.RGradientButton();
            this.btnInsertSep = new CustomComponent.RGradientButton();
            this.btnInsertFnc1 = new CustomComponent.RGradientButton();
            this.btnClear2 = new CustomComponent.RGradientButton();
            this.txtData2 = new CustomComponent.RTextBox();
            this.txtEndNum = new CustomComponent.RNumTextBox();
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
            this.groupBox4.Location = new System.Drawing.Point(378, -3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(273, 51);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            // 
            // txtSumNum
            // 
            this.txtSumNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtSumNum.DataValue = 1D;
            this.txtSumNum.DataValueString = "1";
            this.txtSumNum.DefaultValue = 1D;
            this.txtSumNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtSumNum.Location = new System.Drawing.Point(205, 29);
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
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(203, 14);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(53, 12);
            this.label12.TabIndex = 6;
            this.label12.Text = "合計枚数";
            // 
            // txtCopyNum
            // 
            this.txtCopyNum.DataValue = 1D;
            this.txtCopyNum.DataValueString = "1";
            this.txtCopyNum.DefaultValue = 1D;
            this.txtCopyNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtCopyNum.Location = new System.Drawing.Point(140, 29);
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
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(136, 14);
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
            this.txtAddNum.Location = new System.Drawing.Point(75, 29);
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
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(73, 14);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 12);
            this.label10.TabIndex = 2;
            this.label10.Text = "追加数";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 14);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "増加値";
            // 
            // txtIncNum
            // 
            this.txtIncNum.DataValue = 1D;
            this.txtIncNum.DataValueString = "1";
            this.txtIncNum.DefaultValue = 1D;
            this.txtIncNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtIncNum.Location = new System.Drawing.Point(10, 29);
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
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(225, 29);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "～";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(246, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "終了番号";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(160, 11);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "開始番号";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(69, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(76, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "PI/国/メーカー";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(37, 29);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "(01)";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 54);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 12);
            this.label14.TabIndex = 13;
            this.label14.Text = "Composite";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(311, 10);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(53, 12);
            this.label13.TabIndex = 20;
            this.label13.Text = "連番桁数";
            // 
            // txtFormat
            // 
            this.txtFormat.DataValue = 5D;
            this.txtFormat.DataValueString = "5";
            this.txtFormat.DefaultValue = 1D;
            this.txtFormat.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtFormat.Location = new System.Drawing.Point(313, 25);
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
            this.txtData1.Location = new System.Drawing.Point(68, 26);
            this.txtData1.MaxLength = 12;
            this.txtData1.MaxValue = 999999999999D;
            this.txtData1.Name = "txtData1";
            this.txtData1.NumberFormat = "0";
            this.txtData1.Size = new System.Drawing.Size(86, 19);
            this.txtData1.TabIndex = 0;
            this.txtData1.Text = "123456789012";
            this.txtData1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtData1.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // btnInsertDollar
            // 
            this.btnInsertDollar.AutoSize = true;
            this.btnInsertDollar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInsertDollar.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnInsertDollar.Location = new System.Drawing.Point(319, 76);
            this.btnInsertDollar.Name = "btnInsertDollar";
            this.btnInsertDollar.Size = new System.Drawing.Size(143, 23);
            this.btnInsertDollar.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnInsertDollar.TabIndex = 18;
            this.btnInsertDollar.Text = "可視文字の改行[ $ ]挿入";
            this.btnInsertDollar.UseVisualStyleBackColor = true;
            this.btnInsertDollar.Click += new System.EventHandler(this.btnInsertDollar_Click);
            // 
            // btnInsertSep
            // 
            this.btnInsertSep.AutoSize = true;
            this.btnInsertSep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInsertSep.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnInsertSep.Location = new System.Drawing.Point(167, 76);
            this.btnInsertSep.Name = "btnInsertSep";
            this.btnInsertSep.Size = new System.Drawing.Size(146, 23);
            this.btnInsertSep.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnInsertSep.TabIndex = 17;
            this.btnInsertSep.Text = "シンボルセパレータ[ ^ ]挿入";
            this.btnInsertSep.UseVisualStyleBackColor = true;
            this.btnInsertSep.Click += new System.EventHandler(this.btnInsertSep_Click);
            // 
            // btnInsertFnc1
            // 
            this.btnInsertFnc1.AutoSize = true;
            this.btnInsertFnc1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInsertFnc1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnInsertFnc1.Location = new System.Drawing.Point(71, 76);
            this.btnInsertFnc1.Name = "btnInsertFnc1";
            this.btnInsertFnc1.Size = new System.Drawing.Size(90, 23);
            this.btnInsertFnc1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnInsertFnc1.TabIndex = 16;
            this.btnInsertFnc1.Text = "FNC1[ # ]挿入";
            this.btnInsertFnc1.UseVisualStyleBackColor = true;
            this.btnInsertFnc1.Click += new System.EventHandler(this.btnInsertFnc1_Click);
            // 
            // btnClear2
            // 
            this.btnClear2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear2.AutoSize = true;
            this.btnClear2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnClear2.Location = new System.Drawing.Point(658, 49);
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.Size = new System.Drawing.Size(39, 23);
            this.btnClear2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnClear2.TabIndex = 15;
            this.btnClear2.Text = "クリア";
            this.btnClear2.UseVisualStyleBackColor = true;
            this.btnClear2.Click += new System.EventHandler(this.btnClear2_Click);
            // 
            // txtData2
            // 
            this.txtData2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData2.Location = new System.Drawing.Point(68, 51);
            this.txtData2.MaxLength = 1000;
            this.txtData2.Name = "txtData2";
            this.txtData2.Size = new System.Drawing.Size(584, 19);
            this.txtData2.TabIndex = 14;
            // 
            // txtEndNum
            // 
            this.txtEndNum.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtEndNum.DataValue = 0D;
            this.txtEndNum.DataValueString = "0";
            this.txtEndNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtEndNum.Location = new System.Drawing.Point(248, 25);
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
            // txtStartNum
            // 
            this.txtStartNum.DataValue = 0D;
            this.txtStartNum.DataValueString = "0";
            this.txtStartNum.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtStartNum.Location = new System.Drawing.Point(160, 26);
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
            // RAutoInputGS1DataBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtFormat);
            this.Controls.Add(this.txtData1);
            this.Controls.Add(this.btnInsertDollar);
            this.Controls.Add(this.btnInsertSep);
            this.Controls.Add(this.btnInsertFnc1);
            this.Controls.Add(this.btnClear2);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtData2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtEndNum);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtStartNum);
            this.Name = "RAutoInputGS1DataBar";
            this.Size = new System.Drawing.Size(712, 109);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomComponent.RNumTextBox txtSumNum;
        private CustomComponent.RNumTextBox txtEndNum;
        private System.Windows.Forms.GroupBox groupBox4;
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
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label5;
        private CustomComponent.RGradientButton btnInsertDollar;
        private CustomComponent.RGradientButton btnInsertSep;
        private CustomComponent.RGradientButton btnInsertFnc1;
        private CustomComponent.RGradientButton btnClear2;
        private System.Windows.Forms.Label label14;
        private CustomComponent.RTextBox txtData2;
        private CustomComponent.RNumTextBox txtData1;
        private System.Windows.Forms.Label label13;
        private CustomComponent.RNumTextBox txtFormat;
    }
}
