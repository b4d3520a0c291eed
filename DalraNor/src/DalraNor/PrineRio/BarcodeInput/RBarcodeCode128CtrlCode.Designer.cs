namespace DalraNor.PrineRio.BarcodeInput
{
	partial class RBarcodeCode128CtrlCode
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.btnAShift = new CustomComponent.RGradientButton();
			this.btnAUs = new CustomComponent.RGradientButton();
			this.btnARs = new CustomComponent.RGradientButton();
			this.btnAGs = new CustomComponent.RGradientButton();
			this.btnAFs = new CustomComponent.RGradientButton();
			this.btnAEsc = new CustomComponent.RGradientButton();
			this.btnASub = new CustomComponent.RGradientButton();
			this.btnAEm = new CustomComponent.RGradientButton();
			this.btnACan = new CustomComponent.RGradientButton();
			this.btnAEtb = new CustomComponent.RGradientButton();
			this.btnASyn = new CustomComponent.RGradientButton();
			this.btnANak = new CustomComponent.RGradientButton();
			this.btnADc4 = new CustomComponent.RGradientButton();
			this.btnADc3 = new CustomComponent.RGradientButton();
			this.btnADc2 = new CustomComponent.RGradientButton();
			this.btnADc1 = new CustomComponent.RGradientButton();
			this.btnADle = new CustomComponent.RGradientButton();
			this.btnASi = new CustomComponent.RGradientButton();
			this.btnASo = new CustomComponent.RGradientButton();
			this.btnACr = new CustomComponent.RGradientButton();
			this.btnAFf = new CustomComponent.RGradientButton();
			this.btnAVt = new CustomComponent.RGradientButton();
			this.btnALf = new CustomComponent.RGradientButton();
			this.btnAHt = new CustomComponent.RGradientButton();
			this.btnABs = new CustomComponent.RGradientButton();
			this.btnABel = new CustomComponent.RGradientButton();
			this.btnAAck = new CustomComponent.RGradientButton();
			this.btnAEnq = new CustomComponent.RGradientButton();
			this.btnAEot = new CustomComponent.RGradientButton();
			this.btnAEtx = new CustomComponent.RGradientButton();
			this.btnAStx = new CustomComponent.RGradientButton();
			this.btnASoh = new CustomComponent.RGradientButton();
			this.btnANul = new CustomComponent.RGradientButton();
			this.btnAFnc4 = new CustomComponent.RGradientButton();
			this.btnAFnc3 = new CustomComponent.RGradientButton();
			this.btnAFnc2 = new CustomComponent.RGradientButton();
			this.btnAFnc1 = new CustomComponent.RGradientButton();
			this.btnACodeC = new CustomComponent.RGradientButton();
			this.btnACodeB = new CustomComponent.RGradientButton();
			this.btnACodeA = new CustomComponent.RGradientButton();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.btnBShift = new CustomComponent.RGradientButton();
			this.btnBDel = new CustomComponent.RGradientButton();
			this.btnBFnc4 = new CustomComponent.RGradientButton();
			this.btnBFnc3 = new CustomComponent.RGradientButton();
			this.btnBFnc2 = new CustomComponent.RGradientButton();
			this.btnBFnc1 = new CustomComponent.RGradientButton();
			this.btnBCodeC = new CustomComponent.RGradientButton();
			this.btnBCodeB = new CustomComponent.RGradientButton();
			this.btnBCodeA = new CustomComponent.RGradientButton();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.btnCFnc1 = new CustomComponent.RGradientButton();
			this.btnCCodeA = new CustomComponent.RGradientButton();
			this.btnCCodeC = new CustomComponent.RGradientButton();
			this.btnCCodeB = new CustomComponent.RGradientButton();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.btnMark3 = new CustomComponent.RGradientButton();
			this.btnMark2 = new CustomComponent.RGradientButton();
			this.btnMark1 = new CustomComponent.RGradientButton();
			this.btnClose = new CustomComponent.RGradientButton();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.tabPage4.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Location = new System.Drawing.Point(12, 12);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(282, 351);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.btnAShift);
			this.tabPage1.Controls.Add(this.btnAUs);
			this.tabPage1.Controls.Add(this.btnARs);
			this.tabPage1.Controls.Add(this.btnAGs);
			this.tabPage1.Controls.Add(this.btnAFs);
			this.tabPage1.Controls.Add(this.btnAEsc);
			this.tabPage1.Controls.Add(this.btnASub);
			this.tabPage1.Controls.Add(this.btnAEm);
			this.tabPage1.Controls.Add(this.btnACan);
			this.tabPage1.Controls.Add(this.btnAEtb);
			this.tabPage1.Controls.Add(this.btnASyn);
			this.tabPage1.Controls.Add(this.btnANak);
			this.tabPage1.Controls.Add(this.btnADc4);
			this.tabPage1.Controls.Add(this.btnADc3);
			this.tabPage1.Controls.Add(this.btnADc2);
			this.tabPage1.Controls.Add(this.btnADc1);
			this.tabPage1.Controls.Add(this.btnADle);
			this.tabPage1.Controls.Add(this.btnASi);
			this.tabPage1.Controls.Add(this.btnASo);
			this.tabPage1.Controls.Add(this.btnACr);
			this.tabPage1.Controls.Add(this.btnAFf);
			this.tabPage1.Controls.Add(this.btnAVt);
			this.tabPage1.Controls.Add(this.btnALf);
			this.tabPage1.Controls.Add(this.btnAHt);
			this.tabPage1.Controls.Add(this.btnABs);
			this.tabPage1.Controls.Add(this.btnABel);
			this.tabPage1.Controls.Add(this.btnAAck);
			this.tabPage1.Controls.Add(this.btnAEnq);
			this.tabPage1.Controls.Add(this.btnAEot);
			this.tabPage1.Controls.Add(this.btnAEtx);
			this.tabPage1.Controls.Add(this.btnAStx);
			this.tabPage1.Controls.Add(this.btnASoh);
			this.tabPage1.Controls.Add(this.btnANul);
			this.tabPage1.Controls.Add(this.btnAFnc4);
			this.tabPage1.Controls.Add(this.btnAFnc3);
			this.tabPage1.Controls.Add(this.btnAFnc2);
			this.tabPage1.Controls.Add(this.btnAFnc1);
			this.tabPage1.Controls.Add(this.btnACodeC);
			this.tabPage1.Controls.Add(this.btnACodeB);
			this.tabPage1.Controls.Add(this.btnACodeA);
			this.tabPage1.Location = new System.Drawing.Point(4, 21);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(274, 326);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "CODE A";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// btnAShift
			// 
			this.btnAShift.BGStretch = false;
			this.btnAShift.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAShift.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAShift.EndColor = System.Drawing.Color.White;
			this.btnAShift.EndDisabledColor = System.Drawing.Color.White;
			this.btnAShift.FocusColor = System.Drawing.Color.Red;
			this.btnAShift.FocusLineColor = System.Drawing.Color.Black;
			this.btnAShift.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAShift.Location = new System.Drawing.Point(6, 296);
			this.btnAShift.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAShift.Name = "btnAShift";
			this.btnAShift.Size = new System.Drawing.Size(61, 23);
			this.btnAShift.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAShift.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAShift.TabIndex = 39;
			this.btnAShift.Tag = "[SHIFT]";
			this.btnAShift.Text = "SHIFT";
			this.btnAShift.UseForcusColor = false;
			this.btnAShift.UseVisualStyleBackColor = true;
			this.btnAShift.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAUs
			// 
			this.btnAUs.BGStretch = false;
			this.btnAUs.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAUs.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAUs.EndColor = System.Drawing.Color.White;
			this.btnAUs.EndDisabledColor = System.Drawing.Color.White;
			this.btnAUs.FocusColor = System.Drawing.Color.Red;
			this.btnAUs.FocusLineColor = System.Drawing.Color.Black;
			this.btnAUs.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAUs.Location = new System.Drawing.Point(207, 267);
			this.btnAUs.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAUs.Name = "btnAUs";
			this.btnAUs.Size = new System.Drawing.Size(61, 23);
			this.btnAUs.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAUs.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAUs.TabIndex = 38;
			this.btnAUs.Tag = "[US]";
			this.btnAUs.Text = "US";
			this.btnAUs.UseForcusColor = false;
			this.btnAUs.UseVisualStyleBackColor = true;
			this.btnAUs.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnARs
			// 
			this.btnARs.BGStretch = false;
			this.btnARs.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnARs.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnARs.EndColor = System.Drawing.Color.White;
			this.btnARs.EndDisabledColor = System.Drawing.Color.White;
			this.btnARs.FocusColor = System.Drawing.Color.Red;
			this.btnARs.FocusLineColor = System.Drawing.Color.Black;
			this.btnARs.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnARs.Location = new System.Drawing.Point(140, 267);
			this.btnARs.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnARs.Name = "btnARs";
			this.btnARs.Size = new System.Drawing.Size(61, 23);
			this.btnARs.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnARs.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnARs.TabIndex = 37;
			this.btnARs.Tag = "[RS]";
			this.btnARs.Text = "RS";
			this.btnARs.UseForcusColor = false;
			this.btnARs.UseVisualStyleBackColor = true;
			this.btnARs.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAGs
			// 
			this.btnAGs.BGStretch = false;
			this.btnAGs.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAGs.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAGs.EndColor = System.Drawing.Color.White;
			this.btnAGs.EndDisabledColor = System.Drawing.Color.White;
			this.btnAGs.FocusColor = System.Drawing.Color.Red;
			this.btnAGs.FocusLineColor = System.Drawing.Color.Black;
			this.btnAGs.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAGs.Location = new System.Drawing.Point(73, 267);
			this.btnAGs.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAGs.Name = "btnAGs";
			this.btnAGs.Size = new System.Drawing.Size(61, 23);
			this.btnAGs.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAGs.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAGs.TabIndex = 36;
			this.btnAGs.Tag = "[GS]";
			this.btnAGs.Text = "GS";
			this.btnAGs.UseForcusColor = false;
			this.btnAGs.UseVisualStyleBackColor = true;
			this.btnAGs.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAFs
			// 
			this.btnAFs.BGStretch = false;
			this.btnAFs.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAFs.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAFs.EndColor = System.Drawing.Color.White;
			this.btnAFs.EndDisabledColor = System.Drawing.Color.White;
			this.btnAFs.FocusColor = System.Drawing.Color.Red;
			this.btnAFs.FocusLineColor = System.Drawing.Color.Black;
			this.btnAFs.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAFs.Location = new System.Drawing.Point(6, 267);
			this.btnAFs.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAFs.Name = "btnAFs";
			this.btnAFs.Size = new System.Drawing.Size(61, 23);
			this.btnAFs.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAFs.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAFs.TabIndex = 35;
			this.btnAFs.Tag = "[FS]";
			this.btnAFs.Text = "FS";
			this.btnAFs.UseForcusColor = false;
			this.btnAFs.UseVisualStyleBackColor = true;
			this.btnAFs.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAEsc
			// 
			this.btnAEsc.BGStretch = false;
			this.btnAEsc.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAEsc.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAEsc.EndColor = System.Drawing.Color.White;
			this.btnAEsc.EndDisabledColor = System.Drawing.Color.White;
			this.btnAEsc.FocusColor = System.Drawing.Color.Red;
			this.btnAEsc.FocusLineColor = System.Drawing.Color.Black;
			this.btnAEsc.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAEsc.Location = new System.Drawing.Point(207, 238);
			this.btnAEsc.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAEsc.Name = "btnAEsc";
			this.btnAEsc.Size = new System.Drawing.Size(61, 23);
			this.btnAEsc.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAEsc.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAEsc.TabIndex = 34;
			this.btnAEsc.Tag = "[ESC]";
			this.btnAEsc.Text = "ESC";
			this.btnAEsc.UseForcusColor = false;
			this.btnAEsc.UseVisualStyleBackColor = true;
			this.btnAEsc.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnASub
			// 
			this.btnASub.BGStretch = false;
			this.btnASub.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnASub.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnASub.EndColor = System.Drawing.Color.White;
			this.btnASub.EndDisabledColor = System.Drawing.Color.White;
			this.btnASub.FocusColor = System.Drawing.Color.Red;
			this.btnASub.FocusLineColor = System.Drawing.Color.Black;
			this.btnASub.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnASub.Location = new System.Drawing.Point(140, 238);
			this.btnASub.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnASub.Name = "btnASub";
			this.btnASub.Size = new System.Drawing.Size(61, 23);
			this.btnASub.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnASub.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnASub.TabIndex = 33;
			this.btnASub.Tag = "[SUB]";
			this.btnASub.Text = "SUB";
			this.btnASub.UseForcusColor = false;
			this.btnASub.UseVisualStyleBackColor = true;
			this.btnASub.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAEm
			// 
			this.btnAEm.BGStretch = false;
			this.btnAEm.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAEm.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAEm.EndColor = System.Drawing.Color.White;
			this.btnAEm.EndDisabledColor = System.Drawing.Color.White;
			this.btnAEm.FocusColor = System.Drawing.Color.Red;
			this.btnAEm.FocusLineColor = System.Drawing.Color.Black;
			this.btnAEm.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAEm.Location = new System.Drawing.Point(73, 238);
			this.btnAEm.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAEm.Name = "btnAEm";
			this.btnAEm.Size = new System.Drawing.Size(61, 23);
			this.btnAEm.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAEm.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAEm.TabIndex = 32;
			this.btnAEm.Tag = "[EM]";
			this.btnAEm.Text = "EM";
			this.btnAEm.UseForcusColor = false;
			this.btnAEm.UseVisualStyleBackColor = true;
			this.btnAEm.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnACan
			// 
			this.btnACan.BGStretch = false;
			this.btnACan.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnACan.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnACan.EndColor = System.Drawing.Color.White;
			this.btnACan.EndDisabledColor = System.Drawing.Color.White;
			this.btnACan.FocusColor = System.Drawing.Color.Red;
			this.btnACan.FocusLineColor = System.Drawing.Color.Black;
			this.btnACan.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnACan.Location = new System.Drawing.Point(6, 238);
			this.btnACan.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnACan.Name = "btnACan";
			this.btnACan.Size = new System.Drawing.Size(61, 23);
			this.btnACan.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnACan.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnACan.TabIndex = 31;
			this.btnACan.Tag = "[CAN]";
			this.btnACan.Text = "CAN";
			this.btnACan.UseForcusColor = false;
			this.btnACan.UseVisualStyleBackColor = true;
			this.btnACan.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAEtb
			// 
			this.btnAEtb.BGStretch = false;
			this.btnAEtb.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAEtb.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAEtb.EndColor = System.Drawing.Color.White;
			this.btnAEtb.EndDisabledColor = System.Drawing.Color.White;
			this.btnAEtb.FocusColor = System.Drawing.Color.Red;
			this.btnAEtb.FocusLineColor = System.Drawing.Color.Black;
			this.btnAEtb.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAEtb.Location = new System.Drawing.Point(207, 209);
			this.btnAEtb.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAEtb.Name = "btnAEtb";
			this.btnAEtb.Size = new System.Drawing.Size(61, 23);
			this.btnAEtb.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAEtb.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAEtb.TabIndex = 30;
			this.btnAEtb.Tag = "[ETB]";
			this.btnAEtb.Text = "ETB";
			this.btnAEtb.UseForcusColor = false;
			this.btnAEtb.UseVisualStyleBackColor = true;
			this.btnAEtb.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnASyn
			// 
			this.btnASyn.BGStretch = false;
			this.btnASyn.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnASyn.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnASyn.EndColor = System.Drawing.Color.White;
			this.btnASyn.EndDisabledColor = System.Drawing.Color.White;
			this.btnASyn.FocusColor = System.Drawing.Color.Red;
			this.btnASyn.FocusLineColor = System.Drawing.Color.Black;
			this.btnASyn.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnASyn.Location = new System.Drawing.Point(140, 209);
			this.btnASyn.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnASyn.Name = "btnASyn";
			this.btnASyn.Size = new System.Drawing.Size(61, 23);
			this.btnASyn.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnASyn.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnASyn.TabIndex = 29;
			this.btnASyn.Tag = "[SYN]";
			this.btnASyn.Text = "SYN";
			this.btnASyn.UseForcusColor = false;
			this.btnASyn.UseVisualStyleBackColor = true;
			this.btnASyn.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnANak
			// 
			this.btnANak.BGStretch = false;
			this.btnANak.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnANak.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnANak.EndColor = System.Drawing.Color.White;
			this.btnANak.EndDisabledColor = System.Drawing.Color.White;
			this.btnANak.FocusColor = System.Drawing.Color.Red;
			this.btnANak.FocusLineColor = System.Drawing.Color.Black;
			this.btnANak.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnANak.Location = new System.Drawing.Point(73, 209);
			this.btnANak.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnANak.Name = "btnANak";
			this.btnANak.Size = new System.Drawing.Size(61, 23);
			this.btnANak.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnANak.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnANak.TabIndex = 28;
			this.btnANak.Tag = "[NAK]";
			this.btnANak.Text = "NAK";
			this.btnANak.UseForcusColor = false;
			this.btnANak.UseVisualStyleBackColor = true;
			this.btnANak.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnADc4
			// 
			this.btnADc4.BGStretch = false;
			this.btnADc4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnADc4.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnADc4.EndColor = System.Drawing.Color.White;
			this.btnADc4.EndDisabledColor = System.Drawing.Color.White;
			this.btnADc4.FocusColor = System.Drawing.Color.Red;
			this.btnADc4.FocusLineColor = System.Drawing.Color.Black;
			this.btnADc4.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnADc4.Location = new System.Drawing.Point(6, 209);
			this.btnADc4.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnADc4.Name = "btnADc4";
			this.btnADc4.Size = new System.Drawing.Size(61, 23);
			this.btnADc4.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnADc4.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnADc4.TabIndex = 27;
			this.btnADc4.Tag = "[DC4]";
			this.btnADc4.Text = "DC4";
			this.btnADc4.UseForcusColor = false;
			this.btnADc4.UseVisualStyleBackColor = true;
			this.btnADc4.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnADc3
			// 
			this.btnADc3.BGStretch = false;
			this.btnADc3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnADc3.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnADc3.EndColor = System.Drawing.Color.White;
			this.btnADc3.EndDisabledColor = System.Drawing.Color.White;
			this.btnADc3.FocusColor = System.Drawing.Color.Red;
			this.btnADc3.FocusLineColor = System.Drawing.Color.Black;
			this.btnADc3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnADc3.Location = new System.Drawing.Point(207, 180);
			this.btnADc3.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnADc3.Name = "btnADc3";
			this.btnADc3.Size = new System.Drawing.Size(61, 23);
			this.btnADc3.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnADc3.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnADc3.TabIndex = 26;
			this.btnADc3.Tag = "[DC3]";
			this.btnADc3.Text = "DC3";
			this.btnADc3.UseForcusColor = false;
			this.btnADc3.UseVisualStyleBackColor = true;
			this.btnADc3.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnADc2
			// 
			this.btnADc2.BGStretch = false;
			this.btnADc2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnADc2.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnADc2.EndColor = System.Drawing.Color.White;
			this.btnADc2.EndDisabledColor = System.Drawing.Color.White;
			this.btnADc2.FocusColor = System.Drawing.Color.Red;
			this.btnADc2.FocusLineColor = System.Drawing.Color.Black;
			this.btnADc2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnADc2.Location = new System.Drawing.Point(140, 180);
			this.btnADc2.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnADc2.Name = "btnADc2";
			this.btnADc2.Size = new System.Drawing.Size(61, 23);
			this.btnADc2.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnADc2.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnADc2.TabIndex = 25;
			this.btnADc2.Tag = "[DC2]";
			this.btnADc2.Text = "DC2";
			this.btnADc2.UseForcusColor = false;
			this.btnADc2.UseVisualStyleBackColor = true;
			this.btnADc2.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnADc1
			// 
			this.btnADc1.BGStretch = false;
			this.btnADc1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnADc1.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnADc1.EndColor = System.Drawing.Color.White;
			this.btnADc1.EndDisabledColor = System.Drawing.Color.White;
			this.btnADc1.FocusColor = System.Drawing.Color.Red;
			this.btnADc1.FocusLineColor = System.Drawing.Color.Black;
			this.btnADc1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnADc1.Location = new System.Drawing.Point(73, 180);
			this.btnADc1.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnADc1.Name = "btnADc1";
			this.btnADc1.Size = new System.Drawing.Size(61, 23);
			this.btnADc1.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnADc1.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnADc1.TabIndex = 24;
			this.btnADc1.Tag = "[DC1]";
			this.btnADc1.Text = "DC1";
			this.btnADc1.UseForcusColor = false;
			this.btnADc1.UseVisualStyleBackColor = true;
			this.btnADc1.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnADle
			// 
			this.btnADle.BGStretch = false;
			this.btnADle.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnADle.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnADle.EndColor = System.Drawing.Color.White;
			this.btnADle.EndDisabledColor = System.Drawing.Color.White;
			this.btnADle.FocusColor = System.Drawing.Color.Red;
			this.btnADle.FocusLineColor = System.Drawing.Color.Black;
			this.btnADle.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnADle.Location = new System.Drawing.Point(6, 180);
			this.btnADle.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnADle.Name = "btnADle";
			this.btnADle.Size = new System.Drawing.Size(61, 23);
			this.btnADle.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnADle.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnADle.TabIndex = 23;
			this.btnADle.Tag = "[DLE]";
			this.btnADle.Text = "DLE";
			this.btnADle.UseForcusColor = false;
			this.btnADle.UseVisualStyleBackColor = true;
			this.btnADle.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnASi
			// 
			this.btnASi.BGStretch = false;
			this.btnASi.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnASi.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnASi.EndColor = System.Drawing.Color.White;
			this.btnASi.EndDisabledColor = System.Drawing.Color.White;
			this.btnASi.FocusColor = System.Drawing.Color.Red;
			this.btnASi.FocusLineColor = System.Drawing.Color.Black;
			this.btnASi.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnASi.Location = new System.Drawing.Point(207, 151);
			this.btnASi.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnASi.Name = "btnASi";
			this.btnASi.Size = new System.Drawing.Size(61, 23);
			this.btnASi.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnASi.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnASi.TabIndex = 22;
			this.btnASi.Tag = "[SI]";
			this.btnASi.Text = "SI";
			this.btnASi.UseForcusColor = false;
			this.btnASi.UseVisualStyleBackColor = true;
			this.btnASi.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnASo
			// 
			this.btnASo.BGStretch = false;
			this.btnASo.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnASo.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnASo.EndColor = System.Drawing.Color.White;
			this.btnASo.EndDisabledColor = System.Drawing.Color.White;
			this.btnASo.FocusColor = System.Drawing.Color.Red;
			this.btnASo.FocusLineColor = System.Drawing.Color.Black;
			this.btnASo.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnASo.Location = new System.Drawing.Point(140, 151);
			this.btnASo.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnASo.Name = "btnASo";
			this.btnASo.Size = new System.Drawing.Size(61, 23);
			this.btnASo.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnASo.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnASo.TabIndex = 21;
			this.btnASo.Tag = "[SO]";
			this.btnASo.Text = "SO";
			this.btnASo.UseForcusColor = false;
			this.btnASo.UseVisualStyleBackColor = true;
			this.btnASo.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnACr
			// 
			this.btnACr.BGStretch = false;
			this.btnACr.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnACr.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnACr.EndColor = System.Drawing.Color.White;
			this.btnACr.EndDisabledColor = System.Drawing.Color.White;
			this.btnACr.FocusColor = System.Drawing.Color.Red;
			this.btnACr.FocusLineColor = System.Drawing.Color.Black;
			this.btnACr.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnACr.Location = new System.Drawing.Point(73, 151);
			this.btnACr.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnACr.Name = "btnACr";
			this.btnACr.Size = new System.Drawing.Size(61, 23);
			this.btnACr.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnACr.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnACr.TabIndex = 20;
			this.btnACr.Tag = "[CR]";
			this.btnACr.Text = "CR";
			this.btnACr.UseForcusColor = false;
			this.btnACr.UseVisualStyleBackColor = true;
			this.btnACr.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAFf
			// 
			this.btnAFf.BGStretch = false;
			this.btnAFf.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAFf.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAFf.EndColor = System.Drawing.Color.White;
			this.btnAFf.EndDisabledColor = System.Drawing.Color.White;
			this.btnAFf.FocusColor = System.Drawing.Color.Red;
			this.btnAFf.FocusLineColor = System.Drawing.Color.Black;
			this.btnAFf.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAFf.Location = new System.Drawing.Point(6, 151);
			this.btnAFf.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAFf.Name = "btnAFf";
			this.btnAFf.Size = new System.Drawing.Size(61, 23);
			this.btnAFf.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAFf.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAFf.TabIndex = 19;
			this.btnAFf.Tag = "[FF]";
			this.btnAFf.Text = "FF";
			this.btnAFf.UseForcusColor = false;
			this.btnAFf.UseVisualStyleBackColor = true;
			this.btnAFf.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAVt
			// 
			this.btnAVt.BGStretch = false;
			this.btnAVt.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAVt.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAVt.EndColor = System.Drawing.Color.White;
			this.btnAVt.EndDisabledColor = System.Drawing.Color.White;
			this.btnAVt.FocusColor = System.Drawing.Color.Red;
			this.btnAVt.FocusLineColor = System.Drawing.Color.Black;
			this.btnAVt.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAVt.Location = new System.Drawing.Point(207, 122);
			this.btnAVt.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAVt.Name = "btnAVt";
			this.btnAVt.Size = new System.Drawing.Size(61, 23);
			this.btnAVt.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAVt.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAVt.TabIndex = 18;
			this.btnAVt.Tag = "[VT]";
			this.btnAVt.Text = "VT";
			this.btnAVt.UseForcusColor = false;
			this.btnAVt.UseVisualStyleBackColor = true;
			this.btnAVt.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnALf
			// 
			this.btnALf.BGStretch = false;
			this.btnALf.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnALf.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnALf.EndColor = System.Drawing.Color.White;
			this.btnALf.EndDisabledColor = System.Drawing.Color.White;
			this.btnALf.FocusColor = System.Drawing.Color.Red;
			this.btnALf.FocusLineColor = System.Drawing.Color.Black;
			this.btnALf.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnALf.Location = new System.Drawing.Point(140, 122);
			this.btnALf.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnALf.Name = "btnALf";
			this.btnALf.Size = new System.Drawing.Size(61, 23);
			this.btnALf.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnALf.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnALf.TabIndex = 17;
			this.btnALf.Tag = "[LF]";
			this.btnALf.Text = "LF";
			this.btnALf.UseForcusColor = false;
			this.btnALf.UseVisualStyleBackColor = true;
			this.btnALf.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAHt
			// 
			this.btnAHt.BGStretch = false;
			this.btnAHt.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAHt.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAHt.EndColor = System.Drawing.Color.White;
			this.btnAHt.EndDisabledColor = System.Drawing.Color.White;
			this.btnAHt.FocusColor = System.Drawing.Color.Red;
			this.btnAHt.FocusLineColor = System.Drawing.Color.Black;
			this.btnAHt.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAHt.Location = new System.Drawing.Point(73, 122);
			this.btnAHt.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAHt.Name = "btnAHt";
			this.btnAHt.Size = new System.Drawing.Size(61, 23);
			this.btnAHt.StartColor = System.Drawing.Color.FromArgb(255, 192, 255);
			this.btnAHt.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAHt.TabIndex = 16;
			this.btnAHt.Tag = "[HT]";
			this.btnAHt.Text = "HT";
			this.btnAHt.UseForcusColor = false;
			this.btnAHt.UseVisualStyleBackColor = true;
			this.btnAHt.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnABs
			// 
			this.btnABs.BGStretch = false;
			this.btnABs.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnABs.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnABs.EndColor = System.Drawing.Color.White;
			this.btnABs.EndDisabledColor = System.Drawing.Color.White;
			this.btnABs.FocusColor = System.Drawing.Color.Red;
			this.btnABs.FocusLineColor = System.Drawing.Color.Black;
			this.btnABs.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnABs.Location = new System.Drawing.Point(6, 122);
			this.btnABs.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnABs.Name = "btnABs";
			this.btnABs.Size = new System.Drawing.Size(61, 23);
			this.btnABs.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnABs.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnABs.TabIndex = 15;
			this.btnABs.Tag = "[BS]";
			this.btnABs.Text = "BS";
			this.btnABs.UseForcusColor = false;
			this.btnABs.UseVisualStyleBackColor = true;
			this.btnABs.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnABel
			// 
			this.btnABel.BGStretch = false;
			this.btnABel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnABel.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnABel.EndColor = System.Drawing.Color.White;
			this.btnABel.EndDisabledColor = System.Drawing.Color.White;
			this.btnABel.FocusColor = System.Drawing.Color.Red;
			this.btnABel.FocusLineColor = System.Drawing.Color.Black;
			this.btnABel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnABel.Location = new System.Drawing.Point(207, 93);
			this.btnABel.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnABel.Name = "btnABel";
			this.btnABel.Size = new System.Drawing.Size(61, 23);
			this.btnABel.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnABel.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnABel.TabIndex = 14;
			this.btnABel.Tag = "[BEL]";
			this.btnABel.Text = "BEL";
			this.btnABel.UseForcusColor = false;
			this.btnABel.UseVisualStyleBackColor = true;
			this.btnABel.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAAck
			// 
			this.btnAAck.BGStretch = false;
			this.btnAAck.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAAck.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAAck.EndColor = System.Drawing.Color.White;
			this.btnAAck.EndDisabledColor = System.Drawing.Color.White;
			this.btnAAck.FocusColor = System.Drawing.Color.Red;
			this.btnAAck.FocusLineColor = System.Drawing.Color.Black;
			this.btnAAck.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAAck.Location = new System.Drawing.Point(140, 93);
			this.btnAAck.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAAck.Name = "btnAAck";
			this.btnAAck.Size = new System.Drawing.Size(61, 23);
			this.btnAAck.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAAck.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAAck.TabIndex = 13;
			this.btnAAck.Tag = "[ACK]";
			this.btnAAck.Text = "ACK";
			this.btnAAck.UseForcusColor = false;
			this.btnAAck.UseVisualStyleBackColor = true;
			this.btnAAck.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAEnq
			// 
			this.btnAEnq.BGStretch = false;
			this.btnAEnq.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAEnq.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAEnq.EndColor = System.Drawing.Color.White;
			this.btnAEnq.EndDisabledColor = System.Drawing.Color.White;
			this.btnAEnq.FocusColor = System.Drawing.Color.Red;
			this.btnAEnq.FocusLineColor = System.Drawing.Color.Black;
			this.btnAEnq.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAEnq.Location = new System.Drawing.Point(73, 93);
			this.btnAEnq.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAEnq.Name = "btnAEnq";
			this.btnAEnq.Size = new System.Drawing.Size(61, 23);
			this.btnAEnq.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAEnq.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAEnq.TabIndex = 12;
			this.btnAEnq.Tag = "[ENQ]";
			this.btnAEnq.Text = "ENQ";
			this.btnAEnq.UseForcusColor = false;
			this.btnAEnq.UseVisualStyleBackColor = true;
			this.btnAEnq.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAEot
			// 
			this.btnAEot.BGStretch = false;
			this.btnAEot.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAEot.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAEot.EndColor = System.Drawing.Color.White;
			this.btnAEot.EndDisabledColor = System.Drawing.Color.White;
			this.btnAEot.FocusColor = System.Drawing.Color.Red;
			this.btnAEot.FocusLineColor = System.Drawing.Color.Black;
			this.btnAEot.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAEot.Location = new System.Drawing.Point(6, 93);
			this.btnAEot.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAEot.Name = "btnAEot";
			this.btnAEot.Size = new System.Drawing.Size(61, 23);
			this.btnAEot.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAEot.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAEot.TabIndex = 11;
			this.btnAEot.Tag = "[EOT]";
			this.btnAEot.Text = "EOT";
			this.btnAEot.UseForcusColor = false;
			this.btnAEot.UseVisualStyleBackColor = true;
			this.btnAEot.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAEtx
			// 
			this.btnAEtx.BGStretch = false;
			this.btnAEtx.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAEtx.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAEtx.EndColor = System.Drawing.Color.White;
			this.btnAEtx.EndDisabledColor = System.Drawing.Color.White;
			this.btnAEtx.FocusColor = System.Drawing.Color.Red;
			this.btnAEtx.FocusLineColor = System.Drawing.Color.Black;
			this.btnAEtx.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAEtx.Location = new System.Drawing.Point(207, 64);
			this.btnAEtx.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAEtx.Name = "btnAEtx";
			this.btnAEtx.Size = new System.Drawing.Size(61, 23);
			this.btnAEtx.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAEtx.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAEtx.TabIndex = 10;
			this.btnAEtx.Tag = "[ETX]";
			this.btnAEtx.Text = "ETX";
			this.btnAEtx.UseForcusColor = false;
			this.btnAEtx.UseVisualStyleBackColor = true;
			this.btnAEtx.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAStx
			// 
			this.btnAStx.BGStretch = false;
			this.btnAStx.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAStx.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAStx.EndColor = System.Drawing.Color.White;
			this.btnAStx.EndDisabledColor = System.Drawing.Color.White;
			this.btnAStx.FocusColor = System.Drawing.Color.Red;
			this.btnAStx.FocusLineColor = System.Drawing.Color.Black;
			this.btnAStx.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAStx.Location = new System.Drawing.Point(140, 64);
			this.btnAStx.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAStx.Name = "btnAStx";
			this.btnAStx.Size = new System.Drawing.Size(61, 23);
			this.btnAStx.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAStx.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAStx.TabIndex = 9;
			this.btnAStx.Tag = "[STX]";
			this.btnAStx.Text = "STX";
			this.btnAStx.UseForcusColor = false;
			this.btnAStx.UseVisualStyleBackColor = true;
			this.btnAStx.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnASoh
			// 
			this.btnASoh.BGStretch = false;
			this.btnASoh.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnASoh.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnASoh.EndColor = System.Drawing.Color.White;
			this.btnASoh.EndDisabledColor = System.Drawing.Color.White;
			this.btnASoh.FocusColor = System.Drawing.Color.Red;
			this.btnASoh.FocusLineColor = System.Drawing.Color.Black;
			this.btnASoh.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnASoh.Location = new System.Drawing.Point(73, 64);
			this.btnASoh.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnASoh.Name = "btnASoh";
			this.btnASoh.Size = new System.Drawing.Size(61, 23);
			this.btnASoh.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnASoh.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnASoh.TabIndex = 8;
			this.btnASoh.Tag = "[SOH]";
			this.btnASoh.Text = "SOH";
			this.btnASoh.UseForcusColor = false;
			this.btnASoh.UseVisualStyleBackColor = true;
			this.btnASoh.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnANul
			// 
			this.btnANul.BGStretch = false;
			this.btnANul.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnANul.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnANul.EndColor = System.Drawing.Color.White;
			this.btnANul.EndDisabledColor = System.Drawing.Color.White;
			this.btnANul.FocusColor = System.Drawing.Color.Red;
			this.btnANul.FocusLineColor = System.Drawing.Color.Black;
			this.btnANul.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnANul.Location = new System.Drawing.Point(6, 64);
			this.btnANul.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnANul.Name = "btnANul";
			this.btnANul.Size = new System.Drawing.Size(61, 23);
			this.btnANul.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnANul.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnANul.TabIndex = 7;
			this.btnANul.Tag = "[NUL]";
			this.btnANul.Text = "NUL";
			this.btnANul.UseForcusColor = false;
			this.btnANul.UseVisualStyleBackColor = true;
			this.btnANul.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAFnc4
			// 
			this.btnAFnc4.BGStretch = false;
			this.btnAFnc4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAFnc4.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAFnc4.EndColor = System.Drawing.Color.White;
			this.btnAFnc4.EndDisabledColor = System.Drawing.Color.White;
			this.btnAFnc4.FocusColor = System.Drawing.Color.Red;
			this.btnAFnc4.FocusLineColor = System.Drawing.Color.Black;
			this.btnAFnc4.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAFnc4.Location = new System.Drawing.Point(207, 35);
			this.btnAFnc4.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAFnc4.Name = "btnAFnc4";
			this.btnAFnc4.Size = new System.Drawing.Size(61, 23);
			this.btnAFnc4.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAFnc4.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAFnc4.TabIndex = 6;
			this.btnAFnc4.Tag = "[FNC4]";
			this.btnAFnc4.Text = "FNC4";
			this.btnAFnc4.UseForcusColor = false;
			this.btnAFnc4.UseVisualStyleBackColor = true;
			this.btnAFnc4.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAFnc3
			// 
			this.btnAFnc3.BGStretch = false;
			this.btnAFnc3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAFnc3.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAFnc3.EndColor = System.Drawing.Color.White;
			this.btnAFnc3.EndDisabledColor = System.Drawing.Color.White;
			this.btnAFnc3.FocusColor = System.Drawing.Color.Red;
			this.btnAFnc3.FocusLineColor = System.Drawing.Color.Black;
			this.btnAFnc3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAFnc3.Location = new System.Drawing.Point(140, 35);
			this.btnAFnc3.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAFnc3.Name = "btnAFnc3";
			this.btnAFnc3.Size = new System.Drawing.Size(61, 23);
			this.btnAFnc3.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAFnc3.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAFnc3.TabIndex = 5;
			this.btnAFnc3.Tag = "[FNC3]";
			this.btnAFnc3.Text = "FNC3";
			this.btnAFnc3.UseForcusColor = false;
			this.btnAFnc3.UseVisualStyleBackColor = true;
			this.btnAFnc3.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAFnc2
			// 
			this.btnAFnc2.BGStretch = false;
			this.btnAFnc2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAFnc2.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAFnc2.EndColor = System.Drawing.Color.White;
			this.btnAFnc2.EndDisabledColor = System.Drawing.Color.White;
			this.btnAFnc2.FocusColor = System.Drawing.Color.Red;
			this.btnAFnc2.FocusLineColor = System.Drawing.Color.Black;
			this.btnAFnc2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAFnc2.Location = new System.Drawing.Point(73, 35);
			this.btnAFnc2.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAFnc2.Name = "btnAFnc2";
			this.btnAFnc2.Size = new System.Drawing.Size(61, 23);
			this.btnAFnc2.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnAFnc2.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAFnc2.TabIndex = 4;
			this.btnAFnc2.Tag = "[FNC2]";
			this.btnAFnc2.Text = "FNC2";
			this.btnAFnc2.UseForcusColor = false;
			this.btnAFnc2.UseVisualStyleBackColor = true;
			this.btnAFnc2.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnAFnc1
			// 
			this.btnAFnc1.BGStretch = false;
			this.btnAFnc1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnAFnc1.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnAFnc1.EndColor = System.Drawing.Color.White;
			this.btnAFnc1.EndDisabledColor = System.Drawing.Color.White;
			this.btnAFnc1.FocusColor = System.Drawing.Color.Red;
			this.btnAFnc1.FocusLineColor = System.Drawing.Color.Black;
			this.btnAFnc1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnAFnc1.Location = new System.Drawing.Point(6, 35);
			this.btnAFnc1.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnAFnc1.Name = "btnAFnc1";
			this.btnAFnc1.Size = new System.Drawing.Size(61, 23);
			this.btnAFnc1.StartColor = System.Drawing.Color.FromArgb(255, 192, 255);
			this.btnAFnc1.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnAFnc1.TabIndex = 3;
			this.btnAFnc1.Tag = "[FNC1]";
			this.btnAFnc1.Text = "FNC1";
			this.btnAFnc1.UseForcusColor = false;
			this.btnAFnc1.UseVisualStyleBackColor = true;
			this.btnAFnc1.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnACodeC
			// 
			this.btnACodeC.BGStretch = false;
			this.btnACodeC.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnACodeC.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnACodeC.EndColor = System.Drawing.Color.White;
			this.btnACodeC.EndDisabledColor = System.Drawing.Color.White;
			this.btnACodeC.FocusColor = System.Drawing.Color.Red;
			this.btnACodeC.FocusLineColor = System.Drawing.Color.Black;
			this.btnACodeC.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnACodeC.Location = new System.Drawing.Point(140, 6);
			this.btnACodeC.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnACodeC.Name = "btnACodeC";
			this.btnACodeC.Size = new System.Drawing.Size(61, 23);
			this.btnACodeC.StartColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.btnACodeC.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnACodeC.TabIndex = 2;
			this.btnACodeC.Tag = "[CODEC]";
			this.btnACodeC.Text = "CODE C";
			this.btnACodeC.UseForcusColor = false;
			this.btnACodeC.UseVisualStyleBackColor = true;
			this.btnACodeC.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnACodeB
			// 
			this.btnACodeB.BGStretch = false;
			this.btnACodeB.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnACodeB.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnACodeB.EndColor = System.Drawing.Color.White;
			this.btnACodeB.EndDisabledColor = System.Drawing.Color.White;
			this.btnACodeB.FocusColor = System.Drawing.Color.Red;
			this.btnACodeB.FocusLineColor = System.Drawing.Color.Black;
			this.btnACodeB.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnACodeB.Location = new System.Drawing.Point(73, 6);
			this.btnACodeB.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnACodeB.Name = "btnACodeB";
			this.btnACodeB.Size = new System.Drawing.Size(61, 23);
			this.btnACodeB.StartColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.btnACodeB.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnACodeB.TabIndex = 1;
			this.btnACodeB.Tag = "[CODEB]";
			this.btnACodeB.Text = "CODE B";
			this.btnACodeB.UseForcusColor = false;
			this.btnACodeB.UseVisualStyleBackColor = true;
			this.btnACodeB.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnACodeA
			// 
			this.btnACodeA.BGStretch = false;
			this.btnACodeA.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnACodeA.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnACodeA.EndColor = System.Drawing.Color.White;
			this.btnACodeA.EndDisabledColor = System.Drawing.Color.White;
			this.btnACodeA.FocusColor = System.Drawing.Color.Red;
			this.btnACodeA.FocusLineColor = System.Drawing.Color.Black;
			this.btnACodeA.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnACodeA.Location = new System.Drawing.Point(6, 6);
			this.btnACodeA.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnACodeA.Name = "btnACodeA";
			this.btnACodeA.Size = new System.Drawing.Size(61, 23);
			this.btnACodeA.StartColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnACodeA.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnACodeA.TabIndex = 0;
			this.btnACodeA.Tag = "[CODEA]";
			this.btnACodeA.Text = "CODE A";
			this.btnACodeA.UseForcusColor = false;
			this.btnACodeA.UseVisualStyleBackColor = true;
			this.btnACodeA.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.btnBShift);
			this.tabPage2.Controls.Add(this.btnBDel);
			this.tabPage2.Controls.Add(this.btnBFnc4);
			this.tabPage2.Controls.Add(this.btnBFnc3);
			this.tabPage2.Controls.Add(this.btnBFnc2);
			this.tabPage2.Controls.Add(this.btnBFnc1);
			this.tabPage2.Controls.Add(this.btnBCodeC);
			this.tabPage2.Controls.Add(this.btnBCodeB);
			this.tabPage2.Controls.Add(this.btnBCodeA);
			this.tabPage2.Location = new System.Drawing.Point(4, 21);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(274, 326);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "CODE B";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// btnBShift
			// 
			this.btnBShift.BGStretch = false;
			this.btnBShift.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBShift.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnBShift.EndColor = System.Drawing.Color.White;
			this.btnBShift.EndDisabledColor = System.Drawing.Color.White;
			this.btnBShift.FocusColor = System.Drawing.Color.Red;
			this.btnBShift.FocusLineColor = System.Drawing.Color.Black;
			this.btnBShift.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnBShift.Location = new System.Drawing.Point(73, 64);
			this.btnBShift.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnBShift.Name = "btnBShift";
			this.btnBShift.Size = new System.Drawing.Size(61, 23);
			this.btnBShift.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnBShift.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnBShift.TabIndex = 8;
			this.btnBShift.Tag = "[SHIFT]";
			this.btnBShift.Text = "SHIFT";
			this.btnBShift.UseForcusColor = false;
			this.btnBShift.UseVisualStyleBackColor = true;
			this.btnBShift.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnBDel
			// 
			this.btnBDel.BGStretch = false;
			this.btnBDel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBDel.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnBDel.EndColor = System.Drawing.Color.White;
			this.btnBDel.EndDisabledColor = System.Drawing.Color.White;
			this.btnBDel.FocusColor = System.Drawing.Color.Red;
			this.btnBDel.FocusLineColor = System.Drawing.Color.Black;
			this.btnBDel.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnBDel.Location = new System.Drawing.Point(6, 64);
			this.btnBDel.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnBDel.Name = "btnBDel";
			this.btnBDel.Size = new System.Drawing.Size(61, 23);
			this.btnBDel.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnBDel.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnBDel.TabIndex = 7;
			this.btnBDel.Tag = "[DEL]";
			this.btnBDel.Text = "DEL";
			this.btnBDel.UseForcusColor = false;
			this.btnBDel.UseVisualStyleBackColor = true;
			this.btnBDel.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnBFnc4
			// 
			this.btnBFnc4.BGStretch = false;
			this.btnBFnc4.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBFnc4.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnBFnc4.EndColor = System.Drawing.Color.White;
			this.btnBFnc4.EndDisabledColor = System.Drawing.Color.White;
			this.btnBFnc4.FocusColor = System.Drawing.Color.Red;
			this.btnBFnc4.FocusLineColor = System.Drawing.Color.Black;
			this.btnBFnc4.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnBFnc4.Location = new System.Drawing.Point(207, 35);
			this.btnBFnc4.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnBFnc4.Name = "btnBFnc4";
			this.btnBFnc4.Size = new System.Drawing.Size(61, 23);
			this.btnBFnc4.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnBFnc4.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnBFnc4.TabIndex = 6;
			this.btnBFnc4.Tag = "[FNC4]";
			this.btnBFnc4.Text = "FNC4";
			this.btnBFnc4.UseForcusColor = false;
			this.btnBFnc4.UseVisualStyleBackColor = true;
			this.btnBFnc4.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnBFnc3
			// 
			this.btnBFnc3.BGStretch = false;
			this.btnBFnc3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBFnc3.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnBFnc3.EndColor = System.Drawing.Color.White;
			this.btnBFnc3.EndDisabledColor = System.Drawing.Color.White;
			this.btnBFnc3.FocusColor = System.Drawing.Color.Red;
			this.btnBFnc3.FocusLineColor = System.Drawing.Color.Black;
			this.btnBFnc3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnBFnc3.Location = new System.Drawing.Point(140, 35);
			this.btnBFnc3.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnBFnc3.Name = "btnBFnc3";
			this.btnBFnc3.Size = new System.Drawing.Size(61, 23);
			this.btnBFnc3.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnBFnc3.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnBFnc3.TabIndex = 5;
			this.btnBFnc3.Tag = "[FNC3]";
			this.btnBFnc3.Text = "FNC3";
			this.btnBFnc3.UseForcusColor = false;
			this.btnBFnc3.UseVisualStyleBackColor = true;
			this.btnBFnc3.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnBFnc2
			// 
			this.btnBFnc2.BGStretch = false;
			this.btnBFnc2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBFnc2.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnBFnc2.EndColor = System.Drawing.Color.White;
			this.btnBFnc2.EndDisabledColor = System.Drawing.Color.White;
			this.btnBFnc2.FocusColor = System.Drawing.Color.Red;
			this.btnBFnc2.FocusLineColor = System.Drawing.Color.Black;
			this.btnBFnc2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnBFnc2.Location = new System.Drawing.Point(73, 35);
			this.btnBFnc2.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnBFnc2.Name = "btnBFnc2";
			this.btnBFnc2.Size = new System.Drawing.Size(61, 23);
			this.btnBFnc2.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnBFnc2.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnBFnc2.TabIndex = 4;
			this.btnBFnc2.Tag = "[FNC2]";
			this.btnBFnc2.Text = "FNC2";
			this.btnBFnc2.UseForcusColor = false;
			this.btnBFnc2.UseVisualStyleBackColor = true;
			this.btnBFnc2.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnBFnc1
			// 
			this.btnBFnc1.BGStretch = false;
			this.btnBFnc1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBFnc1.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnBFnc1.EndColor = System.Drawing.Color.White;
			this.btnBFnc1.EndDisabledColor = System.Drawing.Color.White;
			this.btnBFnc1.FocusColor = System.Drawing.Color.Red;
			this.btnBFnc1.FocusLineColor = System.Drawing.Color.Black;
			this.btnBFnc1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnBFnc1.Location = new System.Drawing.Point(6, 35);
			this.btnBFnc1.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnBFnc1.Name = "btnBFnc1";
			this.btnBFnc1.Size = new System.Drawing.Size(61, 23);
			this.btnBFnc1.StartColor = System.Drawing.Color.FromArgb(255, 192, 255);
			this.btnBFnc1.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnBFnc1.TabIndex = 3;
			this.btnBFnc1.Tag = "[FNC1]";
			this.btnBFnc1.Text = "FNC1";
			this.btnBFnc1.UseForcusColor = false;
			this.btnBFnc1.UseVisualStyleBackColor = true;
			this.btnBFnc1.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnBCodeC
			// 
			this.btnBCodeC.BGStretch = false;
			this.btnBCodeC.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBCodeC.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnBCodeC.EndColor = System.Drawing.Color.White;
			this.btnBCodeC.EndDisabledColor = System.Drawing.Color.White;
			this.btnBCodeC.FocusColor = System.Drawing.Color.Red;
			this.btnBCodeC.FocusLineColor = System.Drawing.Color.Black;
			this.btnBCodeC.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnBCodeC.Location = new System.Drawing.Point(140, 6);
			this.btnBCodeC.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnBCodeC.Name = "btnBCodeC";
			this.btnBCodeC.Size = new System.Drawing.Size(61, 23);
			this.btnBCodeC.StartColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.btnBCodeC.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnBCodeC.TabIndex = 2;
			this.btnBCodeC.Tag = "[CODEC]";
			this.btnBCodeC.Text = "CODE C";
			this.btnBCodeC.UseForcusColor = false;
			this.btnBCodeC.UseVisualStyleBackColor = true;
			this.btnBCodeC.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnBCodeB
			// 
			this.btnBCodeB.BGStretch = false;
			this.btnBCodeB.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBCodeB.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnBCodeB.EndColor = System.Drawing.Color.White;
			this.btnBCodeB.EndDisabledColor = System.Drawing.Color.White;
			this.btnBCodeB.FocusColor = System.Drawing.Color.Red;
			this.btnBCodeB.FocusLineColor = System.Drawing.Color.Black;
			this.btnBCodeB.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnBCodeB.Location = new System.Drawing.Point(73, 6);
			this.btnBCodeB.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnBCodeB.Name = "btnBCodeB";
			this.btnBCodeB.Size = new System.Drawing.Size(61, 23);
			this.btnBCodeB.StartColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnBCodeB.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnBCodeB.TabIndex = 1;
			this.btnBCodeB.Tag = "[CODEB]";
			this.btnBCodeB.Text = "CODE B";
			this.btnBCodeB.UseForcusColor = false;
			this.btnBCodeB.UseVisualStyleBackColor = true;
			this.btnBCodeB.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnBCodeA
			// 
			this.btnBCodeA.BGStretch = false;
			this.btnBCodeA.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnBCodeA.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnBCodeA.EndColor = System.Drawing.Color.White;
			this.btnBCodeA.EndDisabledColor = System.Drawing.Color.White;
			this.btnBCodeA.FocusColor = System.Drawing.Color.Red;
			this.btnBCodeA.FocusLineColor = System.Drawing.Color.Black;
			this.btnBCodeA.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnBCodeA.Location = new System.Drawing.Point(6, 6);
			this.btnBCodeA.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnBCodeA.Name = "btnBCodeA";
			this.btnBCodeA.Size = new System.Drawing.Size(61, 23);
			this.btnBCodeA.StartColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.btnBCodeA.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnBCodeA.TabIndex = 0;
			this.btnBCodeA.Tag = "[CODEA]";
			this.btnBCodeA.Text = "CODE A";
			this.btnBCodeA.UseForcusColor = false;
			this.btnBCodeA.UseVisualStyleBackColor = true;
			this.btnBCodeA.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.btnCFnc1);
			this.tabPage3.Controls.Add(this.btnCCodeA);
			this.tabPage3.Controls.Add(this.btnCCodeC);
			this.tabPage3.Controls.Add(this.btnCCodeB);
			this.tabPage3.Location = new System.Drawing.Point(4, 21);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(274, 326);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "CODE C";
			this.tabPage3.UseVisualStyleBackColor = true;
			// 
			// btnCFnc1
			// 
			this.btnCFnc1.BGStretch = false;
			this.btnCFnc1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCFnc1.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnCFnc1.EndColor = System.Drawing.Color.White;
			this.btnCFnc1.EndDisabledColor = System.Drawing.Color.White;
			this.btnCFnc1.FocusColor = System.Drawing.Color.Red;
			this.btnCFnc1.FocusLineColor = System.Drawing.Color.Black;
			this.btnCFnc1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnCFnc1.Location = new System.Drawing.Point(6, 35);
			this.btnCFnc1.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnCFnc1.Name = "btnCFnc1";
			this.btnCFnc1.Size = new System.Drawing.Size(61, 23);
			this.btnCFnc1.StartColor = System.Drawing.Color.FromArgb(255, 192, 255);
			this.btnCFnc1.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnCFnc1.TabIndex = 3;
			this.btnCFnc1.Tag = "[FNC1]";
			this.btnCFnc1.Text = "FNC1";
			this.btnCFnc1.UseForcusColor = false;
			this.btnCFnc1.UseVisualStyleBackColor = true;
			this.btnCFnc1.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnCCodeA
			// 
			this.btnCCodeA.BGStretch = false;
			this.btnCCodeA.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCCodeA.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnCCodeA.EndColor = System.Drawing.Color.White;
			this.btnCCodeA.EndDisabledColor = System.Drawing.Color.White;
			this.btnCCodeA.FocusColor = System.Drawing.Color.Red;
			this.btnCCodeA.FocusLineColor = System.Drawing.Color.Black;
			this.btnCCodeA.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnCCodeA.Location = new System.Drawing.Point(6, 6);
			this.btnCCodeA.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnCCodeA.Name = "btnCCodeA";
			this.btnCCodeA.Size = new System.Drawing.Size(61, 23);
			this.btnCCodeA.StartColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.btnCCodeA.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnCCodeA.TabIndex = 0;
			this.btnCCodeA.Tag = "[CODEA]";
			this.btnCCodeA.Text = "CODE A";
			this.btnCCodeA.UseForcusColor = false;
			this.btnCCodeA.UseVisualStyleBackColor = true;
			this.btnCCodeA.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnCCodeC
			// 
			this.btnCCodeC.BGStretch = false;
			this.btnCCodeC.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCCodeC.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnCCodeC.EndColor = System.Drawing.Color.White;
			this.btnCCodeC.EndDisabledColor = System.Drawing.Color.White;
			this.btnCCodeC.FocusColor = System.Drawing.Color.Red;
			this.btnCCodeC.FocusLineColor = System.Drawing.Color.Black;
			this.btnCCodeC.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnCCodeC.Location = new System.Drawing.Point(140, 6);
			this.btnCCodeC.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnCCodeC.Name = "btnCCodeC";
			this.btnCCodeC.Size = new System.Drawing.Size(61, 23);
			this.btnCCodeC.StartColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnCCodeC.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnCCodeC.TabIndex = 2;
			this.btnCCodeC.Tag = "[CODEC]";
			this.btnCCodeC.Text = "CODE C";
			this.btnCCodeC.UseForcusColor = false;
			this.btnCCodeC.UseVisualStyleBackColor = true;
			this.btnCCodeC.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnCCodeB
			// 
			this.btnCCodeB.BGStretch = false;
			this.btnCCodeB.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnCCodeB.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnCCodeB.EndColor = System.Drawing.Color.White;
			this.btnCCodeB.EndDisabledColor = System.Drawing.Color.White;
			this.btnCCodeB.FocusColor = System.Drawing.Color.Red;
			this.btnCCodeB.FocusLineColor = System.Drawing.Color.Black;
			this.btnCCodeB.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnCCodeB.Location = new System.Drawing.Point(73, 6);
			this.btnCCodeB.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnCCodeB.Name = "btnCCodeB";
			this.btnCCodeB.Size = new System.Drawing.Size(61, 23);
			this.btnCCodeB.StartColor = System.Drawing.Color.FromArgb(192, 255, 192);
			this.btnCCodeB.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnCCodeB.TabIndex = 1;
			this.btnCCodeB.Tag = "[CODEB]";
			this.btnCCodeB.Text = "CODE B";
			this.btnCCodeB.UseForcusColor = false;
			this.btnCCodeB.UseVisualStyleBackColor = true;
			this.btnCCodeB.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.btnMark3);
			this.tabPage4.Controls.Add(this.btnMark2);
			this.tabPage4.Controls.Add(this.btnMark1);
			this.tabPage4.Location = new System.Drawing.Point(4, 21);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage4.Size = new System.Drawing.Size(274, 326);
			this.tabPage4.TabIndex = 3;
			this.tabPage4.Text = "その他";
			this.tabPage4.UseVisualStyleBackColor = true;
			// 
			// btnMark3
			// 
			this.btnMark3.BGStretch = false;
			this.btnMark3.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnMark3.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnMark3.EndColor = System.Drawing.Color.White;
			this.btnMark3.EndDisabledColor = System.Drawing.Color.White;
			this.btnMark3.FocusColor = System.Drawing.Color.Red;
			this.btnMark3.FocusLineColor = System.Drawing.Color.Black;
			this.btnMark3.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnMark3.Location = new System.Drawing.Point(140, 6);
			this.btnMark3.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnMark3.Name = "btnMark3";
			this.btnMark3.Size = new System.Drawing.Size(61, 23);
			this.btnMark3.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnMark3.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnMark3.TabIndex = 2;
			this.btnMark3.Tag = "\\\\";
			this.btnMark3.Text = "\\";
			this.btnMark3.UseForcusColor = false;
			this.btnMark3.UseVisualStyleBackColor = true;
			this.btnMark3.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnMark2
			// 
			this.btnMark2.BGStretch = false;
			this.btnMark2.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnMark2.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnMark2.EndColor = System.Drawing.Color.White;
			this.btnMark2.EndDisabledColor = System.Drawing.Color.White;
			this.btnMark2.FocusColor = System.Drawing.Color.Red;
			this.btnMark2.FocusLineColor = System.Drawing.Color.Black;
			this.btnMark2.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnMark2.Location = new System.Drawing.Point(73, 6);
			this.btnMark2.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnMark2.Name = "btnMark2";
			this.btnMark2.Size = new System.Drawing.Size(61, 23);
			this.btnMark2.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnMark2.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnMark2.TabIndex = 1;
			this.btnMark2.Tag = "\\]";
			this.btnMark2.Text = "]";
			this.btnMark2.UseForcusColor = false;
			this.btnMark2.UseVisualStyleBackColor = true;
			this.btnMark2.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnMark1
			// 
			this.btnMark1.BGStretch = false;
			this.btnMark1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnMark1.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnMark1.EndColor = System.Drawing.Color.White;
			this.btnMark1.EndDisabledColor = System.Drawing.Color.White;
			this.btnMark1.FocusColor = System.Drawing.Color.Red;
			this.btnMark1.FocusLineColor = System.Drawing.Color.Black;
			this.btnMark1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnMark1.Location = new System.Drawing.Point(6, 6);
			this.btnMark1.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnMark1.Name = "btnMark1";
			this.btnMark1.Size = new System.Drawing.Size(61, 23);
			this.btnMark1.StartColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.btnMark1.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnMark1.TabIndex = 0;
			this.btnMark1.Tag = "\\[";
			this.btnMark1.Text = "[";
			this.btnMark1.UseForcusColor = false;
			this.btnMark1.UseVisualStyleBackColor = true;
			this.btnMark1.Click += new System.EventHandler(this.btnCode_Click);
			// 
			// btnClose
			// 
			this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnClose.BGStretch = false;
			this.btnClose.Cursor = System.Windows.Forms.Cursors.Hand;
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.DisabledForeColor = System.Drawing.Color.Gray;
			this.btnClose.EndColor = System.Drawing.Color.White;
			this.btnClose.EndDisabledColor = System.Drawing.Color.White;
			this.btnClose.FocusColor = System.Drawing.Color.Red;
			this.btnClose.FocusLineColor = System.Drawing.Color.Black;
			this.btnClose.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.btnClose.Location = new System.Drawing.Point(219, 369);
			this.btnClose.MouseEnterColor = System.Drawing.Color.FromArgb(200, 255, 208, 144);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.StartColor = System.Drawing.Color.FromArgb(208, 255, 255);
			this.btnClose.StartDisabledColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "閉じる";
			this.btnClose.UseForcusColor = false;
			this.btnClose.UseVisualStyleBackColor = true;
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// RBarcodeCode128CtrlCode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnClose;
			this.ClientSize = new System.Drawing.Size(306, 404);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.btnClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RBarcodeCode128CtrlCode";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CODE128制御コード";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RBarcodeCode128CtrlCode_FormClosing);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage2.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.tabPage4.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private CustomComponent.RGradientButton btnClose;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private CustomComponent.RGradientButton btnACodeA;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private CustomComponent.RGradientButton btnAFnc2;
		private CustomComponent.RGradientButton btnACodeC;
		private CustomComponent.RGradientButton btnACodeB;
		private CustomComponent.RGradientButton btnAVt;
		private CustomComponent.RGradientButton btnALf;
		private CustomComponent.RGradientButton btnAHt;
		private CustomComponent.RGradientButton btnABs;
		private CustomComponent.RGradientButton btnABel;
		private CustomComponent.RGradientButton btnAAck;
		private CustomComponent.RGradientButton btnAEnq;
		private CustomComponent.RGradientButton btnAEot;
		private CustomComponent.RGradientButton btnAEtx;
		private CustomComponent.RGradientButton btnAStx;
		private CustomComponent.RGradientButton btnASoh;
		private CustomComponent.RGradientButton btnANul;
		private CustomComponent.RGradientButton btnAFnc4;
		private CustomComponent.RGradientButton btnAFnc3;
		private CustomComponent.RGradientButton btnAFnc1;
		private CustomComponent.RGradientButton btnAShift;
		private CustomComponent.RGradientButton btnAUs;
		private CustomComponent.RGradientButton btnARs;
		private CustomComponent.RGradientButton btnAGs;
		private CustomComponent.RGradientButton btnAFs;
		private CustomComponent.RGradientButton btnAEsc;
		private CustomComponent.RGradientButton btnASub;
		private CustomComponent.RGradientButton btnAEm;
		private CustomComponent.RGradientButton btnACan;
		private CustomComponent.RGradientButton btnAEtb;
		private CustomComponent.RGradientButton btnASyn;
		private CustomComponent.RGradientButton btnANak;
		private CustomComponent.RGradientButton btnADc4;
		private CustomComponent.RGradientButton btnADc3;
		private CustomComponent.RGradientButton btnADc2;
		private CustomComponent.RGradientButton btnADc1;
		private CustomComponent.RGradientButton btnADle;
		private CustomComponent.RGradientButton btnASi;
		private CustomComponent.RGradientButton btnASo;
		private CustomComponent.RGradientButton btnACr;
		private CustomComponent.RGradientButton btnAFf;
		private CustomComponent.RGradientButton btnBCodeC;
		private CustomComponent.RGradientButton btnBCodeB;
		private CustomComponent.RGradientButton btnBCodeA;
		private CustomComponent.RGradientButton btnBShift;
		private CustomComponent.RGradientButton btnBDel;
		private CustomComponent.RGradientButton btnBFnc4;
		private CustomComponent.RGradientButton btnBFnc3;
		private CustomComponent.RGradientButton btnBFnc2;
		private CustomComponent.RGradientButton btnBFnc1;
		private CustomComponent.RGradientButton btnCCodeA;
		private CustomComponent.RGradientButton btnCCodeC;
		private CustomComponent.RGradientButton btnCCodeB;
		private CustomComponent.RGradientButton btnCFnc1;
		private System.Windows.Forms.TabPage tabPage4;
		private CustomComponent.RGradientButton btnMark3;
		private CustomComponent.RGradientButton btnMark2;
		private CustomComponent.RGradientButton btnMark1;
	}
}
