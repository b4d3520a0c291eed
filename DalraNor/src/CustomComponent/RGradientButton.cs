/*
 * Makes a Windows Forms button that paints its own face over whatever the base Button draws.
 * OnPaint draws in a fixed order: base painting, then the background (a gradient, or a stretched
 * background image), the Image property, an optional text shadow, the text, a hover or press
 * overlay, and a dotted focus rectangle. Each later layer covers the earlier ones. The appearance
 * properties store values in private fields and call Invalidate, so a change takes effect on the
 * next OnPaint. The mouse and focus overrides change drawMouseState or focus, then repaint;
 * DrawEnabled and DrawFocus read that state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace CustomComponent
{
	public class RGradientButton : Button
	{	
		#region コントロールパブリック

		/// <summary>
		/// 管理バージョンです。
		/// </summary>
		[
		Category("カスタム"),
		Description("管理バージョンです。"),
		DefaultValue("3.00")		
		]
		public string Version
		{
			// Only a getter is defined, so the value is the constant version and cannot be set.
			get
			{
				return version;
			}
		}

		/// <summary>
		/// グラデーションの描画モードです
		/// </summary>	
		[
		Category("カスタム"),
		Description("グラデーションの描画モードです。"),
		DefaultValue(true)
		]
		public LinearGradientMode GradientMode
		{
			get
			{
				return this.gradientMode;
			}

			set
			{
				// An unchanged value returns without Invalidate, so assigning the same value
				// causes no repaint; the setters down to BGStretch follow this pattern.
				if(value.Equals(this.gradientMode)){
				}
				else
				{
					this.gradientMode = value;

					this.Invalidate();
				}				
			}
		}

		/// <summary>
		/// グラデーション開始の色です。
		/// </summary>
		[
		Category("カスタム"),
		Description("グラデーション開始の色です。"),
		DefaultValue(typeof(System.Drawing.Color),"168, 186, 212")
		]
		public Color StartColor
		{
			get
			{
				return this.startColor;
			}

			set
			{
				if(value.Equals(this.startColor)){
				}
				else
				{
					this.startColor = value;

					this.Invalidate();
				}				
			}
		}

		/// <summary>
		/// グラデーション終了の色です。
		/// </summary>
		[
		Category("カスタム"),
		Description("グラデーション終了の色です。"),
		DefaultValue(typeof(System.Drawing.Color),"White")
		]
		public Color EndColor
		{
			get
			{
				return this.endColor;
			}

			set
			{
				if(value.Equals(this.endColor)){
				}
				else
				{
					this.endColor = value;

					this.Invalidate();
				}				
			}
		}

		/// <summary>
		/// Disalbed時のグラデーション開始の色です。
		/// </summary>
		[
		Category("カスタム"),
		Description("Disalbed時のグラデーション開始の色です。"),
		DefaultValue(typeof(System.Drawing.Color),"224, 224, 224")
		]
		public Color StartDisabledColor
		{
			get
			{
				return this.startDisabledColor;
			}

			set
			{
				if(value.Equals(this.startDisabledColor)){
				}
				else
				{
					this.startDisabledColor = value;

					this.Invalidate();
				}				
			}
		}

		/// <summary>
		/// Disalbed時のグラデーション終了の色です。
		/// </summary>
		[
		Category("カスタム"),
		Description("Disalbed時のグラデーション終了の色です。"),
		DefaultValue(typeof(System.Drawing.Color),"White")
		]
		public Color EndDisabledColor
		{
			get
			{
				return this.endDisabledColor;
			}

			set
			{
				if(value.Equals(this.endDisabledColor))
				{
				}
				else
				{
					this.endDisabledColor = value;

					this.Invalidate();
				}				
			}
		}

		/// <summary>
		/// Disalbed時の文字の色です。
		/// </summary>
		[
		Category("カスタム"),
		Description("Disalbed時の文字の色です。"),
		DefaultValue(typeof(System.Drawing.Color),"Gray")
		]
		public Color DisabledForeColor
		{
			get
			{
				return this.disabledForeColor;
			}

			set
			{
				if(value.Equals(this.disabledForeColor)){
				}
				else
				{
					this.disabledForeColor = value;

					this.Invalidate();
				}				
			}
		}		

		/// <summary>
		/// マウスカーソルがコントロール上にあるときの枠の色です。
		/// </summary>
		[
		Category("カスタム"),
		Description("マウスカーソルがコントロール上にあるときの枠の色です。"),
		DefaultValue(typeof(System.Drawing.Color),"200, 255, 208, 144")
		]
		public Color MouseEnterColor
		{
			get
			{
				return this.mouseEnterColor;
			}

			set
			{
				if(value.Equals(this.mouseEnterColor))
				{
				}
				else
				{
					this.mouseEnterColor = value;

					this.Invalidate();
				}				
			}
		}		

		/// <summary>
		/// フォーカス時の色設定を有効にするか判断します。
		/// </summary>
		[
		Category("カスタム"),
		Description("フォーカス時の色設定を有効にするか判断します。"),
		DefaultValue(false)
		]
		public bool UseForcusColor
		{
			// Only RenderGradientBackground reads this, and only while the button is enabled and
			// focused; it swaps just the start color, and the end color stays EndColor.
			get
			{
				return this.useFocusColor;
			}

			set
			{
				if(value.Equals(this.useFocusColor)){
				}
				else
				{
					this.useFocusColor = value;

					this.Invalidate();
				}				
			}
		}

		/// <summary>
		/// フォーカス時のグラデーション開始の色です。
		/// </summary>
		[
		Category("カスタム"),
		Description("フォーカス時のグラデーション開始の色です。"),
		DefaultValue(typeof(System.Drawing.Color),"Red")
		]
		public Color FocusColor
		{
			// Has no visible effect while BackgroundImage is set, because the gradient is not
			// painted then.
			get
			{
				return this.focusColor;
			}

			set
			{
				if(value.Equals(this.focusColor)){
				}
				else
				{
					this.focusColor = value;

					this.Invalidate();
				}				
			}
		}		

		/// <summary>
		/// フォーカス時の線の色です。
		/// </summary>
		[
		Category("カスタム"),
		Description("フォーカス時の線の色です。"),
		DefaultValue(typeof(System.Drawing.Color),"Black")
		]
		public Color FocusLineColor
		{
			// DrawFocus uses this whenever the button is focused, whether or not UseForcusColor is
			// true.
			get
			{
				return this.focusLineColor;
			}

			set
			{
				if(value.Equals(this.focusLineColor)){
				}
				else
				{
					this.focusLineColor = value;

					this.Invalidate();
				}				
			}
		}		

		/// <summary>
		/// 背景画像をボタンに合わせるかを判断します。
		/// </summary>
		[
		Category("カスタム"),
		Description("背景画像をボタンに合わせるかを判断します。"),
		DefaultValue(false)
		]
		public bool BGStretch
		{
			// When this is false and BackgroundImage is set, OnPaint paints no background of its
			// own and leaves what base.OnPaint drew.
			get
			{
				return this.stretchFlag;
			}

			set
			{
				if(value.Equals(this.stretchFlag)){
				}
				else
				{
					this.stretchFlag = value;

					this.Invalidate();
				}				
			}
		}

		/// <summary>
		/// テキストの影を描画するか判断します。
		/// </summary>
		[
		Category("カスタム"),
		Description("テキストの影を描画するか判断します。"),
		DefaultValue(false)
		]
		public bool IsDrawStringShadow
		{
			get
			{
				return this.isDrawStringShadow;
			}
			// Unlike the setters above, this one has no equality check, so every assignment
			// repaints; the same holds for the next two properties.
			set
			{
				this.isDrawStringShadow = value;
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// テキストの影の色です。
		/// </summary>
		[
		Category("カスタム"),
		Description("テキストの影の色です。"),
		DefaultValue(typeof(Color),"30,128,128,128")
		]		
		public Color StringShadowColor
		{
			get
			{
				return this.stringShadowColor;
			}
			set
			{
				this.stringShadowColor = value;
				this.Invalidate();
			}
		}
		
		/// <summary>
		/// テキストの影の位置です。
		/// </summary>
		[
		Category("カスタム"),
		Description("テキストの影の位置です。"),
		DefaultValue(typeof(Point),"2, 2")
		]		
		public Point StringShadowPos
		{
			get
			{
				return this.stringShadowPos;
			}
			// Added to the X and Y of the text rectangle; the initial (2,2) moves the shadow 2
			// pixels right and 2 pixels down.
			set
			{
				this.stringShadowPos = value;
				this.Invalidate();
			}
		}

		/// <summary>
		///均等割付を判断します。 
		/// </summary>
		[
		Category("カスタム"),
		Description("均等割付を判断します。"),
		DefaultValue(false)
		]		
		public bool IsEqualLayoutString
		{
			get
			{
				return this.isEqualLayoutString;
			}
			// When true, DrawString ignores TextAlign and places each character in its own
			// equal-width cell.
			set
			{
				this.isEqualLayoutString = value;
				this.Invalidate();
			}
		}
		#endregion

		#region コントロール
		/// <summary>
		/// Backing fields read on every paint; these initializers are the values in effect until a
		/// setter changes them.
		/// </summary>
		private LinearGradientMode gradientMode = LinearGradientMode.BackwardDiagonal;
		private Color startColor = Color.FromArgb(168, 186, 212);
		private Color endColor = Color.White;
		private Color startDisabledColor = Color.FromArgb(224, 224, 224);
		private Color endDisabledColor = Color.White;
		private Color disabledForeColor = Color.Gray;
		/// <summary>
		/// Alpha 200 makes the hover border partly see-through.
		/// </summary>
		private Color mouseEnterColor = Color.FromArgb(200, 255, 208, 144);
		private Color focusColor	= Color.Red;
		private Color focusLineColor =	Color.Black;

		/// <summary>
		/// Alpha 30 keeps the shadow faint.
		/// </summary>
		private Color stringShadowColor = Color.FromArgb(30,Color.Gray);
		private Point stringShadowPos = new Point(2,2);
		#endregion	
			
		public RGradientButton()
		{
			InitializeComponent();		
		}

		protected override void OnPaint(PaintEventArgs pe)
		{		
			base.OnPaint(pe);

			Rectangle r1 = new Rectangle(0,0,this.ClientRectangle.Width - 1,this.ClientRectangle.Height - 1);

			Color c;

			// A background image takes priority over the gradient; the gradient is painted only
			// when no image is set.
			if(this.BackgroundImage != null){

				if(this.stretchFlag){
					Rectangle newRectangle = this.ClientRectangle;
					// Shrinks 3 pixels on each side; for a 100x30 client area the image fills
					// (3,3) with size 94x24.
					newRectangle.Inflate(-3,-3);

					pe.Graphics.DrawImage(this.BackgroundImage,newRectangle);
				}
			}
			else{
				this.RenderGradientBackground(pe);
			}
		
			// The image is drawn after the background so that it sits on top of it.
			DrawImage(pe);
			
			if(this.Enabled){
				c = this.ForeColor;
			}
			else{
				c = this.disabledForeColor;
			}		

			if(this.isDrawStringShadow){

				// The shadow is drawn before the main text so that the main text covers it where
				// they overlap.
				Rectangle newRectangle = this.ClientRectangle;
				newRectangle.X += stringShadowPos.X;
				newRectangle.Y += stringShadowPos.Y;
				DrawString(pe,this.stringShadowColor,newRectangle);
				
			}
			
			this.DrawString(pe,c,this.ClientRectangle);
			
			// The hover and press overlay comes after the text, so the press darkening also covers
			// the text.
			this.DrawEnabled(pe);

			this.DrawFocus(pe);
		}

		/// <summary>
		/// The repaint lets DrawFocus and the focus gradient color appear as soon as focus arrives.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);

			this.Invalidate();
		}

		/// <summary>
		/// The repaint removes the focus rectangle and focus color when focus leaves.
		/// </summary>
		protected override void OnLeave(EventArgs e)
		{
			base.OnLeave(e);

			this.Invalidate();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);

			// Enter makes DrawEnabled add the hover border on the next paint.
			this.drawMouseState = EnumMouseState.Enter;

			this.Invalidate();

		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);

			this.drawMouseState = EnumMouseState.Leave;

			this.Invalidate();

		}

		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			base.OnMouseDown(mevent);

			// Down makes DrawEnabled darken the whole face instead of drawing the hover border.
			this.drawMouseState = EnumMouseState.Down;

			this.Invalidate();
		}

		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			base.OnMouseUp(mevent);

			// This resets to Leave even if the cursor is still over the button, so the hover
			// border does not return until the next MouseEnter.
			this.drawMouseState = EnumMouseState.Leave;

			this.Invalidate();
		}
		
		/// <summary>
		/// グラデーション描画
		/// </summary>
		/// <param name="e">The event arguments</param>
		private void RenderGradientBackground(PaintEventArgs e)
		{
			// Picks the colors by Enabled and Focused state, then fills an inset rectangle with a
			// brush sized to the full control.
			Graphics g = e.Graphics;

			int h	= this.Height;
			int w	= this.Width;

			// The fill area is one pixel short of the client size; for a 100x30 client area this
			// is (0,0,99,29), and inset by 3 it becomes (3,3,93,23).
			Rectangle clientRectangle = new Rectangle(0,0,this.ClientRectangle.Width - 1,this.ClientRectangle.Height - 1);
		
			// Flat buttons are filled edge to edge; other styles keep a 3-pixel margin, where
			// base.OnPaint's drawing stays visible.
			if(this.FlatStyle != FlatStyle.Flat)
			{
				clientRectangle.Inflate(-3,-3);
			}

			Color c1;
			Color c2;

			// A disabled button ignores the focus color and uses the disabled pair.
			if(this.Enabled){

				if(this.Focused && this.useFocusColor){
					c1 = this.focusColor;
				}
				else
				{
					c1 = this.startColor;
				}

				c2 = this.endColor;
			}
			else{
				c1 = this.startDisabledColor;
				c2 = this.endDisabledColor;
			}

			// The brush covers the whole Width x Height, so the gradient runs across the full
			// control even though only the inset area is filled.
			Rectangle r1 =  new Rectangle(0,0,w,h);

			using(LinearGradientBrush gb = new LinearGradientBrush(r1,c1,c2,this.gradientMode))
			{
				g.FillRectangle(gb,clientRectangle);
			}

		}

		/// <summary>
		/// Draws nothing when disabled or when the state is Leave.
		/// </summary>
		private void DrawEnabled(PaintEventArgs e)
		{
			if(this.Enabled)
			{
				Rectangle clientRectangle = new Rectangle(0,0,this.ClientRectangle.Width - 1,this.ClientRectangle.Height - 1);

				switch(this.drawMouseState)
				{
					case EnumMouseState.Enter:			
					
						// Each drawing method sets SmoothingMode for itself, because it stays on
						// the shared Graphics for the later steps.
						e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

						using(Pen p = new Pen(this.mouseEnterColor))
						{
							p.DashStyle	= DashStyle.Solid;

							Rectangle dr = clientRectangle;
							// A 2-pixel pen on a rectangle inset by 3 keeps the border inside the
							// margin that the gradient leaves.
							dr.Inflate(-3,-3);

							p.Width	= 2;
							e.Graphics.DrawRectangle(p,dr);
						}

						break;

					case EnumMouseState.Down:
					
						e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

						// Black at alpha 30 darkens what is already painted without hiding it.
						using(SolidBrush sb = new SolidBrush(Color.FromArgb(30,0,0,0)))
						{
							e.Graphics.FillRectangle(sb,clientRectangle);
						}

						break;
				}
					
			}
		}

		/// <summary>
		/// Runs last in OnPaint, so the dotted line lies over any hover border at the same 3-pixel
		/// inset.
		/// </summary>
		private void DrawFocus(PaintEventArgs e)
		{
			if(this.Focused)
			{
				Rectangle clientRectangle = new Rectangle(0,0,this.ClientRectangle.Width-1,this.ClientRectangle.Height-1);

				e.Graphics.SmoothingMode = SmoothingMode.None;

				using(Pen p = new Pen(this.focusLineColor))
				{
					p.DashStyle	= DashStyle.Dot;

					Rectangle dr = clientRectangle;
					dr.Inflate(-3,-3);

					p.Width			= 1;
					e.Graphics.DrawRectangle(p,dr);
				}
			}
		}

		/// <summary>
		/// Places the Image by ImageAlign with a 4-pixel margin, then fades it when the button is
		/// disabled.
		/// </summary>
		private void DrawImage(PaintEventArgs e)
		{
			if(this.Image == null)
			{
				return;
			}

			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;

			// w and h start as the free space around the image; each alignment turns them into the
			// top-left offset.
			int w = this.ClientRectangle.Width - this.Image.Width;
			int h = this.ClientRectangle.Height - this.Image.Height;
			
			if(this.ImageAlign == ContentAlignment.TopLeft){
				w = 4;
				h = 4;
			}
			else if(this.ImageAlign == ContentAlignment.TopCenter){
				w /= 2;
				h = 4;
			}
			else if(this.ImageAlign == ContentAlignment.TopRight){
				w -= 4;
				h = 4;
			}
			else if(this.ImageAlign == ContentAlignment.MiddleLeft){
				w = 4;
				h /= 2;
			}
			else if(this.ImageAlign == ContentAlignment.MiddleCenter){
				// For a 100x30 client area and a 16x16 image, w=84 and h=14; MiddleCenter gives
				// (42,7) and BottomRight gives (80,10).
				w /= 2;
				h /= 2;
			}
			else if(this.ImageAlign == ContentAlignment.MiddleRight){
				w -= 4;
				h /= 2;
			}
			else if(this.ImageAlign == ContentAlignment.BottomLeft){
				w = 4;
				h -= 4;
			}
			else if(this.ImageAlign == ContentAlignment.BottomCenter){
				w /= 2;
				h -= 4;
			}
			else if(this.ImageAlign == ContentAlignment.BottomRight){
				w -= 4;
				h -= 4;
			}			

			e.Graphics.DrawImage(this.Image,w,h);
			
			// When disabled, a semi-transparent (alpha 100) disabled gradient covers the image and
			// background; text is drawn afterward, so it is not faded.
			if(!this.Enabled){
				using(LinearGradientBrush gb = new LinearGradientBrush(new Rectangle(0, 0,this.Width,this.Height),
					Color.FromArgb(100,this.startDisabledColor),Color.FromArgb(100,this.endDisabledColor),this.gradientMode)){

					Rectangle clientRectangle = new Rectangle(0,0,this.ClientRectangle.Width - 1,this.ClientRectangle.Height - 1);

					if(this.FlatStyle != FlatStyle.Flat)
					{
						clientRectangle.Inflate(-3,-3);
					}

					e.Graphics.FillRectangle(gb,clientRectangle);
				}
			}

		}		

		/// <summary>
		/// Called twice per paint when a shadow is on: once with the shadow color and an offset
		/// rectangle, then with the real color; r is a copy, so inflating it does not affect the
		/// caller.
		/// </summary>
		private void DrawString(PaintEventArgs e,Color c,Rectangle r)
		{
			using(StringFormat strFormat = new StringFormat())
			{

				// The nine TextAlign values map to horizontal Alignment and vertical LineAlignment
				// as Near, Center or Far.
				if(!this.isEqualLayoutString)
				{

					if(this.TextAlign == ContentAlignment.TopLeft){
						strFormat.Alignment		 = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Near;
					} else if(this.TextAlign == ContentAlignment.TopCenter){
						strFormat.Alignment		 = StringAlignment.Center;
						strFormat.LineAlignment = StringAlignment.Near;
					}
					else if(this.TextAlign == ContentAlignment.TopRight){
						strFormat.Alignment		 = StringAlignment.Far;
						strFormat.LineAlignment = StringAlignment.Near;
					}
					else if(this.TextAlign == ContentAlignment.MiddleLeft){
						strFormat.Alignment		 = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Center;
					}
					else if(this.TextAlign == ContentAlignment.MiddleCenter){
						strFormat.Alignment		 = StringAlignment.Center;
						strFormat.LineAlignment = StringAlignment.Center;
					}
					else if(this.TextAlign == ContentAlignment.MiddleRight){
						strFormat.Alignment		 = StringAlignment.Far;
						strFormat.LineAlignment = StringAlignment.Center;
					}
					else if(this.TextAlign == ContentAlignment.BottomLeft){
						strFormat.Alignment		 = StringAlignment.Near;
						strFormat.LineAlignment = StringAlignment.Far;
					}
					else if(this.TextAlign == ContentAlignment.BottomCenter){
						strFormat.Alignment		 = StringAlignment.Center;
						strFormat.LineAlignment = StringAlignment.Far;
					}
					else if(this.TextAlign == ContentAlignment.BottomRight){
						strFormat.Alignment		 = StringAlignment.Far;
						strFormat.LineAlignment = StringAlignment.Far;
					}
				}
				else
				{
					strFormat.Alignment		= StringAlignment.Center;
					strFormat.LineAlignment = StringAlignment.Center;
				}

				using(SolidBrush fb = new SolidBrush(c)){
									
					if(!this.isEqualLayoutString){
						// Normal text is kept 4 pixels inside the given rectangle.
						r.Inflate(-4,-4);
						e.Graphics.DrawString(this.Text,this.Font,fb,r,strFormat);
					}
					else
					{	
						// Equal layout keeps 8 pixels clear at each side; for a 100-pixel width
						// and the text "ABCD", the step is 84/4 = 21 and the cells start at 8, 29,
						// 50 and 71.
						r.X += 8;

						//	文字の出力位置を「均等割付」するための値
						float posStep	= (float)(this.ClientRectangle.Width - 16) / this.Text.Length;
						// The running position is kept as a float and truncated only when
						// assigned, so rounding does not build up across characters.
						float posWork	=  r.X;
						r.Width			= (int)posStep;
					
						// With empty Text the loop runs zero times and nothing is drawn; each
						// character is centered in its own cell at the full rectangle height.
						for(int i=0;i < Text.Length;i++){

							String drawString 	= this.Text.Substring(i,1);

							e.Graphics.DrawString(drawString,this.Font,fb,r,strFormat);

							posWork += posStep;
							r.X			= (int)posWork;
						}
					}
				}

			}

		}	

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// デザイナでの使用のためだけに必要です。
		/// このメソッドの内容をコード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// RGradientButton
			// 
			this.ResumeLayout(false);
		}

		/// <summary> 
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true; base.Dispose runs in
			// both cases.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// All four flags start false, so the focus color, image stretching, shadow and equal
		/// layout are off until set.
		/// </summary>
		private bool useFocusColor = false;
		private bool stretchFlag = false;
		private bool isDrawStringShadow = false;
		private bool isEqualLayoutString = false;

		private const string version = "3.00";

		/// <summary>
		/// Leave draws no overlay, Enter draws the hover border and Down draws the press shading.
		/// </summary>
		private enum EnumMouseState
		{
			Leave	= 0,
			Enter	= 1,
			Down	= 2
		};

		/// <summary>
		/// Starts at Leave, so a new button shows no overlay until the mouse enters it.
		/// </summary>
		private EnumMouseState drawMouseState = EnumMouseState.Leave;
	}
}
