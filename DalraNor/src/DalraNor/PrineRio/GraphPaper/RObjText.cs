/*
 * Draws a text string inside a graph-paper shape's rectangle, with optional vertical writing,
 * rotation by 90, 180 or 270 degrees, horizontal and vertical expansion percentages, line spacing
 * and four line-breaking modes. Paint draws the background, then the text, then lines, frame and
 * focus mark, and DrawText picks the layout, preview or print path by display mode. Each path
 * builds a StringFormat through GetStringAlignment, SetAutoWrap and SetDirectionVertical, sets the
 * rotation with SetRotate, and hands off to DrawString, which dispatches to plain, wrapped, shrunk
 * or evenly spaced drawing. Preview output, and print output that is rotated or scaled, is
 * rendered into a printer-resolution bitmap and stretched into the target rectangle. Assign,
 * SaveData and LoadData copy and persist the text settings on top of the base shape's data.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DalraNor.PrineRio.GraphPaper
{
	/// <summary>
	/// 図形（テキスト）
	/// </summary>
	public class RObjText : RObjShape, IEquatable<RObjText>
	{
		private const string version = "1.07";
		
		/// <summary>
		/// When true, text is laid out vertically: DirectionVertical is set, the two alignments are
		/// swapped, and further lines advance along X instead of Y.
		/// </summary>
		private bool isColumnarWrite = false;
		private EnumRotation rotate = EnumRotation.None;
		private EnumTextLine textChangeLine = EnumTextLine.None;
		
		private ContentAlignment textAlign = ContentAlignment.TopLeft;
		/// <summary>
		/// Expansion percentages, where 100 means no scaling. The bitmap paths divide the text
		/// rectangle and line spacing by these and then scale the drawing back up by rate/100, so
		/// the text is stretched while still filling the frame.
		/// </summary>
		private int expRateH = 100;
		private int expRateV = 100;
		/// <summary>
		/// Extra gap between lines, converted to pixels with Mm2PixAtDpi at draw time. When it
		/// converts to 0 pixels, GDI+ spaces the lines itself unless Equal mode is on.
		/// </summary>
		private double lineSpace = 0;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		/// <param name="p">親</param>
		public RObjText(RGraphPaperPanel p)
			: base(p)
		{
			// A text object starts with every border, diagonal and circle line set to None, so
			// only the text shows until lines are chosen.
			Kind = EnumObjectKind.Text;
			LeftLine = EnumLineStyle.None;
			TopLine = EnumLineStyle.None;
			RightLine = EnumLineStyle.None;
			BottomLine = EnumLineStyle.None;
			DiagonalTB = EnumLineStyle.None;
			DiagonalBT = EnumLineStyle.None;
			Circle = EnumLineStyle.None;
		}

		#region プロパティ

        /// <summary>
        /// バージョン情報を取得する
        /// </summary>
        public string Version
        {
        	get{return version;}
        }
        
		/// <summary>
		/// オブジェクトID
		/// </summary>
		public override int Id {
			get {return base.Id;}
			set {base.Id = value;}
		}
		
		/// <summary>
		/// 図形種別
		/// </summary>
		public override string KindName {
			get {return "T";}
		}


		/// <summary>
		/// 縦書き印刷するか
		/// </summary>
		public virtual bool IsColumnarWrite
		{
			get { return isColumnarWrite; }
			set { isColumnarWrite = value; }
		}

		/// <summary>
		/// 印刷回転
		/// </summary>
		public virtual EnumRotation Rotate
		{
			get { return rotate; }
			set { rotate = value; }
		}

		/// <summary>
		/// テキスト改行
		/// </summary>
		public virtual EnumTextLine TextChangeLine {
			get {return textChangeLine;}
			set {textChangeLine = value;}
		}
		
		/// <summary>
		/// テキスト表示アライメント
		/// </summary>
		public virtual ContentAlignment TextAlign
		{
			get { return textAlign; }
			set { textAlign = value; }
		}

		/// <summary>
		/// 横倍率
		/// </summary>
		public virtual int ExpRateH
		{
			get { return expRateH; }
			set { expRateH = value; }
		}

		/// <summary>
		/// 縦倍率
		/// </summary>
		public virtual int ExpRateV
		{
			get { return expRateV; }
			set { expRateV = value; }
		}


		/// <summary>
		/// 行間
		/// </summary>
		public virtual double LineSpace {
			get {return lineSpace;}
			set {lineSpace = value;}
		}
		#endregion

		#region 等価
		
		/// <summary>
		/// Two texts are equal when the base shape is equal and the vertical flag, rotation, line
		/// mode, alignment and both expansion rates all match.
		/// </summary>
		public bool Equals(RObjText other)
		{
			if (other == null)
				return false;

			if (! base.Equals(other))
				return false;
				
			if (other.IsColumnarWrite.Equals(this.isColumnarWrite) &&
			    other.Rotate.Equals(this.rotate) &&
			    other.TextChangeLine.Equals(this.textChangeLine) &&
			    other.TextAlign.Equals(this.textAlign) &&
			    other.ExpRateH.Equals(this.expRateH) &&
			    other.ExpRateV.Equals(this.expRateV))
			    return true;
			else
				return false;
		}
		public override bool Equals(object obj)
		{
			// Requires exactly the same runtime type, so a subclass instance never equals a plain
			// RObjText, even with identical settings.
			if ((obj == null) || ! this.GetType().Equals(obj.GetType()))
				return false;
			else
				return Equals((RObjText)obj);
		}
		
		public override int GetHashCode()
		{
			// XORs the same fields that Equals compares, so objects that are equal always get
			// equal hash codes.
			return base.GetHashCode() ^
				this.isColumnarWrite.GetHashCode() ^
				this.rotate.GetHashCode() ^
				this.textChangeLine.GetHashCode() ^
				this.textAlign.GetHashCode() ^
				this.expRateH.GetHashCode() ^
				this.expRateV.GetHashCode();
		}
		
		#endregion

		#region Paint共通処理
		/// <summary>
		/// 文字列描画アライメント設定
		/// </summary>
		/// <param name="sf">文字列書式設定</param>
		private void GetStringAlignment(ref StringFormat sf)
		{
			//縦横逆の場合はＸＹを入れ替えて設定する
			//ＸとＹのパターンをわかりやすく羅列しています（条件つき再帰処理で特に考えず入れた方が早いは早いですが）

			switch (textAlign)
			{
			// Text is drawn after SetRotate has rotated the Graphics, so the page-relative
			// alignment must be restated in the rotated frame. With R90 the rotated x axis runs
			// down the page and the y axis runs left, so page top-left becomes Alignment Near
			// (top) and LineAlignment Far (left). R180 flips both axes, and R270 mirrors R90.
			case ContentAlignment.TopLeft:
				if (rotate == EnumRotation.R90)
				{
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Far;
				}
				else if (rotate == EnumRotation.R180)
				{
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Far;
				}
				else if (rotate == EnumRotation.R270)
				{
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Near;
				}
				else
				{
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Near;
				}
				break;
			case ContentAlignment.TopCenter:
				if (rotate == EnumRotation.R90)
				{
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Center;
				}
				else if (rotate == EnumRotation.R180)
				{
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Far;
				}
				else if (rotate == EnumRotation.R270)
				{
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Center;
				}
				else
				{
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Near;
				}
				break;
			case ContentAlignment.TopRight:
				if (rotate == EnumRotation.R90)
				{
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Near;
				}
				else if (rotate == EnumRotation.R180)
				{
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Far;
				}
				else if (rotate == EnumRotation.R270)
				{
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Far;
				}
				else
				{
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Near;
				}
				break;
			case ContentAlignment.MiddleLeft:
				if (rotate == EnumRotation.R90)
				{
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Far;
				}
				else if (rotate == EnumRotation.R180)
				{
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Center;
				}
				else if (rotate == EnumRotation.R270)
				{
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Near;
				}
				else
				{
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Center;
				}
				break;
			// MiddleCenter is centred on both axes for every rotation.
			case ContentAlignment.MiddleCenter:
				sf.Alignment = StringAlignment.Center;
				sf.LineAlignment = StringAlignment.Center;
				break;
			case ContentAlignment.MiddleRight:
				if (rotate == EnumRotation.R90)
				{
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Near;
				}
				else if (rotate == EnumRotation.R180)
				{
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Center;
				}
				else if (rotate == EnumRotation.R270)
				{
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Far;
				}
				else
				{
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Center;
				}
				break;

			case ContentAlignment.BottomLeft:
				if (rotate == EnumRotation.R90)
				{
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Far;
				}
				else if (rotate == EnumRotation.R180)
				{
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Near;
				}
				else if (rotate == EnumRotation.R270)
				{
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Near;
				}
				else
				{
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Far;
				}
				break;
			case ContentAlignment.BottomCenter:
				if (rotate == EnumRotation.R90)
				{
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Center;
				}
				else if (rotate == EnumRotation.R180)
				{
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Near;
				}
				else if (rotate == EnumRotation.R270)
				{
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Center;
				}
				else
				{
					sf.Alignment = StringAlignment.Center;
					sf.LineAlignment = StringAlignment.Far;
				}
				break;
			case ContentAlignment.BottomRight:
				if (rotate == EnumRotation.R90)
				{
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Near;
				}
				else if (rotate == EnumRotation.R180)
				{
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Near;
				}
				else if (rotate == EnumRotation.R270)
				{
					sf.Alignment = StringAlignment.Near;
					sf.LineAlignment = StringAlignment.Far;
				}
				else
				{
					sf.Alignment = StringAlignment.Far;
					sf.LineAlignment = StringAlignment.Far;
				}
				break;
			}
			// With DirectionVertical, Alignment acts along the column and LineAlignment across the
			// columns, so the two values are swapped.
			if (this.isColumnarWrite)
			{
				StringAlignment sw = sf.Alignment;
				sf.Alignment = sf.LineAlignment;
				sf.LineAlignment = sw;
			}
		}

		/// <summary>
		/// 文字列描画フォーマット</summary>
		/// <param name="sf"></param>
		private void SetAutoWrap(ref StringFormat sf)
		{
			// Only Auto mode lets GDI+ wrap at the rectangle edge. Every other mode sets NoWrap,
			// so lines break only at explicit line feeds.
			if (textChangeLine != EnumTextLine.Auto)
				sf.FormatFlags |= StringFormatFlags.NoWrap;
		}
		private void SetDirectionVertical(ref StringFormat sf)
		{
			// Flags are OR-ed in, so this only ever adds vertical writing and never clears it.
			if (isColumnarWrite)
				sf.FormatFlags |= StringFormatFlags.DirectionVertical;
		}
		
		/// <summary>
		/// 回転表示指定
		/// </summary>
		/// <param name="g"></param>
		private Rectangle SetRotate(Graphics g, Rectangle r, Rectangle rrev)
		{
			// For no rotation and R180 the result is r unchanged. For 90 and 270 degrees it is a
			// rectangle in the rotated frame. Each rotating branch resets the transform first, so
			// any earlier transform on g is discarded.
			Rectangle wr = r;
			if (rotate == EnumRotation.R90)
			{
				// Rotates about the rectangle's top-left corner. When rrev is r with its width and
				// height swapped, the rectangle must sit at negative y. Example: r = (0,0,100,40)
				// gives wr = (0,-100,40,100); its points (x,y) map to page (-y,x), covering 0..100
				// across and 0..40 down.
				g.ResetTransform();
				g.TranslateTransform(-r.X, -r.Y, MatrixOrder.Append);
				g.RotateTransform(90f, MatrixOrder.Append);
				g.TranslateTransform(r.X, r.Y, MatrixOrder.Append);
				wr = rrev;
				wr.Y -= r.Width;
			}
			else if (rotate == EnumRotation.R180)
			{
				// R180 turns about the rectangle's centre, so the same rectangle maps onto itself
				// and needs no change.
				int mx = r.Width / 2;
				int my = r.Height / 2;
				g.ResetTransform();
				g.TranslateTransform(-r.X - mx, -r.Y - my, MatrixOrder.Append);
				g.RotateTransform(180f, MatrixOrder.Append);
				g.TranslateTransform(r.X + mx, r.Y + my, MatrixOrder.Append);
			}
			else if (rotate == EnumRotation.R270)
			{
				// R270 also turns about the top-left corner. Here rotated (x,y) lands on page
				// (y,-x), so shifting X left by r.Height brings the rectangle back over r.
				g.ResetTransform();
				g.TranslateTransform(-r.X, -r.Y, MatrixOrder.Append);
				g.RotateTransform(270f,MatrixOrder.Append);
				g.TranslateTransform(r.X, r.Y, MatrixOrder.Append);
				wr = rrev;
				wr.X -= r.Height;
			}
			return wr;
		}

		/// <summary>
		/// Measures with a 10000-pixel width limit, then shrinks r to the measured width while
		/// keeping its left edge.
		/// </summary>
		private void CalcLeftAdjustmentTextRect(Graphics g, ref Rectangle r, string value, Font font, StringFormat sf)
		{
			//文字列描画サイズの取得
			SizeF szf = g.MeasureString(value, font, 10000, sf);

			r.Width = (int)(szf.Width);
		}
		/// <summary>
		/// Uses the same measurement but keeps r's right edge. Example: Right 300 and a 120-wide
		/// string give X 180 and Width 120.
		/// </summary>
		private void CalcRightAdjustmentTextRect(Graphics g, ref Rectangle r, string value, Font font, StringFormat sf)
		{
			//文字列描画サイズの取得
			SizeF szf = g.MeasureString(value, font, 10000, sf);

			r.X = (int)(r.Right - szf.Width);
			r.Width = (int)(szf.Width);
		}

		/// <summary>
		/// Reports the available size and the measured text size along the writing direction:
		/// heights for vertical text, widths otherwise. ScaleDown mode compares the two to decide
		/// how far to shrink the font.
		/// </summary>
		private void GetFontCompSize(Graphics g, string value, Font font, StringFormat sf, Rectangle r, out float rectSize, out float compSize)
		{
			//文字列描画サイズの取得
			SizeF szf = g.MeasureString(value, font, 10000, sf);

			if ((sf.FormatFlags & StringFormatFlags.DirectionVertical) == StringFormatFlags.DirectionVertical)
			{ //縦書き時
				rectSize = r.Height;
				compSize = szf.Height;
			}
			else
			{
				rectSize = r.Width;
				compSize = szf.Width;
			}
		}

		/// <summary>
		/// 文字列を描画する。（そのまま、均等配置、自動改行、文字小さく自動）
		/// </summary>
		/// <param name="g"></param>
		/// <param name="value"></param>
		/// <param name="font"></param>
		/// <param name="sb"></param>
		/// <param name="r"></param>
		/// <param name="sf"></param>
		private void DrawString(Graphics g, string value, Font font, SolidBrush sb, Rectangle r, StringFormat sf, int lineSpacePix)
		{
			
			// Empty text returns before any measuring or drawing.
			if (value.Length <= 0)
				return; //無駄を無くすため
			
			// None, and Equal through the final else, both go to DrawStringForLineSpace, which
			// handles explicit line spacing and even character spreading.
			if (this.textChangeLine == EnumTextLine.None)
			{ //そのまま
				DrawStringForLineSpace(g, value, font, sb, r, sf, lineSpacePix);
			}
			else if (this.textChangeLine == EnumTextLine.Auto)
			{ //自動折り返し
				// Auto lets GDI+ wrap inside r and ignores lineSpacePix.
				g.DrawString(value, font, sb, r, sf);
			}
			else if (this.textChangeLine == EnumTextLine.ScaleDown)
			{ //文字を小さくして自動
				
				// font1 starts as a copy of the original font. Text that already fits is drawn at
				// the original size, and the finally block always has a font to dispose.
				Font font1 = new Font(font, font.Style);
				try
				{
					bool loop1 = true;
					do
					{ //サイズの最適値を調べる
						//文字列描画サイズの取得
						float rectSize, compSize;
						// The first measurement uses the original font, and fontSize is its line
						// height in pixels on g.
						this.GetFontCompSize(g, value, font, sf, r, out rectSize, out compSize);
						float fontSize = font.GetHeight(g);
	
						if (fontSize > 0)
						{
							// Each pass scales the size by available over measured extent and then
							// measures again, repeating because text does not shrink exactly in
							// proportion. Example: 200 px available, 250 px measured and a 20 px
							// font give 16 px; if that still measures over 200, the size shrinks
							// again.
							while (compSize > rectSize)
							{
								fontSize *=  (rectSize / compSize);
								// A zero or negative available extent drives the size to zero or
								// below. The method then returns without drawing instead of
								// looping.
								if (fontSize <= 0)
								{
									return; //無限ループの回避
								}
								font1.Dispose();
								font1 = new Font(font.Name, fontSize, font.Style, GraphicsUnit.Pixel);
	
								this.GetFontCompSize(g, value, font1, sf, r, out rectSize, out compSize);
							}
						}
						else
						{
							return;
						}
	
						//文字を描画する
						this.DrawStringForLineSpace(g, value, font1, sb, r, sf, lineSpacePix);
						// The outer loop body runs once: drawing happens after the size has
						// settled.
						loop1 = false;
					} while (loop1);
				}
				finally
				{
					font1.Dispose();
				}
			}
			else
			{
				DrawStringForLineSpace(g, value, font, sb, r, sf, lineSpacePix);
			}
		}

		/// <summary>
		/// 文字列を描画する。（均等配置）
		/// </summary>
		/// <param name="g"></param>
		/// <param name="value"></param>
		/// <param name="font"></param>
		/// <param name="sb"></param>
		/// <param name="r"></param>
		/// <param name="sf"></param>
		private void DrawStringForEqual(Graphics g, string value, Font font, SolidBrush sb, Rectangle r, StringFormat sf)
		{
			float stringWidth = 0, stringHeight = 0; //一文字分の幅と高さ
			int fixStCnt = 0; //描画を抜かす文字数（末尾調整のための文字列の位置を保持する）

			// With two or more characters, each is drawn Near-aligned from its own start point,
			// and the last character's size is kept out of the spread so it ends flush with the
			// far edge. sf is the caller's object, so these alignment changes stay in effect for
			// anything drawn with it later, including later lines.
			if (value.Length > 1) 
			{ //末尾調整			
				if (isColumnarWrite)
				{ //縦
					sf.LineAlignment = StringAlignment.Center;
					sf.Alignment = StringAlignment.Near;
					sf.FormatFlags |= StringFormatFlags.DirectionVertical;
				}
				else
				{
					//通常
					sf.Alignment = StringAlignment.Near;
				}

				string val = value.Substring(value.Length-1, 1);
				//文字列描画サイズの取得
				SizeF szf = g.MeasureString(val, font, 10000, sf);
				stringWidth = szf.Width;
				stringHeight = szf.Height;
				fixStCnt = 1;
			}
			else
			{
				// A single character is simply centred. fixStCnt stays 0, so the step below covers
				// the whole extent.
				if (isColumnarWrite)
				{ //縦
					sf.LineAlignment = StringAlignment.Center;
					sf.Alignment = StringAlignment.Center;
					sf.FormatFlags |= StringFormatFlags.DirectionVertical;
				}
				else
				{
					//通常
					sf.Alignment = StringAlignment.Center;
				}
			}
			
			//描画対象を設定する
			Rectangle wr = r;
			float size;
			float offset;
			
			// Step between character starts is (extent − last character size) / (count − 1).
			// Example: width 100, five characters and a last character 12 wide give 22, so the
			// characters start at 0, 22, 44, 66 and 88.
			if (isColumnarWrite)
			{
				//縦
				size = (wr.Height - stringHeight) / (value.Length - fixStCnt);
				offset = wr.Y;
				wr.Height = r.Height;
			}
			else
			{
				size = (wr.Width - stringWidth) / (value.Length - fixStCnt);
				offset = wr.X;
				wr.Width = r.Width;
			}
			
			// Each character is drawn into a rectangle that starts at the running offset and keeps
			// r's far edge, so Near alignment places it at its computed start.
			for (int i=0;i<value.Length;i++)
			{
				string val = value.Substring(i, 1);

				if (isColumnarWrite)
				{ //縦
					g.DrawString(val, font, sb, wr, sf);
					offset = offset + size;
					// The float offset is kept separately and truncated only when stored, so
					// rounding does not add up across many characters.
					wr.Y = (int)offset;
					wr.Height = r.Height  - (wr.Y - r.Y);
				}
				else
				{
					g.DrawString(val, font, sb, wr, sf);
					offset = offset + size;
					wr.X = (int)offset;
					wr.Width = r.Width - (wr.X - r.X);
				}
			}
		}
		
		private void DrawStringForLineSpace(Graphics g, string value, Font font, SolidBrush sb, Rectangle r, StringFormat sf, int lineSpacePix)
		{
			// With no extra spacing and a mode other than Equal, GDI+ lays out all lines itself in
			// one call.
			if ((lineSpacePix <= 0) && (this.textChangeLine != EnumTextLine.Equal))
			{ //指定なし、等間隔以外
				g.DrawString(value, font, sb, r, sf);

				return;
			}

			string returnMark = "\r\n";
			int returnMarkLen = returnMark.Length;
			// Counts CRLF pairs from the drop in length and adds one to get the segment count.
			// Example: "AB\r\nC" is 5 long and 3 without the pair, so (5−3)/2+1 = 2 segments.
			int returnMarkCnt = (value.Length - value.Replace(returnMark, "").Length)/returnMarkLen;	
			returnMarkCnt++; //文字の前後で判断するために＋１する
			List<string> strings = new List<string>();

			string remainingStr = value;
			for (int i=0;i<returnMarkCnt;i++)
			{
				// Splits off one segment per pass. A leading or doubled CRLF gives an empty
				// segment, which still takes up a line. The loop stops once the remainder is
				// empty, so a trailing CRLF adds no final empty line.
				int fInd = remainingStr.IndexOf(returnMark);
				if (fInd < 0)
				{
					strings.Add(remainingStr);
				}
				else if (fInd == 0)
				{
					strings.Add("");
				}
				else
				{
					strings.Add(remainingStr.Substring(0, fInd));
				}
				remainingStr = remainingStr.Substring(fInd + returnMarkLen);
				if (remainingStr == "")
					break;
			}

			returnMarkCnt = strings.Count; //改行数
			// The line height is truncated to whole pixels. CalcStringRectangle uses it to size
			// and align the whole block, and wkr is then narrowed to one line.
			int fHeightInt = (int)(font.GetHeight(g));
			Rectangle wkr = CalcStringRectangle(r, returnMarkCnt, fHeightInt, lineSpacePix);
			
			if (isColumnarWrite)
			{
				wkr.Width = fHeightInt;
			}
			else
			{
				wkr.Height = fHeightInt;
			}
			// Pitch from the start of one line to the start of the next.
			int wkp = fHeightInt + lineSpacePix;
			
			for (int i=0;i<strings.Count;i++)
			{
				// Empty segments draw nothing but still advance by one pitch.
				if (strings[i] != "")
				{ //空文字列の時は何もしない（改行のみの場合）
					// In Equal mode each line is spread across the part of its line slot that is
					// still inside r. A slot lying fully outside r is skipped.
					if (this.textChangeLine == EnumTextLine.Equal)
					{ //文字列均等配置時で
						//改行以外の場合
						Rectangle rw = Rectangle.Intersect(wkr, r);//描画エリアと文字表示エリアで重なった部分だけを表示対象とする
						if (!rw.IsEmpty)
						{
							DrawStringForEqual(g, strings[i], font, sb, rw, sf);
						}
					}
					else
					{
						g.DrawString(strings[i], font, sb, wkr, sf);
					}
				}
				// Vertical text advances columns along +X and horizontal text advances lines along
				// +Y. r shrinks by the same pitch, so its far edge stays fixed for the Equal-mode
				// intersection.
				if (isColumnarWrite)
				{
					r.X += wkp;
					wkr.X += wkp;
					r.Width -= wkp;
				}
				else
				{
					r.Y += wkp;
					wkr.Y += wkp;
					r.Height -= wkp;
				}
			}
		}

		/// <summary>
		/// 行間なども含めた文字列の総座標を返す
		/// </summary>
		/// <param name="r"></param>
		/// <param name="rowCount"></param>
		/// <param name="fontH"></param>
		/// <param name="lineSpacePix"></param>
		/// <returns></returns>
		private Rectangle CalcStringRectangle(Rectangle r, int rowCount, int fontH, int lineSpacePix)
		{
			Rectangle wr = r;
			// Block thickness counts every line but only the gaps between lines. Example: 3 rows
			// of 20 px with 5 px spacing give 3×25−5 = 70.
			int stringAreaSize = (rowCount * (fontH + lineSpacePix)) - lineSpacePix;

			if (isColumnarWrite)
			{
				wr.Width = stringAreaSize;
			}
			else
			{
				wr.Height = stringAreaSize;
			}
			
			//アライメントに合わせて座標を調整する
			if (isColumnarWrite)
			{ //縦書き
				// Vertical text is placed across X by the horizontal part of the alignment; left
				// alignments keep r.X.
				if (textAlign == ContentAlignment.BottomRight || textAlign == ContentAlignment.MiddleRight || textAlign == ContentAlignment.TopRight)
				{
					wr.X = r.Right - wr.Width;
				}
				else if (textAlign == ContentAlignment.BottomCenter || textAlign == ContentAlignment.MiddleCenter || textAlign == ContentAlignment.TopCenter)
				{
					wr.X = r.X + ((r.Width - wr.Width) / 2);
				}
			}
			else
			{
				// Horizontal text is placed along Y by the vertical part of the alignment. Top
				// alignments keep r.Y, and middle alignments centre with integer division.
				// Example: height 100 and block 70 give Y = r.Y + 15.
				if  (textAlign == ContentAlignment.BottomCenter || textAlign == ContentAlignment.BottomLeft || textAlign == ContentAlignment.BottomRight)
				{
					wr.Y = r.Bottom - wr.Height;
				}
				else if (textAlign == ContentAlignment.MiddleCenter || textAlign == ContentAlignment.MiddleLeft || textAlign == ContentAlignment.MiddleRight)
				{
					wr.Y = r.Y + ((r.Height - wr.Height) / 2);
				}
			}
			
			return wr;
		}
		#endregion
		
		#region オブジェクト共通処理
		/// <summary>
		/// オブジェクトの内容を別オブジェクトにコピーする。
		/// （主にコピーボタン用）
		/// </summary>
		/// <param name="obj">内容の転送先</param>
		public override void Assign(RObjBase obj)
		{
			base.Assign(obj);

			// The cast throws InvalidCastException if obj is not an RObjText; base.Assign has
			// already copied the common fields by then.
			RObjText d = (RObjText)obj;
			d.IsColumnarWrite = this.isColumnarWrite;
			d.Rotate = this.rotate;
			d.TextChangeLine = this.textChangeLine;
			
			d.TextAlign = this.textAlign;
			d.ExpRateH = this.expRateH;
			d.ExpRateV = this.expRateV;
			
			// lineSpace is written straight to the target's field rather than through the virtual
			// property.
			d.lineSpace = this.lineSpace;
		}
		
		/// <summary>
		/// 保存対象データを作る
		/// </summary>
		/// <returns></returns>
		public override ArrayList SaveData()
		{
		    ArrayList al = base.SaveData();
		    // These are appended after the base data, and LoadData must read them back in this
		    // order and with these types.
		    al.Add(this.isColumnarWrite);
		    al.Add(this.rotate);
		    al.Add(this.textChangeLine);
		    al.Add(this.textAlign);
		    al.Add(this.expRateH);
		    al.Add(this.expRateV);
			return al;
		}
		
		/// <summary>
		/// 保存対象データを設定する
		/// </summary>
		/// <param name="al"></param>
		/// <returns></returns>
		public override int LoadData(string filever, ArrayList al)
		{
            // li is the first index after the base's entries. Each cast needs the stored value to
            // unbox to that type. The returned index lets a subclass continue reading after these
            // six entries.
            int li = base.LoadData(filever, al);
            this.isColumnarWrite = (bool)al[li];li++;
            this.rotate = (EnumRotation)al[li];li++;
            this.textChangeLine = (EnumTextLine)al[li];li++;
            
            this.textAlign = (ContentAlignment)al[li];li++;
            this.expRateH = (int)al[li];li++;
            this.expRateV = (int)al[li];li++;
            
            return li;
		}
		#endregion

		#region 回転方法
		/// <summary>
		/// 回転方向
		/// </summary>
		public enum EnumRotation : int
		{
			/// <summary>回転なし </summary>
			None = 1, 
			/// <summary>90度回転 </summary>
			R90 = 2, 
			/// <summary>180度回転 </summary>
			R180 = 3, 
			/// <summary>270度回転 </summary>
			R270 = 4
		}
		#endregion

		#region テキスト改行状態
		/// <summary>
		/// テキスト改行
		/// </summary>
		public enum EnumTextLine : int
		{
			None = 0, //文字の自動折り返しをしない
			Auto = 1, //入力された文字を自動折り返し
			Equal = 2, //入力された文字を改行文字で折り返し、改行しない行では始点と終点がバランスよくなるようにスペースを詰めて表示する
			ScaleDown = 3 //折り返ししない行で指定されたフォントを小さくして折り返さないようにします
		}
		#endregion

        #region 描画

		/// <summary>
		/// 描画する
		/// </summary>
		/// <param name="g">描画対象グラフィックス</param>
		/// <param name="dpi">Dpi</param>
		/// <param name="printerDpi">PrinterDpi</param>

		public override void Paint(Graphics g, SizeF dpi, SizeF printerDpi, RGraphPaperPanel.EnumDispMode mode)
		{
			// Order matters because later calls draw on top: the text covers the background, and
			// the lines, frame and focus mark cover the text.
			DrawBackGround(g, dpi, mode);
			DrawText(g, dpi, printerDpi, mode);
			DrawShape(g, dpi, mode); //線
			DrawFrame(g, dpi, mode); //枠
			DrawObjectFocus(g, dpi, mode);
		}

		/// <summary>
		/// テキストを描く
		/// </summary>
		/// <param name="g"></param>
		/// <param name="dpi"></param>
		/// <param name="mode"></param>
		public virtual void DrawText(Graphics g, SizeF dpi, SizeF printerDpi,
		                             RGraphPaperPanel.EnumDispMode mode)
		{
			// Layout mode is the table-editing view, Print goes to the printer path, and any other
			// mode gets the preview.
			if (mode == RGraphPaperPanel.EnumDispMode.Layout)
			{ //表の作成モード
				this.DrawTextLayout(g, dpi, mode);
			}
			else if (mode == RGraphPaperPanel.EnumDispMode.Print)
			{ //印刷モード
				this.DrawTextPrint(g, dpi, mode);
			}
			else
			{ //プレビューモード
				this.DrawTextPreview(g, dpi, printerDpi, mode);
			}

		}
		public virtual void DrawTextLayout(Graphics g, SizeF dpi, RGraphPaperPanel.EnumDispMode mode)
		{
			//表示倍率の影響を余り受けない
			if (this.Parent == null) return;
			
			// Shows the object's Data only when the panel displays text data and the object uses
			// direct data; otherwise its ObjName is shown as a label.
			string val = null;
			
			//DBデータ表示指示
			if (this.Parent.IsDispTextData && this.UseData == EnumUseData.DirectData)
			{
				val =  this.Data;
			}
			else
			{ 
				val =  this.ObjName;
			}

			Rectangle r = this.ClientRectangle;
			
			Rectangle rrev = ClientRectangleRev;
			// The normal rectangle and the swapped-size rectangle both get the same line
			// adjustment, so SetRotate can use rrev for 90 and 270 degree turns.
			this.CalcRectangleAtLine(ref r, dpi, mode);
			this.CalcRectangleAtLine(ref rrev, dpi, mode);
			
			// PrintFont is rebuilt in pixels at the screen dpi, so the text size follows the
			// printed font rather than the control's Font.
			int fontHeight = (int)(PrintFont.GetHeight(dpi.Height));
			Font pFont = new Font(PrintFont.Name, fontHeight, PrintFont.Style, GraphicsUnit.Pixel);
			//行間
			int linePix = CustomClass.RResolution.Mm2PixAtDpi(this.lineSpace * 100 / this.expRateV, dpi.Height);
			
			// The clip is saved here and restored in finally, and the transform SetRotate changes
			// is reset there too, so later shapes are not clipped or rotated.
			RectangleF gClip = g.ClipBounds;
			StringFormat sf = new StringFormat();
			try
			{
				if (this.Parent == null) return;
				
				g.SetClip(RectangleF.Intersect(g.ClipBounds,r));
				using (SolidBrush sb = new SolidBrush(ForeColor))
				{
					if (this.Parent.IsDispTextData && this.UseData == EnumUseData.DirectData)
					{
						this.GetStringAlignment(ref sf);

						this.SetAutoWrap(ref sf);
						this.SetDirectionVertical(ref sf);
						r = this.SetRotate(g, r, rrev);

						// Keeps a 4-pixel margin on every side, taken in the rotated frame because
						// it is applied after SetRotate.
						r.Inflate(-4, -4);
						this.DrawString(g, val, pFont, sb, r, sf, linePix);
						
					}
					else
					{
							// The label path uses the control Font and a default StringFormat:
							// top-left, no rotation, wrapping allowed.
							g.DrawString(val, this.Font, sb, r, sf);
					}
				}
			}
			finally
			{
				g.ResetTransform();
				g.SetClip(gClip, CombineMode.Replace);
				pFont.Dispose();
				sf.Dispose();
			}
		}
		/// <summary>
		/// Previewモードのテキストを描く
		/// </summary>
		/// <param name="g"></param>
		public virtual void DrawTextPreview(Graphics g, SizeF dpi, SizeF printerDpi, RGraphPaperPanel.EnumDispMode mode)
		{
			//表示対象枠
			Rectangle w;
			//印刷対象枠
			Rectangle p = new Rectangle(0,0,
			                              CustomClass.RResolution.Mm2PixAtDpi(this.MMWidth, printerDpi.Width),
			                              CustomClass.RResolution.Mm2PixAtDpi(this.MMHeight, printerDpi.Height));
			//印刷対象回転枠
			Rectangle pr = new Rectangle(0,0,
			                               CustomClass.RResolution.Mm2PixAtDpi(this.MMHeight, printerDpi.Width),
			                               CustomClass.RResolution.Mm2PixAtDpi(this.MMWidth, printerDpi.Height));
			//拡大カ所文字列表示対象枠
			Rectangle er = new Rectangle(0,0,
			                               CustomClass.RResolution.Mm2PixAtDpi(this.MMWidth * 100/this.expRateH, printerDpi.Width),
			                               CustomClass.RResolution.Mm2PixAtDpi(this.MMHeight * 100/this.expRateV, printerDpi.Height));
			//拡大カ所回転対象文字列表示枠
			Rectangle err = new Rectangle(0,0,
			                                CustomClass.RResolution.Mm2PixAtDpi(this.MMHeight * 100/this.expRateH, printerDpi.Width),
			                                CustomClass.RResolution.Mm2PixAtDpi(this.MMWidth * 100/this.expRateV, printerDpi.Height));
			//実際の枠
			Rectangle c = this.ClientRectangle;
			// c is the on-screen target. The text itself is drawn at printer resolution into a
			// bitmap of size p and then stretched into c, so the preview follows the printed
			// layout at any zoom.
			this.CalcRectangleAtLine(ref c, dpi, mode);
			
			// The font height is in pixels at the printer's vertical dpi, matching the bitmap's
			// resolution.
			int fontHeight = (int)(PrintFont.GetHeight(printerDpi.Height));
			Font pFont = new Font(PrintFont.Name, fontHeight, PrintFont.Style, GraphicsUnit.Pixel);
			//行間
			int linePix = CustomClass.RResolution.Mm2PixAtDpi(this.lineSpace * 100 / this.expRateV, printerDpi.Height);
			
			//描画先ビットマップ
			Bitmap bmp = new Bitmap(p.Width, p.Height);
			Graphics gm = Graphics.FromImage(bmp);
			
			RectangleF gClip = g.ClipBounds;
			StringFormat sf = new StringFormat();
			
			try
			{
				g.SetClip(RectangleF.Intersect(g.ClipBounds,c));

				using (SolidBrush sb = new SolidBrush(ForeColor))
				{
					//文字列書き込み指定
					this.GetStringAlignment(ref sf);

					this.SetAutoWrap(ref sf);
					this.SetDirectionVertical(ref sf);
					// SetRotate resets gm's transform and rotates it; p's size has already been
					// used to create the bitmap.
					p = this.SetRotate(gm, p, pr);
					
					// er and err are the object's size divided by the expansion rates. Example: 50
					// mm at 200% gives 25 mm, and ScaleTransform doubles it back, so the text
					// fills the frame while drawn twice as large. For 90 and 270 degrees the
					// swapped err is shifted by its own height or width, as SetRotate does for
					// unscaled rectangles.
					if (this.rotate == EnumRotation.R90)
					{
						err.Y = err.Y - err.Height;
						w = err;
					}
					else if (this.rotate == EnumRotation.R270)
					{
						err.X = err.X - err.Width;
						w = err;
					}
					else
					{
						w = er;
					}

					// ScaleTransform prepends by default, so the scaling applies in the text's
					// rotated frame, before the rotation.
					gm.ScaleTransform(this.expRateH/100f, this.expRateV/100f);
					
					// linePix was divided by expRateV, so this scaling restores the set gap.
					// Example: 2 mm at 200% is computed as 1 mm and doubled here.
					this.DrawString(gm, this.DrawData, pFont, sb, w, sf, linePix);
					//仮想印刷サイズをDPI変換してから表示サイズをかける
					gm.ResetTransform();
					// Stretches the whole printer-resolution bitmap into c.
					g.DrawImage(bmp, c,
					           new Rectangle(0, 0, bmp.Width, bmp.Height), 
					           GraphicsUnit.Pixel);
				}
			}
			finally
			{
				gm.Dispose();
				bmp.Dispose();
				g.ResetTransform();
				g.SetClip(gClip, CombineMode.Replace);
				pFont.Dispose();
				sf.Dispose();
			}
		}
		/// <summary>
		/// 印刷モードのテキストを描く
		/// </summary>
		/// <param name="g"></param>
		/// <param name="dpi"></param>
		/// <param name="mode"></param>
		public virtual void DrawTextPrint(Graphics g, SizeF dpi, RGraphPaperPanel.EnumDispMode mode)
		{
			//印刷最適化アンチエイリアス面倒な場合はfalseにするとアンチエイリアスされない
			bool enableOpt = true;
			
			//印刷対象枠
			Rectangle p = new Rectangle(0,0,
			                              CustomClass.RResolution.Mm2PixAtDpi(this.MMWidth, dpi.Width),
			                              CustomClass.RResolution.Mm2PixAtDpi(this.MMHeight, dpi.Height));
			//印刷対象回転枠
			Rectangle pr = new Rectangle(0,0,
			                               CustomClass.RResolution.Mm2PixAtDpi(this.MMHeight, dpi.Width),
			                               CustomClass.RResolution.Mm2PixAtDpi(this.MMWidth, dpi.Height));
			//拡大カ所文字列表示対象枠
			Rectangle er = new Rectangle(0,0,
			                               CustomClass.RResolution.Mm2PixAtDpi(this.MMWidth * 100/this.expRateH, dpi.Width),
			                               CustomClass.RResolution.Mm2PixAtDpi(this.MMHeight * 100/this.expRateV, dpi.Height));
			//拡大カ所回転対象文字列表示枠
			Rectangle err = new Rectangle(0,0,
			                                CustomClass.RResolution.Mm2PixAtDpi(this.MMHeight * 100/this.expRateH, dpi.Width),
			                                CustomClass.RResolution.Mm2PixAtDpi(this.MMWidth * 100/this.expRateV, dpi.Height));
			// The page rectangle comes from the object's position and size at printer dpi, shifted
			// by OffsetX and OffsetY. Right and bottom are converted on their own and the
			// converted left and top subtracted, so the far edges land on their own converted
			// positions.
			int l = CustomClass.RResolution.Mm2PixAtDpi(this.MMLeft, dpi.Width);
			int t = CustomClass.RResolution.Mm2PixAtDpi(this.MMTop, dpi.Height);
			int w = CustomClass.RResolution.Mm2PixAtDpi(this.MMRectangle.Right, dpi.Width) - l;
			int h = CustomClass.RResolution.Mm2PixAtDpi(this.MMRectangle.Bottom, dpi.Height) - t;
			Rectangle c = new Rectangle(l + OffsetX, t + OffsetY, w, h);
			
			this.CalcRectangleAtLine(ref c, dpi, mode);
			
			int fontHeight = (int)(PrintFont.GetHeight(dpi.Height));
			Font pFont = new Font(PrintFont.Name, fontHeight, PrintFont.Style, GraphicsUnit.Pixel);
			//行間
			int linePix = CustomClass.RResolution.Mm2PixAtDpi(this.lineSpace * 100 / this.expRateV, dpi.Height);
			
			//描画先ビットマップ
			Bitmap bmp = new Bitmap(p.Width, p.Height);
			Graphics gm = Graphics.FromImage(bmp);
			RectangleF gClip = g.ClipBounds;
			StringFormat sf = new StringFormat();
			try
			{
				g.SetClip(RectangleF.Intersect(g.ClipBounds,c));
				
				if (enableOpt)
				{
					// Drawing on the bitmap's Graphics is done without smoothing.
					gm.SmoothingMode = SmoothingMode.None;
				}
				using (SolidBrush sb = new SolidBrush(ForeColor))
				{
					//文字列書き込み指定
					this.GetStringAlignment(ref sf);
					this.SetAutoWrap(ref sf);
					this.SetDirectionVertical(ref sf);
					p = this.SetRotate(gm, p, pr);
					
					// Any rotation, or an expansion rate other than 100, turns off direct drawing
					// because these need gm's transform. The 90 and 270 degree cases also swap in
					// err and shift it, as in the preview.
					if (this.rotate == EnumRotation.R90)
					{
						err.Y = err.Y - err.Height;
						er = err;
						enableOpt = false;
					}
					else if (this.rotate == EnumRotation.R180)
					{
						enableOpt = false;
					}
					else if (this.rotate == EnumRotation.R270)
					{
						err.X = err.X - err.Width;
						er = err;
						enableOpt = false;
					}

					if (this.expRateH != 100 ||
					    this.expRateV != 100)
					{
						enableOpt = false;
					}
						
					// With no rotation and no scaling, the text goes straight to the printer
					// Graphics inside c instead of through a stretched bitmap.
					if (enableOpt)
					{ //オプティマイズ時直接描画
						this.DrawString(g, this.DrawData, pFont, sb, c, sf, linePix);
					}
					else
					{
						// Same scaled bitmap path as the preview, but drawn into er, which may
						// have been replaced by err above.
						gm.ScaleTransform(this.expRateH/100f, this.expRateV/100f);
						
						this.DrawString(gm, this.DrawData, pFont, sb, er, sf, linePix);
						//仮想印刷サイズをDPI変換してから枠に収める
						gm.ResetTransform();
						g.DrawImage(bmp, c,
						            new Rectangle(0, 0, bmp.Width, bmp.Height), 
						            GraphicsUnit.Pixel);
					}
				}
			}
			finally
			{
				// Runs even after an early return or exception, releasing the bitmap and font and
				// restoring g's transform and clip for the next shape.
				gm.Dispose();
				bmp.Dispose();
				g.ResetTransform();
				g.SetClip(gClip, CombineMode.Replace);
				pFont.Dispose();
				sf.Dispose();
			}
		}

		#endregion
	}
}
