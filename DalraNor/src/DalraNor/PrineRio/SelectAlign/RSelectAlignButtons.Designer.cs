namespace DalraNor.PrineRio.SelectAlign
{
    partial class RSelectAlignButtons
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        private void InitializeComponent() {
            this.grpAlign = new System.Windows.Forms.GroupBox();
            this.btnAlignRightBottom = new CustomComponent.RGradientButton();
            this.btnAlignRightMiddle = new CustomComponent.RGradientButton();
            this.btnAlignCenterBottom = new CustomComponent.RGradientButton();
            this.btnAlignCenterMiddle = new CustomComponent.RGradientButton();
            this.btnAlignLeftBottom = new CustomComponent.RGradientButton();
            this.btnAlignLeftMiddle = new CustomComponent.RGradientButton();
            this.btnAlignRightTop = new CustomComponent.RGradientButton();
            this.btnAlignCenterTop = new CustomComponent.RGradientButton();
            this.btnAlignLeftTop = new CustomComponent.RGradientButton();
            this.grpAlign.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpAlign
            // 
            this.grpAlign.Controls.Add(this.btnAlignRightBottom);
            this.grpAlign.Controls.Add(this.btnAlignRightMiddle);
            this.grpAlign.Controls.Add(this.btnAlignCenterBottom);
            this.grpAlign.Controls.Add(this.btnAlignCenterMiddle);
            this.grpAlign.Controls.Add(this.btnAlignLeftBottom);
            this.grpAlign.Controls.Add(this.btnAlignLeftMiddle);
            this.grpAlign.Controls.Add(this.btnAlignRightTop);
            this.grpAlign.Controls.Add(this.btnAlignCenterTop);
            this.grpAlign.Controls.Add(this.btnAlignLeftTop);
            this.grpAlign.Location = new System.Drawing.Point(3, 3);
            this.grpAlign.Name = "grpAlign";
            this.grpAlign.Size = new System.Drawing.Size(133, 99);
            this.grpAlign.TabIndex = 4;
            this.grpAlign.TabStop = false;
            this.grpAlign.Text = "文字配置";
            // 
            // btnAlignRightBottom
            // 
            this.btnAlignRightBottom.BGStretch = false;
            this.btnAlignRightBottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignRightBottom.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnAlignRightBottom.EndColor = System.Drawing.Color.White;
            this.btnAlignRightBottom.EndDisabledColor = System.Drawing.Color.White;
            this.btnAlignRightBottom.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnAlignRightBottom.Location = new System.Drawing.Point(88, 70);
            this.btnAlignRightBottom.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
            this.btnAlignRightBottom.Name = "btnAlignRightBottom";
            this.btnAlignRightBottom.Size = new System.Drawing.Size(40, 25);
            this.btnAlignRightBottom.StartColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignRightBottom.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignRightBottom.TabIndex = 8;
            this.btnAlignRightBottom.Text = "右下";
            this.btnAlignRightBottom.UseVisualStyleBackColor = true;
            this.btnAlignRightBottom.Click += new System.EventHandler(this.btnAlign_Click);
            // 
            // btnAlignRightMiddle
            // 
            this.btnAlignRightMiddle.BGStretch = false;
            this.btnAlignRightMiddle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignRightMiddle.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnAlignRightMiddle.EndColor = System.Drawing.Color.White;
            this.btnAlignRightMiddle.EndDisabledColor = System.Drawing.Color.White;
            this.btnAlignRightMiddle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnAlignRightMiddle.Location = new System.Drawing.Point(88, 44);
            this.btnAlignRightMiddle.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
            this.btnAlignRightMiddle.Name = "btnAlignRightMiddle";
            this.btnAlignRightMiddle.Size = new System.Drawing.Size(40, 25);
            this.btnAlignRightMiddle.StartColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignRightMiddle.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignRightMiddle.TabIndex = 5;
            this.btnAlignRightMiddle.Text = "右中";
            this.btnAlignRightMiddle.UseVisualStyleBackColor = true;
            this.btnAlignRightMiddle.Click += new System.EventHandler(this.btnAlign_Click);
            // 
            // btnAlignCenterBottom
            // 
            this.btnAlignCenterBottom.BGStretch = false;
            this.btnAlignCenterBottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignCenterBottom.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnAlignCenterBottom.EndColor = System.Drawing.Color.White;
            this.btnAlignCenterBottom.EndDisabledColor = System.Drawing.Color.White;
            this.btnAlignCenterBottom.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnAlignCenterBottom.Location = new System.Drawing.Point(47, 70);
            this.btnAlignCenterBottom.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
            this.btnAlignCenterBottom.Name = "btnAlignCenterBottom";
            this.btnAlignCenterBottom.Size = new System.Drawing.Size(40, 25);
            this.btnAlignCenterBottom.StartColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignCenterBottom.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignCenterBottom.TabIndex = 7;
            this.btnAlignCenterBottom.Text = "中下";
            this.btnAlignCenterBottom.UseVisualStyleBackColor = true;
            this.btnAlignCenterBottom.Click += new System.EventHandler(this.btnAlign_Click);
            // 
            // btnAlignCenterMiddle
            // 
            this.btnAlignCenterMiddle.BGStretch = false;
            this.btnAlignCenterMiddle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignCenterMiddle.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnAlignCenterMiddle.EndColor = System.Drawing.Color.White;
            this.btnAlignCenterMiddle.EndDisabledColor = System.Drawing.Color.White;
            this.btnAlignCenterMiddle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnAlignCenterMiddle.Location = new System.Drawing.Point(47, 44);
            this.btnAlignCenterMiddle.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
            this.btnAlignCenterMiddle.Name = "btnAlignCenterMiddle";
            this.btnAlignCenterMiddle.Size = new System.Drawing.Size(40, 25);
            this.btnAlignCenterMiddle.StartColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignCenterMiddle.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignCenterMiddle.TabIndex = 4;
            this.btnAlignCenterMiddle.Text = "中央";
            this.btnAlignCenterMiddle.UseVisualStyleBackColor = true;
            this.btnAlignCenterMiddle.Click += new System.EventHandler(this.btnAlign_Click);
            // 
            // btnAlignLeftBottom
            // 
            this.btnAlignLeftBottom.BGStretch = false;
            this.btnAlignLeftBottom.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignLeftBottom.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnAlignLeftBottom.EndColor = System.Drawing.Color.White;
            this.btnAlignLeftBottom.EndDisabledColor = System.Drawing.Color.White;
            this.btnAlignLeftBottom.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnAlignLeftBottom.Location = new System.Drawing.Point(6, 70);
            this.btnAlignLeftBottom.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
            this.btnAlignLeftBottom.Name = "btnAlignLeftBottom";
            this.btnAlignLeftBottom.Size = new System.Drawing.Size(40, 25);
            this.btnAlignLeftBottom.StartColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignLeftBottom.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignLeftBottom.TabIndex = 6;
            this.btnAlignLeftBottom.Text = "左下";
            this.btnAlignLeftBottom.UseVisualStyleBackColor = true;
            this.btnAlignLeftBottom.Click += new System.EventHandler(this.btnAlign_Click);
            // 
            // btnAlignLeftMiddle
            // 
            this.btnAlignLeftMiddle.BGStretch = false;
            this.btnAlignLeftMiddle.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignLeftMiddle.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnAlignLeftMiddle.EndColor = System.Drawing.Color.White;
            this.btnAlignLeftMiddle.EndDisabledColor = System.Drawing.Color.White;
            this.btnAlignLeftMiddle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnAlignLeftMiddle.Location = new System.Drawing.Point(6, 44);
            this.btnAlignLeftMiddle.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
            this.btnAlignLeftMiddle.Name = "btnAlignLeftMiddle";
            this.btnAlignLeftMiddle.Size = new System.Drawing.Size(40, 25);
            this.btnAlignLeftMiddle.StartColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignLeftMiddle.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignLeftMiddle.TabIndex = 3;
            this.btnAlignLeftMiddle.Text = "左中";
            this.btnAlignLeftMiddle.UseVisualStyleBackColor = true;
            this.btnAlignLeftMiddle.Click += new System.EventHandler(this.btnAlign_Click);
            // 
            // btnAlignRightTop
            // 
            this.btnAlignRightTop.BGStretch = false;
            this.btnAlignRightTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignRightTop.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnAlignRightTop.EndColor = System.Drawing.Color.White;
            this.btnAlignRightTop.EndDisabledColor = System.Drawing.Color.White;
            this.btnAlignRightTop.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnAlignRightTop.Location = new System.Drawing.Point(88, 18);
            this.btnAlignRightTop.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
            this.btnAlignRightTop.Name = "btnAlignRightTop";
            this.btnAlignRightTop.Size = new System.Drawing.Size(40, 25);
            this.btnAlignRightTop.StartColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignRightTop.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignRightTop.TabIndex = 2;
            this.btnAlignRightTop.Text = "右上";
            this.btnAlignRightTop.UseVisualStyleBackColor = true;
            this.btnAlignRightTop.Click += new System.EventHandler(this.btnAlign_Click);
            // 
            // btnAlignCenterTop
            // 
            this.btnAlignCenterTop.BGStretch = false;
            this.btnAlignCenterTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignCenterTop.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnAlignCenterTop.EndColor = System.Drawing.Color.White;
            this.btnAlignCenterTop.EndDisabledColor = System.Drawing.Color.White;
            this.btnAlignCenterTop.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnAlignCenterTop.Location = new System.Drawing.Point(47, 18);
            this.btnAlignCenterTop.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
            this.btnAlignCenterTop.Name = "btnAlignCenterTop";
            this.btnAlignCenterTop.Size = new System.Drawing.Size(40, 25);
            this.btnAlignCenterTop.StartColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignCenterTop.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignCenterTop.TabIndex = 1;
            this.btnAlignCenterTop.Text = "中上";
            this.btnAlignCenterTop.UseVisualStyleBackColor = true;
            this.btnAlignCenterTop.Click += new System.EventHandler(this.btnAlign_Click);
            // 
            // btnAlignLeftTop
            // 
            this.btnAlignLeftTop.BGStretch = false;
            this.btnAlignLeftTop.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAlignLeftTop.DisabledForeColor = System.Drawing.Color.Gray;
            this.btnAlignLeftTop.EndColor = System.Drawing.Color.White;
            this.btnAlignLeftTop.EndDisabledColor = System.Drawing.Color.White;
            this.btnAlignLeftTop.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.btnAlignLeftTop.Location = new System.Drawing.Point(6, 18);
            this.btnAlignLeftTop.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
            this.btnAlignLeftTop.Name = "btnAlignLeftTop";
            this.btnAlignLeftTop.Size = new System.Drawing.Size(40, 25);
            this.btnAlignLeftTop.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.btnAlignLeftTop.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.btnAlignLeftTop.TabIndex = 0;
            this.btnAlignLeftTop.Text = "左上";
            this.btnAlignLeftTop.UseVisualStyleBackColor = true;
            this.btnAlignLeftTop.Click += new System.EventHandler(this.btnAlign_Click);
            // 
            // RSelectAlignButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.grpAlign);
            this.Name = "RSelectAlignButtons";
            this.Size = new System.Drawing.Size(139, 105);
            this.grpAlign.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpAlign;
        private CustomComponent.RGradientButton btnAlignRightBottom;
        private CustomComponent.RGradientButton btnAlignRightMiddle;
        private CustomComponent.RGradientButton btnAlignCenterBottom;
        private CustomComponent.RGradientButton btnAlignCenterMiddle;
        private CustomComponent.RGradientButton btnAlignLeftBottom;
        private CustomComponent.RGradientButton btnAlignLeftMiddle;
        private CustomComponent.RGradientButton btnAlignRightTop;
        private CustomComponent.RGradientButton btnAlignCenterTop;
        private CustomComponent.RGradientButton btnAlignLeftTop;
    }
}
