namespace DalraNor.PrineRio.AutoInput
{
    partial class RAutoInputExpanded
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
            this.autoNum = new DalraNor.PrineRio.AutoInput.RAutoInputNum();
            this.label14 = new System.Windows.Forms.Label();
            this.txtData2 = new CustomComponent.RTextBox();
            this.btnClear2 = new CustomComponent.RGradientButton();
            this.btnInsertFnc1 = new CustomComponent.RGradientButton();
            this.btnInsertSep = new CustomComponent.RGradientButton();
            this.btnInsertDollar = new CustomComponent.RGradientButton();
            this.SuspendLayout();
            // 
            // autoNum
            // 
            this.autoNum.Dock = System.Windows.Forms.DockStyle.Top;
            this.autoNum.Location = new System.Drawing.Point(0, 0);
            this.autoNum.Name = "autoNum";
            this.autoNum.Size = new System.Drawing.Size(712, 78);
            this.autoNum.TabIndex = 0;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 84);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(59, 12);
            this.label14.TabIndex = 1;
            this.label14.Text = "Composite";
            // 
            // txtData2
            // 
            this.txtData2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData2.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData2.Location = new System.Drawing.Point(68, 81);
            this.txtData2.MaxLength = 1000;
            this.txtData2.Name = "txtData2";
            this.txtData2.Size = new System.Drawing.Size(584, 19);
            this.txtData2.TabIndex = 2;
            // 
            // btnClear2
            // 
            this.btnClear2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear2.AutoSize = true;
            this.btnClear2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnClear2.Location = new System.Drawing.Point(658, 79);
            this.btnClear2.Name = "btnClear2";
            this.btnClear2.Size = new System.Drawing.Size(39, 23);
            this.btnClear2.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnClear2.TabIndex = 3;
            this.btnClear2.Text = "クリア";
            this.btnClear2.UseVisualStyleBackColor = true;
            this.btnClear2.Click += new System.EventHandler(this.btnClear2_Click);
            // 
            // btnInsertFnc1
            // 
            this.btnInsertFnc1.AutoSize = true;
            this.btnInsertFnc1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInsertFnc1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnInsertFnc1.Location = new System.Drawing.Point(71, 106);
            this.btnInsertFnc1.Name = "btnInsertFnc1";
            this.btnInsertFnc1.Size = new System.Drawing.Size(90, 23);
            this.btnInsertFnc1.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnInsertFnc1.TabIndex = 4;
            this.btnInsertFnc1.Text = "FNC1[ # ]挿入";
            this.btnInsertFnc1.UseVisualStyleBackColor = true;
            this.btnInsertFnc1.Click += new System.EventHandler(this.btnInsertFnc1_Click);
            // 
            // btnInsertSep
            // 
            this.btnInsertSep.AutoSize = true;
            this.btnInsertSep.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInsertSep.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnInsertSep.Location = new System.Drawing.Point(167, 106);
            this.btnInsertSep.Name = "btnInsertSep";
            this.btnInsertSep.Size = new System.Drawing.Size(146, 23);
            this.btnInsertSep.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnInsertSep.TabIndex = 5;
            this.btnInsertSep.Text = "シンボルセパレータ[ ^ ]挿入";
            this.btnInsertSep.UseVisualStyleBackColor = true;
            this.btnInsertSep.Click += new System.EventHandler(this.btnInsertSep_Click);
            // 
            // btnInsertDollar
            // 
            this.btnInsertDollar.AutoSize = true;
            this.btnInsertDollar.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnInsertDollar.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnInsertDollar.Location = new System.Drawing.Point(319, 106);
            this.btnInsertDollar.Name = "btnInsertDollar";
            this.btnInsertDollar.Size = new System.Drawing.Size(143, 23);
            this.btnInsertDollar.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnInsertDollar.TabIndex = 6;
            this.btnInsertDollar.Text = "可視文字の改行[ $ ]挿入";
            this.btnInsertDollar.UseVisualStyleBackColor = true;
            this.btnInsertDollar.Click += new System.EventHandler(this.btnInsertDollar_Click);
            // 
            // RAutoInputExpanded
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnInsertDollar);
            this.Controls.Add(this.btnInsertSep);
            this.Controls.Add(this.btnInsertFnc1);
            this.Controls.Add(this.btnClear2);
            this.Controls.Add(this.txtData2);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.autoNum);
            this.Name = "RAutoInputExpanded";
            this.Size = new System.Drawing.Size(712, 132);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DalraNor.PrineRio.AutoInput.RAutoInputNum autoNum;
        private System.Windows.Forms.Label label14;
        private CustomComponent.RTextBox txtData2;
        private CustomComponent.RGradientButton btnClear2;
        private CustomComponent.RGradientButton btnInsertFnc1;
        private CustomComponent.RGradientButton btnInsertSep;
        private CustomComponent.RGradientButton btnInsertDollar;
    }
}
