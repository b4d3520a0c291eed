/*
 * Draws a ruler strip with ticks along its bottom edge when horizontal or its right edge when
 * vertical. Ticks are stepped at the pitch RResolution.GetScreenDPM gives for Rate, starting at
 * RulerMargin and shifted by ScrollValue, with a number every ten ticks. Each property setter
 * repaints only when its value changes, and a resize also repaints. OnPaint therefore rebuilds the
 * whole strip from the stored values each time.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CustomClass;

namespace DalraNor.PrineRio.GraphPaper
{
	/// <summary>
	/// 定規パネルクラス
	/// </summary>
	public class RPanelRuler : Panel
	{
		#region クラス定数
		/// <summary>バージョン情報</summary>
		private const string version = "2.00";
		#endregion

		#region メンバ変数
		/// <summary>必要なデザイナ変数</summary>
		private IContainer components = null;
		/// <summary>外周の定規余白</summary>
		private int rulerMargin;
		/// <summary>定規の向き</summary>
		private EnumRulerOrientation orientation;
		/// <summary>定規の倍率</summary>
		private int rate = 100;
		/// <summary>定規のスクロール位置</summary>
		private Point scrollValue = new Point(0, 0);
		#endregion

		#region コンストラクタ
		/// <summary>
		/// 定規パネルクラスのコンストラクタ
		/// </summary>
		public RPanelRuler()
		{
			InitializeComponent();

			// User painting with all painting done in WM_PAINT and double buffering: the
			// background is not erased separately, and each repaint is composed off-screen before
			// being shown.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.UpdateStyles();
		}
		#endregion

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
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
			this.SuspendLayout();
			this.Font = new Font("MS UI Gothic", 8F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
			this.ResumeLayout(false);
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// バージョン
		/// </summary>
		public string Version
		{
			get { return (version); }
		}
		/// <summary>
		/// 外周の定規余白
		/// </summary>
		public int RulerMargin
		{
			get { return (this.rulerMargin); }
			set
			{
				// Invalidates only on a real change, so setting the same value again causes no
				// repaint.
				if (!value.Equals(this.rulerMargin))
				{
					this.rulerMargin = value;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// 定規の向き
		/// </summary>
		public EnumRulerOrientation Orientation
		{
			get { return (this.orientation); }
			set
			{
				if (!value.Equals(this.orientation))
				{
					this.orientation = value;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// 定規の倍率
		/// </summary>
		public int Rate
		{
			get { return (this.rate); }
			set
			{
				if (!value.Equals(this.rate))
				{
					this.rate = value;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// 定規のスクロール位置
		/// </summary>
		public Point ScrollValue
		{
			get { return (this.scrollValue); }
			set
			{
				if (!value.Equals(this.scrollValue))
				{
					this.scrollValue = value;
					this.Invalidate();
				}
			}
		}
		#endregion

		#region メソッド：パネル描画関連
		/// <summary>
		/// パネル描画処理のイベントコールバック
		/// </summary> 
		protected override void OnPaint(PaintEventArgs pe)
		{
			pe.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;

			if (this.orientation == EnumRulerOrientation.Horizontal)
			{
				drawRulerHorizontal(pe);
			}
			else
			{
				drawRulerVertical(pe);
			}
		}
		/// <summary>
		/// サイズが変更された時のイベントコールバック
		/// </summary>
		protected override void OnResize(EventArgs e)
		{
			// A size change moves the tick limits and label clipping, so the whole ruler is
			// redrawn.
			this.Invalidate();
		}
		/// <summary>
		/// 横向き定規の描画処理
		/// </summary>
		private void drawRulerHorizontal(PaintEventArgs pe)
		{
			// pDTempCur holds the exact position as a double so rounding does not accumulate over
			// many steps. pDrTempCur is the rounded pixel column and pDrTempPre the length of the
			// current tick.
			int pMaxHor, pMaxVer, pHalfMin, pQuarter;
			int pDrTempCur = this.rulerMargin;
			int pDrTempPre = this.rulerMargin;
			int pCnt = 0, pNum = 0;
			// The scroll offset shifts every position after the first; the first tick is drawn at
			// rulerMargin itself.
			double pDTempCur = this.rulerMargin + this.scrollValue.X;
			using (Pen dbPen = new Pen(this.ForeColor))
			{
				Graphics g = pe.Graphics;
				pMaxHor = this.Width - 1;
				pMaxVer = this.Height - 1;
				// With Height 21: pMaxVer is 20, so major ticks are 20, half ticks 10 and quarter
				// ticks 5 pixels long.
				pHalfMin = (int)Math.Floor((double)pMaxVer / 2);
				pQuarter = (int)Math.Floor((double)pMaxVer / 4);

				RResolution.DotInMM pScr = RResolution.GetScreenDPM(this.rate);
				enumScale pScaleMode = enumScale.full;

				// A pitch of 1 or less returns before drawing anything, including the baseline. Up
				// to 2 gives only the major tick every ten steps and no numbers. Up to 2.5 adds
				// half ticks and numbers. Above that, every step gets a tick.
				if (pScr.w <= 1 || pScr.h <= 1)
				{
					return;
				}
				else if ((pScr.w <= 2) || (pScr.h <= 2))
				{
					pScaleMode = enumScale.mil10;
				}
				else if ((pScr.w <= 2.5) || (pScr.h <= 2.5))
				{
					pScaleMode = enumScale.mil5;
				}
				while (true)
				{
					if (pCnt == 0)
					{
						pDrTempPre = pMaxVer;
					}
					else if (pCnt == 5)
					{
						if (pScaleMode == enumScale.mil10)
						{
							pDrTempPre = 0;
						}
						else
						{
							pDrTempPre = pHalfMin;
						}
					}
					else if (pScaleMode == enumScale.full)
					{
						pDrTempPre = pQuarter;
					}
					else
					{
						pDrTempPre = 0;
					}
					// Ticks left of the margin and zero-length ticks are skipped.
					if (pDrTempCur >= this.rulerMargin && pDrTempPre > 0)
					{
						g.DrawLine(dbPen,
								   new Point(pDrTempCur, pMaxVer),
								   new Point(pDrTempCur, pMaxVer - pDrTempPre));
					}
					// With margin 10, scroll 0 and pitch 3, ticks fall at 10, 13, 16 and so on,
					// and step ten lands at 40. Floor(x + 0.5) rounds halves up, so pitch 2.6 puts
					// the second tick at Floor(13.1) = 13.
					pDTempCur += pScr.w;
					pDrTempCur = (int)Math.Floor(pDTempCur + 0.5);
					// Stops before the last pixel column; the baseline covers that edge.
					if (pDrTempCur >= pMaxHor)
					{
						break;
					}
					pCnt++;
					// Every ten steps the counter wraps and the label grows by ten. The label
					// belongs to the major tick drawn at this same position on the next loop pass.
					if (pCnt > 9)
					{
						pCnt = 0;
						pNum += 10;
						if (pScaleMode != enumScale.mil10)
						{
							using (StringFormat pSF = new StringFormat())
							{
								Size pSize = TextRenderer.MeasureText(g, pNum.ToString(), this.Font);
								// The label box ends at the tick, so the number sits just left of
								// it; in the example above, "10" is centred in a box whose right
								// edge is x = 40.
								Rectangle pR = new Rectangle(
													pDrTempCur - pSize.Width,
													0,
													pSize.Width,
													pSize.Height);
								// Trimmed at the client's right edge, and skipped entirely if its
								// left edge would fall inside the margin.
								if (pR.Right > this.ClientRectangle.Right)
								{
									pR.Width = this.ClientRectangle.Right - pR.Left;
								}
								if (pR.Left >= this.rulerMargin)
								{
									pSF.Alignment = StringAlignment.Center;
									pSF.LineAlignment = StringAlignment.Center;
									using (SolidBrush brush = new SolidBrush(this.ForeColor))
									{
										pe.Graphics.DrawString(
													pNum.ToString(),
													this.Font,
													brush,
													pR,
													pSF);
									}
								}
							}
						}
					}
				}
				// Baseline along the bottom edge, drawn after all ticks.
				g.DrawLine(dbPen, new Point(0, pMaxVer), new Point(pMaxHor, pMaxVer));
			}
		}
		/// <summary>
		/// 縦向き定規の描画処理
		/// </summary>
		private void drawRulerVertical(PaintEventArgs pe)
		{
			int pMaxHor, pMaxVer, pHalfMin, pQuarter;
			int pDrTempCur = this.rulerMargin;
			int pDrTempPre = this.rulerMargin;
			int pCnt = 0, pNum = 0;
			// Same stepping as the horizontal ruler, but along Y using pScr.h and ScrollValue.Y;
			// ticks grow leftward from the right edge, with lengths taken from the width.
			double pDTempCur = this.rulerMargin + this.scrollValue.Y;
			using (Pen dbPen = new Pen(this.ForeColor))
			{
				Graphics g = pe.Graphics;
				pMaxHor = this.Width - 1;
				pMaxVer = this.Height - 1;
				pHalfMin = (int)Math.Floor((double)pMaxHor / 2);
				pQuarter = (int)Math.Floor((double)pMaxHor / 4);

				RResolution.DotInMM pScr = RResolution.GetScreenDPM(this.rate);
				enumScale pScaleMode = enumScale.full;

				// Same thresholds as the horizontal ruler, except that a pitch of exactly 2.5
				// selects full mode here, because this test uses < instead of <=.
				if (pScr.w <= 1 || pScr.h <= 1)
				{
					return;
				}
				else if ((pScr.w <= 2) || (pScr.h <= 2))
				{
					pScaleMode = enumScale.mil10;
				}
				else if ((pScr.w < 2.5) || (pScr.h < 2.5))
				{
					pScaleMode = enumScale.mil5;
				}
				while (true)
				{
					if (pCnt == 0)
					{
						pDrTempPre = pMaxHor;
					}
					else if (pCnt == 5)
					{
						if (pScaleMode == enumScale.mil10)
						{
							pDrTempPre = 0;
						}
						else
						{
							pDrTempPre = pHalfMin;
						}
					}
					else if (pScaleMode == enumScale.full)
					{
						pDrTempPre = pQuarter;
					}
					else
					{
						pDrTempPre = 0;
					}
					if (pDrTempCur >= this.rulerMargin)
					{
						g.DrawLine(dbPen,
								   new Point(pMaxHor, pDrTempCur),
								   new Point(pMaxHor - pDrTempPre, pDrTempCur));
					}
					pDTempCur += pScr.h;
					pDrTempCur = (int)Math.Floor(pDTempCur + 0.5);
					if (pDrTempCur >= pMaxVer)
					{
						break;
					}
					pCnt++;
					if (pCnt > 9)
					{
						pCnt = 0;
						pNum += 10;
						if (pScaleMode != enumScale.mil10)
						{
							using (StringFormat pSF = new StringFormat())
							{
								// Rotating by -90 maps (x, y) to device (y, -x). A box starting at
								// x = -pDrTempCur therefore covers device rows from pDrTempCur
								// minus its width up to pDrTempCur, so the number reads bottom to
								// top and ends at the tick.
								g.RotateTransform(-90.0f);
								Size pSize = TextRenderer.MeasureText(g, pNum.ToString(), this.Font);
								Rectangle pR = new Rectangle(
													-pDrTempCur,
													0,
													pSize.Width,
													pSize.Height);
								if (pR.Bottom > this.ClientRectangle.Bottom)
								{
									pR.Height = this.ClientRectangle.Bottom - pR.Top;
								}
								// -pR.Right is the device row of the label's upper end, so a label
								// that would reach into the top margin is not drawn.
								if (-pR.Right >= this.rulerMargin)
								{
									pSF.Alignment = StringAlignment.Center;
									pSF.LineAlignment = StringAlignment.Center;
									using (SolidBrush brush = new SolidBrush(this.ForeColor))
									{
										pe.Graphics.DrawString(
													pNum.ToString(),
													this.Font,
													brush,
													pR,
													pSF);
									}
								}
								// Undoes the rotation so the following ticks and the baseline are
								// drawn in unrotated coordinates.
								g.RotateTransform(90.0f);
							}
						}
					}
				}
				// Baseline along the right edge.
				g.DrawLine(dbPen, new Point(pMaxHor, 0), new Point(pMaxHor, pMaxVer));
			}
		}
		#endregion

		#region 列挙体
		/// <summary>定規の向き列挙型</summary>
		public enum EnumRulerOrientation
		{
			/// <summary>横向き</summary>
			Horizontal = 0,
			/// <summary>縦向き</summary>
			Vertical = 1 //縦
		}
		/// <summary>スケール可視化列挙型</summary>
		enum enumScale
		{
			/// <summary>１ピッチ表示</summary>
			full = 0,
			/// <summary>５ピッチ表示</summary>
			mil5 = 1,
			/// <summary>１０ピッチ表示</summary>
			mil10 = 2
		}
		#endregion
	}
}
