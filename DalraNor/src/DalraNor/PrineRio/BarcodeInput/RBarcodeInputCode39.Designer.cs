namespace DalraNor.PrineRio.BarcodeInput
{
    partial class RBarcodeInputCode39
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
            this.label1 = new System.Windows.Forms.Label();
            this.txtData = new CustomComponent.RTextBox();
            this.btnClear = new CustomComponent.RGradientButton();
            this.lblCheckDigit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(260, 12);
            this.label1.TabIndex = 19;
            this.label1.Text = "スタートストップコードを除いたデータを入力してください。";
            // 
            // txtData
            // 
            this.txtData.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtData.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.txtData.Location = new System.Drawing.Point(13, 5);
            this.txtData.MaxLength = 200;
            this.txtData.Name = "txtData";
            this.txtData.Size = new System.Drawing.Size(380, 19);
            this.txtData.TabIndex = 18;
            this.txtData.TextChanged += new System.EventHandler(this.txtData_TextChanged);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClear.AutoSize = true;
            this.btnClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnClear.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnClear.Location = new System.Drawing.Point(416, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(39, 23);
            this.btnClear.StartColor = System.Drawing.Color.FromArgb(255, 192, 255);
            this.btnClear.TabIndex = 17;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblCheckDigit
            // 
            this.lblCheckDigit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCheckDigit.AutoSize = true;
            this.lblCheckDigit.Location = new System.Drawing.Point(399, 8);
            this.lblCheckDigit.Name = "lblCheckDigit";
            this.lblCheckDigit.Size = new System.Drawing.Size(11, 12);
            this.lblCheckDigit.TabIndex = 20;
            this.lblCheckDigit.Text = "9";
            // 
            // RBarcodeInputCode39
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCheckDigit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtData);
            this.Controls.Add(this.btnClear);
            this.Name = "RBarcodeInputCode39";
            this.Size = new System.Drawing.Size(458, 51);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private CustomComponent.RTextBox txtData;
        private CustomComponent.RGradientButton btnClear;
        private System.Windows.Forms.Label lblCheckDigit;
    }
}
