/*
 * Turns a WinForms panel into a label design surface. Layout objects are placed in millimetres,
 * drawn over a grid scaled by the zoom rate and the screen DPI, and then previewed or printed in a
 * grid of labels on a sheet. The mode field picks which of DrawLayout, DrawLabel or DrawPaper
 * OnPaint runs, and the mouse overrides edit objects only in Layout mode. Three lists hold the
 * same object instances: objects (insertion order, used for saving and data lookup), sorts
 * (z-order) and selectObjects (the group). Merge rows are read from a file on a delegate worker
 * into dataList, which painting locks, and sequence numbers come from MakeSequenceData;
 * SetObjectPrintData fills each object's DrawData for one row index. Printing runs InitLabelPrint,
 * then DrawPrint once per page, then EndLabelPrint, and layouts are saved and loaded with
 * BinaryFormatter behind a type-limiting binder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using DalraNor.PrineRio;
using CustomClass;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;


//  ***********************************************************************
//  *                                                                     *
//  *     クラス  ：  RGraphPaperPanel                                    *
//  *     概略    ：                                                      *
//  *     作成日  ：  2015/05/11                                          *
//  *     特記    ：  グラフ用紙パネルコントロール                        *
//  *             ：  この用紙パネルにデータ、オブジェクトを乗せてデザイン*
//  *             ：                                                      *
//  ***********************************************************************
namespace DalraNor.PrineRio.GraphPaper
{
	/// <summary>
	/// グラフ用紙パネルクラス
	/// </summary>
	public class RGraphPaperPanel : Panel, IEquatable<RGraphPaperPanel>
	{
		#region コンストラクタ

		/// <summary>
		/// コンストラクタです。
		/// </summary>
		public RGraphPaperPanel()
		{

			// Creates the components container first; Dispose reaches _Dispose only when
			// components is non-null, so skipping this would leave the fonts, objects and labels
			// undisposed.
			InitializeComponent();

			// UserPaint with AllPaintingInWmPaint lets OnPaint own every pixel with no separate
			// background erase, and the double buffer sits on top of the panel's own back-buffer
			// bitmap; UpdateStyles applies the flags at once.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			this.UpdateStyles();

			// The screen DPI is captured once and used by every mm-to-pixel conversion in layout
			// and preview painting and by SetPaperSize.
			this.dispDpi = RResolution.GetScreenDPI();

			this.AutoScroll = true;

			// labelFirst is a 1x1 transparent label pinned at (0,0). AutoScroll shifts child
			// controls as the panel scrolls, so its Location always equals the scroll offset,
			// which PaperScrollValue hands to all drawing code.
			this.labelFirst = new Label();
			this.labelFirst.Location = new Point(0, 0);
			this.labelFirst.Size = new Size(1, 1);
			this.labelFirst.BackColor = Color.Transparent;
			this.Controls.Add(this.labelFirst);

			// labelEnd is the far-corner marker: SetPaperSize moves it just past the paper's
			// bottom-right corner so AutoScroll's scrollable area covers the whole paper.
			this.labelEnd = new Label();
			this.labelEnd.Text = "";
			this.labelEnd.BackColor = Color.Transparent;
			// SetPaperSize reads PaperScrollValue from labelFirst, so labelFirst must already
			// exist; with no objects yet and the default Layout mode, the extent is just the paper
			// size.
			this.SetPaperSize();
			this.Controls.Add(this.labelEnd);


			// All six header and footer fonts start as 9 pt in the default control font.
			// DataCrear, Assign and the font setters always dispose the old font before assigning
			// a new one, so these fields are never null after construction.
			this.headerFontLeft = new Font(Control.DefaultFont.Name, 9.0f);
			this.headerFontCenter = new Font(Control.DefaultFont.Name, 9.0f);
			this.headerFontRight = new Font(Control.DefaultFont.Name, 9.0f);
			this.footerFontLeft = new Font(Control.DefaultFont.Name, 9.0f);
			this.footerFontCenter = new Font(Control.DefaultFont.Name, 9.0f);
			this.footerFontRight = new Font(Control.DefaultFont.Name, 9.0f);
		}


		/// <summary>
		/// Releases what the panel owns: the six fonts, every layout object, the back buffer and
		/// the two marker labels. The rulers are only set to null, not disposed.
		/// </summary>
		protected void _Dispose(bool disposing)
		{
			if (disposing)
			{
				this.headerFontLeft.Dispose();
				this.headerFontCenter.Dispose();
				this.headerFontRight.Dispose();

				this.footerFontLeft.Dispose();
				this.footerFontCenter.Dispose();
				this.footerFontRight.Dispose();

				// sorts and selectObjects hold the same instances as objects, so clearing them and
				// disposing through the objects loop releases each object exactly once.
				sorts.Clear();
				selectObjects.Clear();
				foreach (RObjBase obj in objects)
				{
					obj.Dispose();
				}
				objects.Clear();

				rulerH = null;
				rulerV = null;

				if (bmpBkBuf != null)
				{
					bmpBkBuf.Dispose();
				}
				this.Controls.Remove(this.labelFirst);
				this.labelFirst.Dispose();

				this.Controls.Remove(this.labelEnd);
				this.labelEnd.Dispose();
			}
		}

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージリソースを破棄する場合はtrue</param>
		protected override void Dispose(bool disposing)
		{
			// Managed cleanup runs only when disposing is true and the container exists;
			// base.Dispose runs in every case.
			if (disposing && (components != null))
			{
				_Dispose(disposing);
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// コンポーネントを初期化します。
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#endregion コンストラクタ

		#region IEquatable<RGraphPaperPanel>メンバ

		/// <summary>
		/// 指定したオブジェクトが現在のオブジェクトと等しいかどうかを示す値を返します。
		/// </summary>
		/// <param name="other">現在のオブジェクトと比較するオブジェクト。</param>
		/// <returns>現在のオブジェクトに等しい場合はtrue、それ以外の場合はfalse。</returns>
		public bool Equals(RGraphPaperPanel other)
		{
			// A null other is never equal. The settings are compared through other's public
			// properties against this panel's own fields, and fonts compare with Font.Equals,
			// which checks font attributes rather than identity.
			if (other == null)
			{
				return false;
			}
			//プロパティで比較
			if (other.MarginLeft.Equals(this.marginLeft) == false ||
				other.MarginTop.Equals(this.marginTop) == false ||
				other.PaperWidth.Equals(this.paperWidth) == false ||
				other.PaperHeigth.Equals(this.paperHeight) == false ||
				other.LineWidth.Equals(this.lineWidth) == false ||
				other.Rate.Equals(this.rate) == false ||
				other.BackColor.Equals(this.backColor) == false ||
				other.BGColor.Equals(this.bgColor) == false ||
				other.IsDrawGrid.Equals(this.isDrawGrid) == false ||
				other.LockedAll.Equals(this.lockedAll) == false ||
				other.LabelCountH.Equals(this.labelCountH) == false ||
				other.LabelCountV.Equals(this.labelCountV) == false ||
				other.LabelBetweenH.Equals(this.labelBetweenH) == false ||
				other.LabelBetweenV.Equals(this.labelBetweenV) == false ||
				other.FilePath != this.filePath ||
				other.SheetName != this.sheetName ||
				other.FieldNameRow.Equals(this.fieldNameRow) == false ||
				other.DataStartRow.Equals(this.dataStartRow) == false ||
				other.DataEndRow.Equals(this.dataEndRow) == false ||
				other.PrintDirectionOfMovement.Equals(this.printDirectionOfMovement) == false ||
				other.IsDrawLabelLine.Equals(this.isDrawLabelLine) == false ||
				other.IsHiddenDataPrint.Equals(this.isHiddenDataPrint) == false ||
				other.PrintNumColumn.Equals(this.printNumColumn) == false ||
				other.UseHeader.Equals(this.useHeader) == false ||
				other.HeaderTop.Equals(this.headerTop) == false ||
				other.HeaderTextLeft.Equals(this.headerTextLeft) == false ||
				other.HeaderTextCenter.Equals(this.headerTextCenter) == false ||
				other.HeaderTextRight.Equals(this.headerTextRight) == false ||
				other.HeaderFontLeft.Equals(this.headerFontLeft) == false ||
				other.HeaderFontCenter.Equals(this.headerFontCenter) == false ||
				other.HeaderFontRight.Equals(this.headerFontRight) == false ||
				other.HeaderLeftForeColor.Equals(this.headerLeftForeColor) == false ||
				other.HeaderCenterForeColor.Equals(this.headerCenterForeColor) == false ||
				other.HeaderRightForeColor.Equals(this.headerRightForeColor) == false ||
				other.BeginPageNoHeader.Equals(this.beginPageNoHeader) == false ||
				other.UseFooter.Equals(this.useFooter) == false ||
				other.FooterHeight.Equals(this.footerHeight) == false ||
				other.FooterTextLeft.Equals(this.footerTextLeft) == false ||
				other.FooterTextCenter.Equals(this.footerTextCenter) == false ||
				other.FooterTextRight.Equals(this.footerTextRight) == false ||
				other.FooterFontLeft.Equals(this.footerFontLeft) == false ||
				other.FooterFontCenter.Equals(this.footerFontCenter) == false ||
				other.FooterFontRight.Equals(this.footerFontRight) == false ||
				other.FooterLeftForeColor.Equals(this.footerLeftForeColor) == false ||
				other.FooterCenterForeColor.Equals(this.footerCenterForeColor) == false ||
				other.FooterRightForeColor.Equals(this.footerRightForeColor) == false ||
				other.BeginPageNoFooter.Equals(this.beginPageNoFooter) == false
				)
			{
				return false;
			}
			//オブジェクトの数で比較
			if (this.objects.Count != other.Objects.Count)
			{
				return false;
			}
			for (int i = 0; i < this.objects.Count; i++)
			{
				//オブジェクトごとに比較
				if (this.objects[i].Equals(other.Objects[i]) == false)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Requires an exact runtime type match, so an instance of a derived panel type never
		/// equals a base RGraphPaperPanel.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null ||
					 GetType() != obj.GetType())
			{
				return false;
			}
			return this.Equals((RGraphPaperPanel)obj);
		}

		public override int GetHashCode()
		{
			// Combines field hashes and every object's hash with XOR. XOR ignores order, so object
			// order does not change the result, while equality still checks order.
			int result;
			// プロパティを XOR演算
			result = this.marginLeft.GetHashCode() ^ this.marginTop.GetHashCode()
				^ this.paperWidth.GetHashCode() ^ this.paperHeight.GetHashCode()
				^ this.rate.GetHashCode() ^ this.lineColor.GetHashCode()
				^ this.backColor.GetHashCode() ^ this.bgColor.GetHashCode()
				^ this.isDrawGrid.GetHashCode() ^ this.lockedAll.GetHashCode()
				^ this.labelCountH.GetHashCode() ^ this.labelCountV.GetHashCode()
				^ this.labelBetweenH.GetHashCode() ^ this.labelBetweenV.GetHashCode()
				^ this.filePath.GetHashCode() ^ this.sheetName.GetHashCode() ^ this.fieldNameRow.GetHashCode()
				^ this.dataStartRow.GetHashCode() ^ this.dataEndRow.GetHashCode()
				^ this.printDirectionOfMovement.GetHashCode() ^ this.isDrawLabelLine.GetHashCode()
				^ this.isHiddenDataPrint.GetHashCode() ^ this.printNumColumn.GetHashCode()
				^ this.useHeader.GetHashCode() ^ this.headerTop.GetHashCode() ^ this.headerTextLeft.GetHashCode() ^ this.headerTextCenter.GetHashCode() ^ this.headerTextRight.GetHashCode()
				^ this.headerFontLeft.GetHashCode() ^ this.headerFontCenter.GetHashCode() ^ this.headerFontRight.GetHashCode()
				^ this.headerLeftForeColor.GetHashCode() ^ this.headerCenterForeColor.GetHashCode() ^ this.headerRightForeColor.GetHashCode()
				^ this.useFooter.GetHashCode() ^ this.footerHeight.GetHashCode() ^ this.footerTextLeft.GetHashCode() ^ this.footerTextCenter.GetHashCode() ^ this.footerTextRight.GetHashCode()
				^ this.footerFontLeft.GetHashCode() ^ this.footerFontCenter.GetHashCode() ^ this.footerFontRight.GetHashCode()
				^ this.footerLeftForeColor.GetHashCode() ^ this.footerCenterForeColor.GetHashCode() ^ this.footerRightForeColor.GetHashCode()
				^ this.beginPageNoFooter.GetHashCode()
				^ this.printerName.GetHashCode() ^ this.printerDpiH.GetHashCode() ^ this.printerDpiV.GetHashCode()
				^ this.printerRealDpiH.GetHashCode() ^ this.printerRealDpiV.GetHashCode() ^ this.printerMarginH.GetHashCode() ^ this.printerMarginV.GetHashCode();
			//リストの要素 を XOR演算
			for (int i = 0; i < this.objects.Count; i++)
			{
				result ^= this.objects[i].GetHashCode();
			}
			return result;
		}
		#endregion

		#region デリゲート

		#region アクティブオブジェクト変更イベント

		/// <summary>
		/// Signature for ActiveChange; sender is the newly active object, which may be null after a
		/// delete.
		/// </summary>
		public delegate void ActiveChangeEventHandler(object sender);

		public event ActiveChangeEventHandler ActiveChange;

		/// <summary>
		/// Raises ActiveChange even when nothing is active. Then, if the active object is a table,
		/// it also raises TableCellSelectChange with the table's currently selected cells and
		/// display size, so listeners refresh their cell view along with the object.
		/// </summary>
		protected virtual void OnActiveChange()
		{
			if (this.ActiveChange != null)
			{
				//イベントを発生させる
				this.ActiveChange(this.activeObject);
			}
			if (this.activeObject == null)
			{
				return;
			}
			//アクティブオブジェクトが表だったら、セルが選択されていたらイベントを発生
			if (this.activeObject.Kind == RObjBase.EnumObjectKind.Table)
			{
				if (this.TableCellSelectChange != null)
				{
					RObjTable table = (RObjTable)activeObject;

					//イベントを発生させる
					this.TableCellSelectChange(this.activeObject, table.SelectObjects.ToArray(), table.GetDispSize());
				}
			}

		}
		#endregion アクティブオブジェクト変更イベント

		#region オブジェクトの移動完了イベント

		/// <summary>
		/// Signature for MoveObject; sender is the active object.
		/// </summary>
		public delegate void MoveObjectEventHandler(object sender);

		public event MoveObjectEventHandler MoveObject;

		/// <summary>
		/// Raised on every drag step (from OperatedObjectEvent), on every arrow-key nudge and once
		/// more when a move ends in ObjectMoveEnd.
		/// </summary>
		protected virtual void OnMoveObject()
		{
			if (this.MoveObject != null)
			{
				//イベントを発生させる
				this.MoveObject(this.activeObject);
			}
		}
		#endregion オブジェクトの移動完了イベント

		#region オブジェクトのリサイズ完了イベント

		public delegate void ResizeObjectEventHandler(object sender);

		public event ResizeObjectEventHandler ResizeObject;

		/// <summary>
		/// Resize notifications are suppressed outside Layout mode.
		/// </summary>
		protected virtual void OnResizeObject()
		{
			if (this.mode != EnumDispMode.Layout)
			{
				return;
			}
			if (this.ResizeObject != null)
			{
				//イベントを発生させる
				this.ResizeObject(this.activeObject);
			}
		}
		#endregion オブジェクトのリサイズ完了イベント

		#region ダブルクリック時イベント

		/// <summary>
		/// Signature for DblClickObject; sender is the active object, not necessarily the object
		/// under the pointer.
		/// </summary>
		public delegate void DblClickObjectEventHandler(object sender, MouseEventArgs e);

		public event DblClickObjectEventHandler DblClickObject;

		protected virtual void OnDblClickObject(MouseEventArgs e)
		{
			if (this.DblClickObject != null)
			{
				//イベントを発生させる
				this.DblClickObject(this.activeObject, e);
			}
		}
		#endregion ダブルクリック時イベント

		#region 表のセル選択変更イベント

		/// <summary>
		/// Signature shared by the panel's and the tables' cell-selection events: the selected
		/// cells and their drawing size.
		/// </summary>
		public delegate void TableCellSelectChangeEventHandler(object sender, object[] cells, SizeF size);

		public event TableCellSelectChangeEventHandler TableCellSelectChange;

		/// <summary>
		/// Called through table_TableCellSelectChange, which relays each table's own event with the
		/// panel's active object as sender.
		/// </summary>
		protected virtual void OnTableCellSelectChange(object[] cells, SizeF size)
		{
			if (this.TableCellSelectChange != null)
			{
				//イベントを発生させる
				this.TableCellSelectChange(this.activeObject, cells, size);
			}
		}
		#endregion 表のセル選択変更イベント

		#region 表のセル結合イベント

		public delegate void TableCellResizeObjectsEventHandler(object sender, object[] cells, SizeF size);

		public event TableCellResizeObjectsEventHandler TableCellResizeObjects;

		/// <summary>
		/// Cell resize from a table drag is relayed only in Layout mode.
		/// </summary>
		protected virtual void OnTableCellResizeObjects(object[] cells, SizeF size)
		{
			if (this.mode != EnumDispMode.Layout)
			{
				return;
			}
			if (this.TableCellResizeObjects != null)
			{
				//イベントを発生させる
				this.TableCellResizeObjects(this.activeObject, cells, size);
			}
		}

		#endregion 表のセル結合イベント

		#region 表のセルダブルクリック
		
		/// <summary>
		/// Signature for table-cell double-clicks; cell is the table's active cell object.
		/// </summary>
		public delegate void TableCellDblClickObjectEventHandler(object sender, object cell, MouseEventArgs e);

		public event TableCellDblClickObjectEventHandler TableCellDblClickObject;

		/// <summary>
		/// Overload used by OnMouseDoubleClick when the hit object is a table.
		/// </summary>
		protected virtual void OnDblClickObject(object cell, MouseEventArgs e)
		{
			if (this.TableCellDblClickObject != null)
			{
				//イベントを発生させる
				this.TableCellDblClickObject(this.activeObject, cell, e);
			}
		}
		#endregion 表のセルダブルクリック

		#region プレビューの変更
		
		/// <summary>
		/// Signature for ChangeVerifyPreview; sender is the panel itself.
		/// </summary>
		public delegate void ChangeVerifyPreviewEventHandler(object sender);

		public event ChangeVerifyPreviewEventHandler ChangeVerifyPreview;

		/// <summary>
		/// Raised by PreviewVerifyOneBarcode after it moves PreviewFirstNum to a row whose code
		/// failed verification; that call runs on the check worker, not on the UI thread.
		/// </summary>
		protected virtual void OnChangeVerifyPreview()
		{
			if (this.ChangeVerifyPreview != null)
			{
				//イベントを発生させる
				this.ChangeVerifyPreview(this);
			}
		}
		#endregion プレビューの変更

		#region データ読み込み完了

		/// <summary>
		/// Signature for load progress: dataCount is the number of rows published so far and
		/// isCompleted tells the final report from the periodic ones.
		/// </summary>
		public delegate void CompletedLoadDataThreadDelegateEventHandler(object sender, int dataCount, bool isCompleted);

		public event CompletedLoadDataThreadDelegateEventHandler CompletedLoadDataThread;

		/// <summary>
		/// Raised with isCompleted false from FileReadCallBack, at most once a second, and with
		/// true from CompletedLoadData, the BeginInvoke completion callback, which runs on a pool
		/// thread. Handlers that touch controls must marshal to the UI thread.
		/// </summary>
		protected virtual void OnCompletedLoadDataThread(int dataCount, bool isCompleted)
		{
			if (this.CompletedLoadDataThread != null)
			{
				//イベントを発生させる
				this.CompletedLoadDataThread(this, dataCount, isCompleted);
			}
		}
		#endregion データ読み込み完了

		#region データチェック完了

		/// <summary>
		/// Signature for the end of a barcode check.
		/// </summary>
		public delegate void CompletedCheckBarcodeThreadDelegateEventHandler(object sender);

		public event CompletedCheckBarcodeThreadDelegateEventHandler CompletedCheckBarcodeThread;

		/// <summary>
		/// VerifyBarcodesThread raises this on every exit path, before any summary message box.
		/// </summary>
		protected virtual void OnCompletedCheckBarcodeThread()
		{
			if (this.CompletedCheckBarcodeThread != null)
			{
				//イベントを発生させる
				this.CompletedCheckBarcodeThread(this);
			}
		}
		#endregion データチェック完了

		#endregion デリゲート

		#region クリア

		/// <summary>
		/// データの初期化をします。
		/// </summary>
		public void DataCrear()
		{
			// Resets to a blank layout. Objects are disposed and the three lists emptied before
			// activeObject is cleared, so no reference to a disposed object is left in any list.
			this.sorts.Clear();
			this.selectObjects.Clear();
			foreach (RObjBase obj in this.objects)
			{
				obj.Dispose();
			}
			this.objects.Clear();
			this.activeObject = null;

			// Rulers get the default rate too, so their scales match the grid after a reset.
			this.rate = RATE;
			if (this.rulerH != null)
			{
				this.rulerH.Rate = RATE;
			}
			if (this.rulerV != null)
			{
				this.rulerV.Rate = RATE;
			}
			// Clears the global lock so the AddObject calls made by LoadFromBinaryFile after this
			// reset are not refused.
			this.lockedAll = false;

			this.marginLeft = MARGIN_LEFT;
			this.marginTop = MARGIN_TOP;
			this.paperWidth = PAPER_W;
			this.paperHeight = PAPER_H;
			this.labelCountH = LABEL_CNT_H;
			this.labelCountV = LABEL_CNT_V;
			this.labelBetweenH = LABEL_BETWEEN_H;
			this.labelBetweenV = LABEL_BETWEEN_V;

			this.filePath = "";
			this.sheetName = "";
			this.fieldNameRow = 0;
			this.dataStartRow = 1;
			this.dataEndRow = 0;

			this.printDirectionOfMovement = RGraphPaperPanel.EnumPrintDirectionOfMovement.Horizontal;
			this.isDrawLabelLine = false;
			this.isHiddenDataPrint = false;
			this.printNumColumn = 0;

			this.useHeader = false;
			this.headerTop = 0;
			this.headerTextLeft = "";
			this.headerTextCenter = "";
			this.headerTextRight = "";
			// Each font is disposed before being replaced, so resetting a layout many times does
			// not leak GDI font handles.
			this.headerFontLeft.Dispose();
			this.headerFontLeft = new Font(Control.DefaultFont.Name, 9.0f);
			this.headerFontCenter.Dispose();
			this.headerFontCenter = new Font(Control.DefaultFont.Name, 9.0f);
			this.headerFontRight.Dispose();
			this.headerFontRight = new Font(Control.DefaultFont.Name, 9.0f);
			this.headerLeftForeColor = Color.Black;
			this.headerCenterForeColor = Color.Black;
			this.headerRightForeColor = Color.Black;
			this.beginPageNoHeader = 1;

			this.useFooter = false;
			this.footerHeight = 0;
			this.footerTextLeft = "";
			this.footerTextCenter = "";
			this.footerTextRight = "";
			this.footerFontLeft.Dispose();
			this.footerFontLeft = new Font(Control.DefaultFont.Name, 9.0f);
			this.footerFontCenter.Dispose();
			this.footerFontCenter = new Font(Control.DefaultFont.Name, 9.0f);
			this.footerFontRight.Dispose();
			this.footerFontRight = new Font(Control.DefaultFont.Name, 9.0f);
			this.footerLeftForeColor = Color.Black;
			this.footerCenterForeColor = Color.Black;
			this.footerRightForeColor = Color.Black;
			this.beginPageNoFooter = 1;

			// Outside the designer, a fresh PrintDocument supplies the default printer name and
			// resolutions. Setting PrinterRealDpiH/V through the properties also copies them into
			// the temporary DPI used for preview rendering.
			if (!DesignMode)
			{
				this.printDoc.Dispose();
				this.printDoc = new System.Drawing.Printing.PrintDocument();
				this.printerName = this.printDoc.PrinterSettings.PrinterName;

				Size size = RResolution.GetDefaultDPI(this.printDoc);
				this.printerDpiH = size.Width;
				this.printerDpiV = size.Height;

				SizeF sizeF = RResolution.GetDefaultDPIReal(this.printDoc);
				this.PrinterRealDpiH = sizeF.Width;
				this.PrinterRealDpiV = sizeF.Height;
			}
			//プリンターの印字可能範囲を変更
			this.printerMarginH = 0.0f;
			this.printerMarginV = 0.0f;

			this.isDispTextData = true;
			this.isDispPicture = true;

			// Defaults for the file-preview grid and snapping: 10 columns and 3 rows, and snapping
			// on at 1.0.
			this.filePreviewMaxColumns = 10;
			this.filePreviewMaxRows = 3;

			this.isSetOnGrid = true;
			this.setOnGridValue = 1.0d;

			this.lineColor = LINE_COLOR;

			this.printDoc.Dispose();
			this.printDoc = new System.Drawing.Printing.PrintDocument();

			this.Invalidate();
		}

		#endregion

		/// <summary>
		/// スクロールイベント
		/// </summary>
		/// <param name="e">イベントオブジェクト</param>
		protected override void OnScroll(ScrollEventArgs e)
		{
			// Every drawing routine offsets by PaperScrollValue, so any scroll requires a full
			// repaint.
			base.OnScroll(e);
			this.Invalidate();
		}

		/// <summary>
		/// サイズを設定します。
		/// </summary>
		private void SetPaperSize()
		{
			// Computes the scroll extent in pixels for the current mode and stores it as
			// labelEnd's position; Print mode, and any other mode, returns without touching it.
			int width, height;

			//表示用紙の最大サイズを計算
			if (this.mode == EnumDispMode.Layout)
			{
				// In Layout mode the extent is the larger of the label size and the furthest
				// object edge. For example, a 100 mm wide label holding an object with MMLeft 90
				// and MMWidth 30 gets an extent of 120 mm at the current rate, so dragging objects
				// past the paper still keeps them reachable.
				double maxWidth = 0;
				double maxHeight = 0;
				foreach (RObjBase obj in objects)
				{
					//幅
					double mmx = obj.MMLeft + obj.MMWidth;
					if (mmx > maxWidth)
					{
						//今までの最大値より大きいので、最大値を更新
						maxWidth = mmx;
					}
					//高さ
					double mmy = obj.MMTop + obj.MMHeight;
					if (mmy > maxHeight)
					{
						//今までの最大値より大きいので、最大値を更新
						maxHeight = mmy;
					}
				}

				//拡大率をかけてピクセルに変換
				width = RResolution.Mm2PixAtDpi(maxWidth, dispDpi.Width, this.rate);
				// Both edges are converted at the screen DPI and zoom rate, then raised to at
				// least the label's own pixel size.
				height = RResolution.Mm2PixAtDpi(maxHeight, dispDpi.Height, this.rate);
				if (this.PaperPixcelWidth > width)
				{
					width = this.PaperPixcelWidth;
				}
				if (this.PaperPixcelHeight > height)
				{
					height = this.PaperPixcelHeight;
				}
			}
			else if (this.mode == EnumDispMode.PreviewLabel)
			{
				// The single-label preview scrolls over exactly one label.
				width = this.PaperPixcelWidth;
				height = this.PaperPixcelHeight;
			}

			else if (this.mode == EnumDispMode.PreviewPaper)
			{
				// The sheet preview scrolls over the whole printer paper, in screen pixels at the
				// current rate.
				Size size = GetPrintPaperPixcelSize(true);
				width = size.Width;
				height = size.Height;
			}
			else
			{
				return;
			}

			// PaperScrollValue is (0,0) or negative once scrolled, so adding it turns the
			// paper-relative size into current client coordinates. labelEnd then sits 20 px beyond
			// the corner, leaving a small gutter after the paper.
			width += PaperScrollValue.X;
			height += PaperScrollValue.Y;

			this.labelEnd.Location = new Point(width + 20, height + 20);
			this.labelEnd.Size = new Size(1, 1);
		}

		/// <summary>
		/// スクロールを連動します。
		/// </summary>
		/// <param name="p">スクロール値</param>
		/// <param name="so">スクロールオリエンテーション</param>
		public void RulerScroll(Point p, ScrollOrientation so)
		{
			// Lets an outside scroll source drive one ruler at a time, chosen by orientation, and
			// repaints the panel as well.
			this.Invalidate();
			if (this.rulerH != null && so == ScrollOrientation.HorizontalScroll)
			{
				this.rulerH.ScrollValue = p;
				this.rulerH.Refresh();
			}
			if (this.rulerV != null && so == ScrollOrientation.VerticalScroll)
			{
				this.rulerV.ScrollValue = p;
				this.rulerV.Refresh();
			}
		}

		/// <summary>
		/// サイズが変更されたときのイベント
		/// </summary>
		/// <param name="e">イベントオブジェクト</param>
		protected override void OnResize(EventArgs e)
		{
			// Pushes the current AutoScrollPosition to both rulers, since a resize can change the
			// scroll position.
			base.OnResize(e);
			this.Invalidate();
			if (this.rulerH != null)
			{
				this.rulerH.ScrollValue = this.AutoScrollPosition;
			}
			if (this.rulerV != null)
			{
				this.rulerV.ScrollValue = this.AutoScrollPosition;
			}
		}

		/// <summary>
		/// ボタンを押されたときのイベント
		/// </summary>
		/// <param name="e">イベントオブジェクト</param>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// The drag and rubber-band flags are reset on every press, even outside Layout mode,
			// so a press in a preview never leaves a stale drag state.
			this.mouseRangeFlag = false;
			this.moveFlag = false;

			if (this.mode != EnumDispMode.Layout)
			{
				return;
			}

			Point p = this.PointToClient(Cursor.Position);
			// Hit-tests from the topmost object down; null means the press was on empty paper or
			// background.
			RObjBase obj = this.GetMouseDownObject(p);


			try
			{
				// A press on empty space with something active collapses the group to just the
				// active object and starts a rubber-band selection at that point. With nothing
				// active no band starts, which matches OnMouseMove returning early when
				// activeObject is null.
				if (obj == null)
				{

					if (this.activeObject != null)
					{
						//グループ選択を無くす
						this.SelectObject(this.activeObject, false);
						//マウスの範囲選択を開始
						this.mouseRangeFlag = true;
						this.rangeStartPoint = p;
						this.rangeEndPoint = p;
					}

					return;
				}
				// A right-click does not change the selection. It continues only when the current
				// active object is a table, so the table keeps its cell selection and receives the
				// mouse-down below.
				if (e.Button == MouseButtons.Right)
				{
					//表なら選択を残しておく（選択が無ければ何もしない）
					if (this.activeObject == null || this.activeObject.Kind != RObjBase.EnumObjectKind.Table)
					{
						return;
					}
				}
				else
				{
					// Shift toggles the clicked object in or out of the group. A plain click on an
					// object that is already selected keeps the group (add mode) so the whole
					// group can be dragged; a plain click elsewhere selects that object alone.
					if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
					{
						this.ClickShiftObject(obj);
					}
					else
					{
						if (obj.IsDrawSelect)
						{
							this.SelectObject(obj, true);
						}
						else
						{
							this.SelectObject(obj, false);
						}
					}
				}
				// The press is forwarded to the active object, which records a mouse state (Down
				// for a body drag or a resize state) that the move and up handlers branch on. The
				// finally lets base.OnMouseDown run even after the early returns inside the try.
				this.activeObject.ObjectMouseDown(e, p);
			}
			finally
			{
				base.OnMouseDown(e);
			}
		}

		/// <summary>
		/// カーソルが移動したときのイベント
		/// </summary>
		/// <param name="e">イベントオブジェクト</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{

			// Mouse moves do nothing outside Layout mode or when no object is active.
			if (this.mode != EnumDispMode.Layout)
			{
				return;
			}

			if (this.activeObject == null)
			{
				return;
			}

			Point p = this.PointToClient(Cursor.Position);


			// During a rubber-band drag only the end point changes; the translucent band is drawn
			// by DrawLayout.
			if (this.mouseRangeFlag)
			{
				this.rangeEndPoint = p;
				this.Invalidate();
				return;
			}

			// A locked active object ignores dragging and resizing, and no move or resize event is
			// raised for it.
			if (this.activeObject.IsLocked == true)
			{
				return;
			}

			// The active object may return a cursor for its hit zone (for example a resize edge);
			// null leaves the current cursor alone.
			Cursor c = this.activeObject.ObjectMouseMove(e, p);
			if (c != null)
			{
				this.Cursor = c;
			}

			// While the body is dragged, every selected object shifts by the active object's
			// MovePoint, so the group moves in step.
			if (this.activeObject.MouseButtonState == RObjBase.EnumMouseState.Down)
			{
				this.ObjectMove();
			}

			// Any drag or resize state repaints; plain hovering (state Up) does not.
			if (this.activeObject.MouseButtonState != RObjBase.EnumMouseState.Up)
			{
				this.Invalidate();
			}
			base.OnMouseMove(e);

			// Decides from the active object's geometry whether this step was a move or a resize
			// and raises the matching event.
			this.OperatedObjectEvent();
		}


		/// <summary>
		/// マウスボタンが離されたときのイベント
		/// </summary>
		/// <param name="e">イベントオブジェクト</param>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			// Releases do nothing outside Layout mode or when no object is active; with no active
			// object a rubber band never started.
			if (this.mode != EnumDispMode.Layout)
			{
				return;
			}

			if (this.activeObject == null)
			{
				return;
			}

			if (this.mouseRangeFlag)
			{
				// Ends a rubber-band drag by selecting every object the band touches.
				this.SelectRangeObject();
				this.Invalidate();
			}
			else
			{
				// The state is read before ObjectMouseUp so the branches below still know whether
				// the gesture was a drag or a resize.
				RObjBase.EnumMouseState mouseStateVal = this.activeObject.MouseButtonState;
				this.activeObject.ObjectMouseUp(e);
				// A body drag is finalised only if it actually moved (moveFlag is set by
				// OperatedObjectEvent); a plain click leaves positions untouched. Any other non-Up
				// state was a resize, which can enlarge the scroll extent and raises ResizeObject.
				if (mouseStateVal == RObjBase.EnumMouseState.Down)
				{
					if (this.moveFlag)
					{
						this.ObjectMoveEnd();
					}
				}
				else if (mouseStateVal != RObjBase.EnumMouseState.Up)
				{
					this.Invalidate();

					this.SetPaperSize();
					//サイズ変更イベント
					this.OnResizeObject();
				}
			}

			// Both flags are cleared on every release so the next gesture starts clean.
			this.mouseRangeFlag = false;
			this.moveFlag = false;

			base.OnMouseUp(e);
		}

		/// <summary>
		/// ダブルクリックしたときのイベント
		/// </summary>
		/// <param name="e">イベントオブジェクト</param>
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			// Double-clicks act only in Layout mode and ignore the right button.
			if (this.mode != EnumDispMode.Layout)
			{
				return;
			}

			if (e.Button == MouseButtons.Right)
			{
				return;
			}

			Point p = this.PointToClient(Cursor.Position);

			bool selFlag = false;
			RObjBase selObj = null;
			// Reversing sorts makes the topmost object the first hit; the finally restores the
			// order even if the hit test throws.
			this.sorts.Reverse();
			try
			{
				foreach (RObjBase obj in this.sorts)
				{
					if (RCompareCoordinates.IsPointInRect(obj.ClientRectangle, p))
					{
						selFlag = true;
						selObj = obj;
						break;
					}
				}
			}
			finally
			{
				this.sorts.Reverse();
			}
			base.OnMouseDoubleClick(e);

			// A table reports its active cell through TableCellDblClickObject; any other object
			// raises DblClickObject with the panel's active object as sender.
			if (selFlag)
			{
				//テーブルならダブルクリックのイベントをテーブルの物にセットしてイベント
				if (selObj.Kind == RObjBase.EnumObjectKind.Table)
				{
					RObjTable table = (RObjTable)selObj;
					//表のセルのダブルクリックイベントを発生
					this.OnDblClickObject(table.ActiveObject, e);
				}
				else
				{
					//ダブルクリックイベントを発生
					this.OnDblClickObject(e);
				}
			}
		}

		/// <summary>
		/// キーが押される前のイベント
		/// </summary>
		/// <param name="e">イベントオブジェクト</param>
		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			// Arrow keys are marked as input keys so they reach OnKeyDown instead of moving focus
			// to another control.
			switch (e.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Right:
				case Keys.Left:
					{
						e.IsInputKey = true;

						break;
					}
				case Keys.A:
					{
						// Ctrl+A adds every object to the selection and then puts back the
						// previously active object, which may be null. Each unlocked object is
						// also moved to the end of sorts in turn, so their z-order becomes their
						// order in objects.
						if ((e.Modifiers & Keys.Control) == Keys.Control)
						{
							RObjBase savedActiveObject = this.activeObject;

							foreach (RObjBase obj in this.Objects)
							{
								this.SelectObject(obj, true);
							}
							this.activeObject = savedActiveObject;
						}

						break;
					}
				default:
					{
						base.OnPreviewKeyDown(e);
						break;
					}
			}
		}

		/// <summary>
		/// キーが押されたときのイベント
		/// </summary>
		/// <param name="e">イベントオブジェクト</param>
		protected override void OnKeyDown(KeyEventArgs e)
		{

			// Each arrow press shifts every selected object by one unit of MMLeft/MMTop: Up is -1
			// in Y, Right is +1 in X. Other keys go to the base handler and return.
			Point mv = new Point(0, 0);

			switch (e.KeyCode)
			{
				case Keys.Up:
					{
						mv.Y = -1;
						break;
					}
				case Keys.Down:
					{
						mv.Y = +1;
						break;
					}
				case Keys.Right:
					{
						mv.X = +1;
						break;
					}
				case Keys.Left:
					{
						mv.X = -1;
						break;
					}
				default:
					{
						base.OnKeyDown(e);
						return;
					}
			}
			// Nudges need an active object; each press raises MoveObject and repaints, and the
			// move is finalised on key-up.
			if (this.activeObject != null)
			{
				foreach (RObjBase obj in this.selectObjects)
				{
					obj.MMLeft = obj.MMLeft + mv.X;
					obj.MMTop = obj.MMTop + mv.Y;
				}
				//移動イベントを発生
				this.OnMoveObject();

				this.Invalidate();
			}
		}

		/// <summary>
		/// キーを離したときのイベント
		/// </summary>
		/// <param name="e">イベントオブジェクト</param>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			// Releasing an arrow finalises the nudge through ObjectMoveEnd, which also refreshes
			// the scroll extent and raises MoveObject again.
			switch (e.KeyCode)
			{
				case Keys.Up:
				case Keys.Down:
				case Keys.Right:
				case Keys.Left:
					{
						if (this.activeObject != null)
						{
							//移動完了
							this.ObjectMoveEnd();
						}
						break;
					}
				default:
					{
						base.OnKeyUp(e);
						return;
					}
			}
		}
		#region 描画

		/// <summary>
		/// 描画します。
		/// </summary>
		/// <param name="e">PaintEventArgs</param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// The back buffer matches the control size and is rebuilt only when that size changes.
			// All drawing goes into it and is copied to the screen in one call, so a frame is
			// never shown half drawn.
			if (this.bmpBkBuf == null)
			{
				this.bmpBkBuf = new Bitmap(this.Width, this.Height);
			}
			else
			{
				if (this.bmpBkBuf.Width != this.Width || this.bmpBkBuf.Height != this.Height)
				{
					this.bmpBkBuf.Dispose();
					this.bmpBkBuf = new Bitmap(this.Width, this.Height);
				}
			}
			Graphics g = Graphics.FromImage(this.bmpBkBuf);
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
			//単位をピクセルに設定
			g.PageUnit = GraphicsUnit.Pixel;
			// The buffer Graphics gets its clip restored and is disposed in the finally even if a
			// draw routine throws.
			Region regionNow = g.Clip;
			try
			{
				// Both preview modes read dataList, which the loader replaces under the same lock
				// in LoadDataThread, FileReadCallBack and CompletedLoadData, so a paint never sees
				// a half-replaced row list.
				if (mode == EnumDispMode.PreviewPaper)
				{
					//プレビュー（読み込みスレッドが差込データを入れ替える間は待つ）
					lock (dataList)
					{
						this.DrawPaper(g);
					}
				}
				else if (mode == EnumDispMode.PreviewLabel)
				{
					//プレビュー（読み込みスレッドが差込データを入れ替える間は待つ）
					lock (dataList)
					{
						this.DrawLabel(g);
					}
				}
				else
				{
					//通常状態
					this.DrawLayout(g);
				}
				e.Graphics.DrawImageUnscaled(this.bmpBkBuf, 0, 0, this.bmpBkBuf.Width, this.bmpBkBuf.Height);

			}
			finally
			{
				g.SetClip(regionNow, CombineMode.Replace);
				g.Dispose();
			}

			// After each paint the rulers are re-synced with the current scroll position.
			if (this.rulerH != null)
			{
				this.rulerH.ScrollValue = this.AutoScrollPosition;
			}
			if (this.rulerV != null)
			{
				this.rulerV.ScrollValue = this.AutoScrollPosition;
			}
		}

		/// <summary>
		/// レイアウト状態を描画します。
		/// </summary>
		/// <param name="g">Graphicsオブジェクト</param>
		private void DrawLayout(Graphics g)
		{
			//背景を塗りつぶし
			using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(bgColor))
			{
				// Layout view: background, then the label as graph paper at label size.
				g.FillRectangle(brush, this.ClientRectangle);
			}


			//表描画サイズを取得
			int drawWidth = PaperPixcelWidth;
			int drawHeight = PaperPixcelHeight;

			// The grid is drawn before the objects so it stays underneath them.
			DrawGraphPaper(g, drawWidth, drawHeight);

			//オブジェクトの描画
			foreach (RObjBase obj in sorts)
			{
				// Layout shows a single label at the origin, so any offsets left from a sheet
				// preview or a print are cleared before painting. Objects paint in sorts order, so
				// later entries appear on top.
				obj.OffsetX = 0;
				obj.OffsetY = 0;
				obj.Paint(g, dispDpi, this.PrinterTempDPI, this.mode);
			}

			// The rubber band is a fill in the grid line colour with alpha 70, so the objects
			// under it stay visible.
			if (this.mouseRangeFlag == true)
			{
				using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(Color.FromArgb(70, this.LineColor)))
				{
					g.FillRectangle(brush, this.GetMouseSelectRange());
				}
			}
		}

		/// <summary>
		/// プレビュー状態(ラベル)を描画します。
		/// </summary>
		/// <param name="g">Graphicsオブジェクト</param>
		private void DrawLabel(Graphics g)
		{
			//背景を塗りつぶし
			using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(bgColor))
			{
				// Single-label preview: shows one label filled with data row previewFirstNum - 1.
				g.FillRectangle(brush, this.ClientRectangle);
			}

			//表描画サイズを取得
			int drawWidth = PaperPixcelWidth;
			int drawHeight = PaperPixcelHeight;

			// Negative label sizes (from negative paper dimensions) skip drawing the label
			// entirely.
			if (drawWidth < 0 || drawHeight < 0)
			{
				return;
			}
			//用紙を描画
			DrawGraphPaper(g, drawWidth, drawHeight);

			// Nothing is drawn on the label when there are no objects, or when there is no data
			// source at all: no direct-data objects, no file rows and no sequence numbers.
			if (this.objects.Count <= 0)
			{
				return;
			}
			if (directDataObjectCount <= 0)
			{
				if (this.dataList.Count <= 0)
				{
					if (GetSeqDataCount <= 0)
					{
						return;
					}
				}
			}

			// PreviewFirstNum is 1-based; for example, 3 shows data row index 2.
			int idx = this.previewFirstNum - 1;

			var clipBackup = g.ClipBounds;

			// Objects are clipped to the label area so anything overhanging the label edge is cut,
			// as it would be on the printout; the saved clip is restored in the finally.
			try
			{
				//描画領域設定(用紙域のみ)
				g.SetClip(new Rectangle(PaperScrollValue.X, PaperScrollValue.Y, drawWidth, drawHeight), CombineMode.Replace);

				//オブジェクトの描画
				foreach (RObjBase obj in this.objects)
				{
					// A table's children each receive row data, and the table paints them as part
					// of its own Paint.
					if (obj.Kind == RObjBase.EnumObjectKind.Table)
					{
						RObjTable table = (RObjTable)obj;
						foreach (RObjBase o in table.Objects)
						{
							this.SetObjectPrintData(table, o, idx);
						}
					}
					else
					{
						this.SetObjectPrintData(null, obj, idx);
					}


					obj.OffsetX = 0;
					obj.OffsetY = 0;
					obj.Paint(g, dispDpi, this.PrinterTempDPI, this.mode);
				}
			}
			finally
			{
				//描画領域解除
				g.SetClip(clipBackup, CombineMode.Replace);
			}
		}

		/// <summary>
		/// プレビュー状態(ページ)で次のラベル位置へ移動し、用紙の終わりかどうかを取得します。
		/// </summary>
		/// <param name="xcount">x方向ラベルカウント</param>
		/// <param name="ycount">y方向ラベルカウント</param>
		/// <returns>bool型。true:用紙の終わり。false:次のラベルあり</returns>
		private bool GetPreviewPaperOffsetPosition(ref int xcount, ref int ycount)
		{
			// Advances the label cursor on the sheet and returns true once it leaves the grid.
			// Horizontal fills a row first: with 3 across and 2 down, it goes
			// (0,0),(1,0),(2,0),(0,1),(1,1),(2,1), and the next step makes ycount 2 and returns
			// true. Vertical fills a column first, swapping the roles of the two counters.
			if (this.printDirectionOfMovement == EnumPrintDirectionOfMovement.Horizontal)
			{
				//横方向移動
				xcount++;
				if (xcount >= this.labelCountH)
				{
					xcount = 0;
					ycount++;
				}
				if (ycount >= this.labelCountV)
				{
					return true;
				}
			}
			else
			{
				ycount++;
				if (ycount >= this.labelCountV)
				{
					ycount = 0;
					xcount++;
				}
				if (xcount >= this.labelCountH)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// プレビュー状態(ページ)を描画します。
		/// </summary>
		/// <param name="g">Graphicsオブジェクト</param>
		private void DrawPaper(Graphics g)
		{
			//背景を塗りつぶし
			using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(bgColor))
			{
				// Sheet preview: draws page previewFirstNum of the printer paper with
				// pageLabelCount labels laid out in the label grid.
				g.FillRectangle(brush, this.ClientRectangle);
			}

			//用紙を描画
			DrawGraphPaper(g, printPaperPixcelSize.Width, printPaperPixcelSize.Height);

			if (this.objects.Count <= 0)
			{
				return;
			}

			int idx;
			// The sequence length is recomputed on each paint, because MakeSequenceData may have
			// rebuilt it since the last one.
			seqDataMax = GetSeqDataCount;
			// Nothing is drawn on the sheet when there is no file data, no sequence and no
			// direct-data object.
			if (dataList.Count <= 0)
			{
				if (seqDataMax <= 0)
				{
					if (directDataObjectCount <= 0)
					{
						return;
					}
				}

			}
			// Index of the first data row on the page; for example, page 3 with 12 labels per page
			// starts at row 24.
			idx = (previewFirstNum - 1) * pageLabelCount;
			int xcount = 0;
			int ycount = 0;
			int x = 0;
			int y = 0;

			int dispWidth, dispHeight;
			//表描画サイズを取得
			dispWidth = PaperPixcelWidth;
			dispHeight = PaperPixcelHeight;

			// Same guard as in DrawLabel: a negative label size skips drawing the labels.
			if (dispWidth < 0 || dispHeight < 0)
			{
				return;
			}

			//サイズ取得
			int itvX, itvY, mgnLeft, mgnTop, hdrTop;
			bool bEnding = false;
			// Gaps, margins and the header top are all in screen pixels at the current rate, so
			// the preview matches the zoom.
			itvX = LabelBetweenPixcelH;
			itvY = LabelBetweenPixcelV;
			mgnLeft = LabelMarginLeft;
			mgnTop = LabelMarginTop;
			hdrTop = HeaderTopPixcel;

			var paintClipBackup = g.ClipBounds;
			// The whole loop draws inside a clip limited to the paper; paintClipBackup restores
			// the full clip in the finally.
			try
			{
				//描画領域設定(用紙域のみ)
				g.SetClip(new Rectangle(PaperScrollValue.X, PaperScrollValue.Y, printPaperPixcelSize.Width, printPaperPixcelSize.Height), CombineMode.Replace);
				// dispClipBackup is the paper rectangle, and each label's clip is intersected with
				// it so labels past the paper edge are cut.
				var dispClipBackup = g.ClipBounds;
				for (int i = 0; i < this.pageLabelCount; i++)
				{
					// Label origin from the grid position; for example, label width 378 px, gap 19
					// px and left margin 38 px put column 2 at 2*(378+19)+38 = 832.
					x = xcount * (dispWidth + itvX) + mgnLeft;
					y = ycount * (dispHeight + itvY) + mgnTop;

					//描画領域設定
					g.SetClip(RectangleF.Intersect(dispClipBackup, new RectangleF(
						x + PaperScrollValue.X, y + PaperScrollValue.Y, dispWidth, dispHeight)), CombineMode.Replace);

					// Once the data runs out, the remaining grid cells still get frames but no
					// objects.
					if (bEnding == false)
					{
						//オブジェクトの描画
						foreach (RObjBase obj in this.objects)
						{
							if (obj.Kind == RObjBase.EnumObjectKind.Table)
							{
								RObjTable table = (RObjTable)obj;
								foreach (RObjBase o in table.Objects)
								{
									this.SetObjectPrintData(table, o, idx);
								}
							}
							else
							{
								this.SetObjectPrintData(null, obj, idx);
							}

							obj.OffsetX = x;
							obj.OffsetY = y;
							obj.Paint(g, dispDpi, this.PrinterTempDPI, this.mode);
						}
					}
					// The frame is drawn from the current clip bounds, which at this point is the
					// label cell.
					this.DrawLabelFrame(g, this.isLabelLine);

					// Stops at the end of the grid even if data remains; the remaining rows appear
					// on the next page.
					if (GetPreviewPaperOffsetPosition(ref xcount, ref ycount))
					{
						break;
					}
					// Past both the file rows and the sequence rows, the rest of the page is left
					// empty. With only direct data, both counts are 0, so bEnding is set after the
					// first label and the direct values show once per page.
					idx++;
					if (dataList.Count <= idx)
					{
						if (seqDataMax <= idx)
						{
							bEnding = true;
						}
					}
				}
			}
			finally
			{
				g.SetClip(paintClipBackup, CombineMode.Replace);
			}

			//プリンターの余白を示した線を描画
			DrawPrinterMarginLine(g, RResolution.Mm2PixAtDpi(this.PrinterTempMargin.X, dispDpi.Width) + PaperScrollValue.X, RResolution.Mm2PixAtDpi(this.PrinterTempMargin.Y, dispDpi.Height) + PaperScrollValue.Y);

			//余白を示した線の座標を計算
			int lx = LabelMarginLeft + PaperScrollValue.X;
			// lx and ly are the label-margin corner in client pixels; DrawMarginLine crosses a
			// vertical and a horizontal line there. The printer margin line drawn just above uses
			// the temporary printer margin at screen DPI without the zoom rate.
			int ly = LabelMarginTop + PaperScrollValue.Y;
			//余白を示した線を描画
			this.DrawMarginLine(g, lx, ly);

			// Page numbers start from the header's start number when a header is used, otherwise
			// the footer's; for example, a start of 5 on preview page 2 shows 6. The page total is
			// the ceiling of previewDataCount over labels per page (25 rows, 12 per page gives 3)
			// and shows "???" until the loader has reported a count.
			string strPageNo = ((useHeader ? this.beginPageNoHeader : this.beginPageNoFooter) + previewFirstNum - 1).ToString();
			string strPageMax = ((previewDataCount <= 0) ? "???" : (Math.Ceiling((double)(previewDataCount) / pageLabelCount)).ToString());


			//ヘッダーの枠線を描画
			if (useHeader == true)
			{
				// With a header, another margin cross marks the header top.
				this.DrawMarginLine(g, lx, hdrTop);

				// The header is drawn only when its top is non-negative and there is room above
				// the first label row. The text is rendered at the printer DPI into a bitmap of
				// the printed header size, then scaled into the screen rectangle, so line breaks
				// and proportions match the printout.
				if (this.headerTop >= 0 && ly - hdrTop > 0)
				{
					//ヘッダーを描画
					DrawHeaderFooterString(this.PrinterTempDPI, g, new Rectangle(lx, hdrTop, labelCountH * (dispWidth + itvX) - itvX, ly - hdrTop), new Size(
						RResolution.Mm2PixAtDpi(labelCountH * (this.PaperWidth + LabelBetweenH) - LabelBetweenH, this.PrinterTempDPI.Width), RResolution.Mm2PixAtDpi(MarginTop - this.headerTop, this.PrinterTempDPI.Height)), true
						, strPageNo, strPageMax);
				}
			}
		}

		/// <summary>
		/// グラフ用紙を描画します。
		/// </summary>
		/// <param name="g">Graphicsオブジェクト</param>
		/// <param name="drawWidth">描画幅</param>
		/// <param name="drawHeight">描画高さ</param>
		private void DrawGraphPaper(Graphics g, int drawWidth, int drawHeight)
		{
			// Fills the paper from the client origin to its far edge. Because the scroll offset is
			// zero or negative, dw and dh are the paper's far edge in client pixels, and a paper
			// scrolled fully out of view has non-positive size and is skipped.
			int dw = drawWidth + PaperScrollValue.X;
			int dh = drawHeight + PaperScrollValue.Y;

			//1pi/mm
			CustomClass.RResolution.DotInMM dotmm = CustomClass.RResolution.GetScreenDPM(rate);
			if (dw > 0 && dh > 0)
			{
				using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(backColor))
				{
					g.FillRectangle(brush, 0, 0, dw, dh);
				}
			}
			// With the grid turned off, only the paper fill is drawn.
			if (this.isDrawGrid == false)
			{
				return;
			}

			using (System.Drawing.Pen pen = new System.Drawing.Pen(lineColor))
			{
				// Draws a line every 10 steps of dotmm (ptn cycles 0 to 9), and dotmm is the
				// pixels per millimetre at the current rate. Positions build up in a double and
				// are rounded each step so rounding errors do not drift; lines at or above the top
				// edge (pos <= 0) are skipped.
				int pos = -1;
				int ptn = 0;
				double mmpos = -1;

				if (dw > 0 && dh > 0)
				{
					// Horizontal lines start one pixel above the scrolled paper top. At 96 DPI and
					// rate 100 (about 3.78 px/mm), the first drawn line falls at
					// floor(-1+37.8+0.5) = 37 px, i.e. at 10 mm.
					mmpos = PaperScrollValue.Y - 1;
					while (true)
					{
						if (ptn == 0)
						{
							if (pos > 0)
							{
								g.DrawLine(pen, new Point(0, pos), new Point(dw, pos));
							}
						}
						mmpos += dotmm.h;
						pos = (int)Math.Floor(mmpos + 0.5);
						if (pos >= dh)
						{
							break;
						}
						ptn++;
						if (ptn > 9)
						{
							ptn = 0;
						}
					}
				}
				// The same walk runs along X for the vertical lines.
				pos = -1;
				ptn = 0;
				mmpos = PaperScrollValue.X - 1;
				if (dw > 0 && dh > 0)
				{
					while (true)
					{
						if (ptn == 0)
						{
							if (pos > 0)
							{
								g.DrawLine(pen, new Point(pos, 0), new Point(pos, dh));
							}
						}
						mmpos += dotmm.w;
						pos = (int)Math.Floor(mmpos + 0.5);
						if (pos >= dw)
						{
							break;
						}
						ptn++;
						if (ptn > 9)
						{
							ptn = 0;
						}
					}
				}
			}
		}

		/// <summary>
		/// ラベルの枠線を描画します。
		/// </summary>
		/// <param name="g">Graphicsオブジェクト</param>
		/// <param name="isPreviewColor">プレビュー色で表示するか</param>
		private void DrawLabelFrame(Graphics g, bool isPreviewColor)
		{
			// In preview (isPreviewColor true) frames always use LabelLineColor. In print they
			// appear only when isDrawLabelLine is set, and then in black.
			Color col = Color.Black;
			if (isPreviewColor)
			{
				col = this.LabelLineColor;
			}
			else
			{
				if (this.isDrawLabelLine == false)
				{
					return;
				}
			}
			using (System.Drawing.Pen pen = new System.Drawing.Pen(col))
			{
				// One pixel is taken off the width and height so the right and bottom frame edges
				// stay inside the clip and are not cut off.
				Rectangle r = new Rectangle((int)g.ClipBounds.X + 0, (int)g.ClipBounds.Y + 0, (int)g.ClipBounds.Width - 1, (int)g.ClipBounds.Height - 1);
				g.DrawRectangle(pen, r);
			}
		}

		/// <summary>
		/// ラベルを塗りつぶします。
		/// </summary>
		/// <param name="g">Graphicsオブジェクト</param>
		private void FillLabel(Graphics g)
		{
			// Fills the current clip rectangle with solid red.
			Rectangle r = new Rectangle((int)g.ClipBounds.X, (int)g.ClipBounds.Y, (int)g.ClipBounds.Width, (int)g.ClipBounds.Height);
			g.FillRectangle(Brushes.Red, r);
		}

		/// <summary>
		/// 余白を示す線を描画します。
		/// </summary>
		/// <param name="g">Graphicsオブジェクト</param>
		/// <param name="x">列</param>
		/// <param name="y">行</param>
		private void DrawMarginLine(Graphics g, int x, int y)
		{

			// Draws one vertical line at x and one horizontal line at y across the whole control,
			// marking a margin corner.
			using (System.Drawing.Pen pen = new System.Drawing.Pen(this.marginLineColor))
			{
				g.DrawLine(pen, new Point(x, 0), new Point(x, this.Height));
				g.DrawLine(pen, new Point(0, y), new Point(this.Width, y));
			}
		}

		/// <summary>
		/// プリンターの余白を示す線を描画します。
		/// </summary>
		/// <param name="g">Graphicsオブジェクト</param>
		/// <param name="x">列</param>
		/// <param name="y">行</param>
		private void DrawPrinterMarginLine(Graphics g, int x, int y)
		{

			// Same cross as DrawMarginLine, in the printer-margin colour, marking where the
			// printable area begins.
			using (System.Drawing.Pen pen = new System.Drawing.Pen(this.printerMarginLineColor))
			{
				g.DrawLine(pen, new Point(x, 0), new Point(x, this.Height));
				g.DrawLine(pen, new Point(0, y), new Point(this.Width, y));
			}
		}

		/// <summary>
		/// ページ番号をヘッダーやフッターの文章の中の
		/// [&ページ番号]、[&ページ総数]を置き換えます。
		/// </summary>
		/// <param name="value">ヘッダーやフッターの文章</param>
		/// <param name="pageNo">ページ番号</param>
		/// <param name="pageMax">ページ総数</param>
		/// <returns></returns>
		private string ReplacePageNo(string value, string pageNo, string pageMax)
		{
			// Replaces every occurrence of both tokens; for example,
			// "P.PAGE_NO_STRING/PAGE_MAX_STRING" with "2" and "3" becomes "P.2/3".
			return value.Replace(PAGE_NO_STRING, pageNo).Replace(PAGE_MAX_STRING, pageMax);
		}

		/// <summary>
		/// ヘッダー及びフッターの文章を描画します。
		/// </summary>
		/// <param name="dpi">解像度</param>
		/// <param name="g">Graphicsオブジェクト</param>
		/// <param name="r">余白を含まない矩形领域</param>
		/// <param name="drawSize">描画領域</param>
		/// <param name="isHeader">ヘッダーかどうか</param>
		/// <param name="pageNo">ページ番号</param>
		/// <param name="pageMax">ページ総数</param>
		private void DrawHeaderFooterString(SizeF dpi, Graphics g, Rectangle r, Size drawSize,bool isHeader, string pageNo, string pageMax)
		{
			// Renders the left, centre and right texts into a bitmap of drawSize, then copies it
			// into r. In print r.Size equals drawSize, so the copy is 1:1; in preview drawSize is
			// in printer pixels and r in screen pixels, so the copy scales down. An empty or
			// negative drawSize draws nothing.
			if (drawSize.Width <= 0 || drawSize.Height <= 0)
			{
				return;
			}

			var drawRect = new Rectangle(0, 0, drawSize.Width, drawSize.Height);
			// The clip is narrowed to r for the copy, and the finally resets the transform and
			// restores the caller's clip; the return inside the usings still passes through it.
			var paintRegion = g.ClipBounds;
			try
			{
				g.SetClip(RectangleF.Intersect(g.ClipBounds, r), CombineMode.Replace);
				using (Bitmap bmp = new Bitmap(drawRect.Width, drawRect.Height))
				{
					using (Graphics tmpG = Graphics.FromImage(bmp))
					{
						using (StringFormat drawStyle = new StringFormat())
						{
							// NoWrap keeps each part on one line. The three parts share one bitmap
							// and differ only in alignment: Near, Center and Far.
							drawStyle.FormatFlags |= StringFormatFlags.NoWrap;
							bool isDrawString = false;
							// Each part is drawn only when its text is non-empty. GetHeight at the
							// target DPI gives the line height in pixels, so the temporary font is
							// built in GraphicsUnit.Pixel at that size.
							if ((isHeader ? this.headerTextLeft : this.footerTextLeft).Length > 0)
							{
								int fontHeight = (int)((isHeader ? this.headerFontLeft : this.FooterFontLeft).GetHeight(dpi.Height));
								using (Font tmpFont = new Font((isHeader ? this.headerFontLeft : this.FooterFontLeft).Name, fontHeight,
									(isHeader ? this.headerFontLeft : this.FooterFontLeft).Style, GraphicsUnit.Pixel))
								{
									using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(isHeader ? this.headerLeftForeColor : this.footerLeftForeColor))
									{

									drawStyle.Alignment = StringAlignment.Near;
									drawStyle.LineAlignment = StringAlignment.Near;

									string str = this.ReplacePageNo((isHeader ? this.headerTextLeft :this.footerTextLeft), pageNo, pageMax);
									tmpG.DrawString(str, tmpFont, brush, drawRect, drawStyle);
									isDrawString = true;
									}
								}
							}
							if ((isHeader ? this.headerTextCenter : this.footerTextCenter).Length > 0)
							{
								int fontHeight = (int)((isHeader ? this.headerFontCenter : this.FooterFontCenter).GetHeight(dpi.Height));
								using (Font tmpFont = new Font((isHeader ? this.headerFontCenter : this.FooterFontCenter).Name, fontHeight,
									(isHeader ? this.headerFontCenter : this.FooterFontCenter).Style, GraphicsUnit.Pixel))
								{
									using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(isHeader ? this.headerCenterForeColor : this.footerCenterForeColor))
									{
										drawStyle.Alignment = StringAlignment.Center;
										drawStyle.LineAlignment = StringAlignment.Near;

										string str = this.ReplacePageNo((isHeader ? this.headerTextCenter : this.footerTextCenter), pageNo, pageMax);
										tmpG.DrawString(str, tmpFont, brush, drawRect, drawStyle);
										isDrawString = true;
									}
								}
							}
							if ((isHeader ? this.headerTextRight : this.footerTextRight).Length > 0)
							{
								int fontHeight = (int)((isHeader ? this.headerFontRight : this.FooterFontRight).GetHeight(dpi.Height));
								using (Font tmpFont = new Font((isHeader ? this.headerFontRight : this.FooterFontRight).Name, fontHeight,
									(isHeader ? this.headerFontRight : this.FooterFontRight).Style, GraphicsUnit.Pixel))
								{
									using (System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush(isHeader ? this.headerRightForeColor : this.footerRightForeColor))
									{

									drawStyle.Alignment = StringAlignment.Far;
									drawStyle.LineAlignment = StringAlignment.Near;

									string str = this.ReplacePageNo((isHeader ? this.headerTextRight : this.footerTextRight), pageNo, pageMax);
									tmpG.DrawString(str, tmpFont, brush, drawRect, drawStyle);
									isDrawString = true;
									}
								}
							}
							// The bitmap is copied only when at least one part was drawn, so empty
							// headers cost no blit.
							if (isDrawString)
							{
								g.DrawImage(bmp, r, drawRect,GraphicsUnit.Pixel);
							}
							return;
						}
					}
				}
			}
			finally
			{
				g.ResetTransform();
				g.SetClip(paintRegion, CombineMode.Replace);
			}
		}
		#endregion

		#region セルの結合イベント

		/// <summary>
		/// 表のセル選択が変更された時
		/// </summary>
		/// <param name="sender">送信元のオブジェクト</param>
		/// <param name="cells">変更後の選択されたセル</param>
		/// <param name="size">セルの描画サイズ</param>
		private void table_TableCellSelectChange(object sender, object[] cells, SizeF size)
		{
			// Relays a table's own cell-selection event through the panel so listeners only need
			// to subscribe once.
			this.OnTableCellSelectChange(cells, size);
		}

		/// <summary>
		/// 表選択中のセルをドラッグされた時
		/// </summary>
		/// <param name="sender">送信元のオブジェクト</param>
		/// <param name="cells">選択されたセル</param>
		/// <param name="size">セルの描画サイズ</param>
		private void table_TableCellResizeObjects(object sender, object[] cells, SizeF size)
		{
			// Relays a table's cell drag, which OnTableCellResizeObjects passes on only in Layout
			// mode.
			this.OnTableCellResizeObjects(cells, size);
		}

		#endregion

		#region オブジェクトの追加、選択解除、削除

		/// <summary>
		/// オブジェクトを追加します。
		/// </summary>
		/// <param name="kind">追加するオブジェクト種類</param>
		/// <param name="isSelect">追加したオブジェクトを選択状態にする場合はtrue</param>
		/// <returns>追加したオブジェクト</returns>
		public RObjBase AddObject(RObjBase.EnumObjectKind kind, bool isSelect)
		{
			// Convenience overload for non-table kinds, or for a default 1x1 table with zero size
			// and line width.
			return this.AddObject(kind, new Point(1, 1), new SizeF(0, 0), 0.0, isSelect);
		}

		/// <summary>
		/// オブジェクトを追加します。
		/// </summary>
		/// <param name="kind">追加するオブジェクト種類</param>
		/// <param name="count">表の行列数(表なら)</param>
		/// <param name="size">挿入オブジェクトのサイズ</param>
		/// <param name="line">表罫線のサイズ</param>
		/// <param name="isSelect">追加したオブジェクトを選択状態にする場合はtrue</param>
		/// <returns>追加したオブジェクト</returns>
		public RObjBase AddObject(RObjBase.EnumObjectKind kind, Point count, SizeF size, double line, bool isSelect)
		{
			// With the global lock on, nothing is added and null is returned.
			RObjBase obj = null;

			//プロパティでロックを指定していれば追加できない
			if (this.lockedAll == true)
			{
				return obj;
			}


			// Only these six kinds are created; any other kind leaves obj null and the Id
			// assignment below throws.
			switch (kind)
			{
				case RObjBase.EnumObjectKind.Barcode:
					{
						obj = new RObjBarcode(this);
						break;
					}
				case RObjBase.EnumObjectKind.QR:
					{
						obj = new RObjQR(this);
						break;
					}
				case RObjBase.EnumObjectKind.Text:
					{
						obj = new RObjText(this);
						break;
					}
				case RObjBase.EnumObjectKind.Picture:
					{
						obj = new RObjGraphic(this);
						break;
					}
				case RObjBase.EnumObjectKind.Shape:
					{
						obj = new RObjShape(this);
						break;
					}
				case RObjBase.EnumObjectKind.Table:
					{
						// Tables also get GraphKind and are subscribed to the two cell events so
						// the panel can relay them.
						obj = new RObjTable(this, count, size, line, this.GraphKind);
						((RObjTable)obj).TableCellSelectChange += new RObjTable.TableCellSelectChangeEventHandler(this.table_TableCellSelectChange);
						((RObjTable)obj).TableCellResizeObjects += new RObjTable.TableCellResizeObjectsEventHandler(this.table_TableCellResizeObjects);
						break;
					}
			}
			// Id and the numbered name are counted per kind. The new object starts at the origin
			// with the panel's rate and is appended to objects and to the top of the z-order.
			obj.Id = this.GetNewObjId(obj.Kind);
			obj.ObjName = obj.KindName + this.GetNewObjNo(obj.Kind);
			obj.Rate = this.rate;
			obj.Left = 0;
			obj.Top = 0;
			this.objects.Add(obj);
			this.sorts.Add(obj);


			if (isSelect)
			{
				this.SelectObject(obj, false);
			}

			// The new object may extend the scroll area.
			this.SetPaperSize();

			return obj;
		}

		/// <summary>
		/// 追加する新規のIDを取得します。
		/// </summary>
		/// <param name="kind">追加するオブジェクト種類</param>
		/// <returns>追加する新規のID</returns>
		private int GetNewObjId(RObjBase.EnumObjectKind kind)
		{
			// Next id is the largest id among objects of the same kind plus one; for example, ids
			// 1 and 4 give 5. Gaps are not reused, and the first object of a kind gets 1.
			int maxId = 0;
			foreach (RObjBase obj in this.objects)
			{
				if (obj.Kind != kind)
				{
					continue;
				}
				//IDの最大を取得
				if (obj.Id > maxId)
				{
					maxId = obj.Id;
				}
			}
			maxId++;
			return maxId;
		}

		/// <summary>
		/// 追加する新規の番号を取得します。
		/// </summary>
		/// <param name="kind">追加するオブジェクト種類</param>
		/// <returns>追加する新規の番号</returns>
		private string GetNewObjNo(RObjBase.EnumObjectKind kind)
		{
			// Searches from the newest object backwards for the last one of this kind and takes
			// the first run of digits in its name plus one. For example, "Box7" gives "8". A name
			// without digits parses as 0 and gives "1", and no object of the kind also gives "1".
			string str = "1";
			for (int i = this.objects.Count - 1; i >= 0; i--)
			{
				RObjBase obj = (RObjBase)this.objects[i];

				if (obj.Kind == kind)
				{
					//名称の数字部分を取得
					int no;
					int.TryParse(Regex.Match(obj.ObjName, "[0-9]{1,}").Value, out no);
					str = (no + 1).ToString();
					break;
				}
			}
			return str;
		}

		/// <summary>
		/// マウスが押されたオブジェクトを取得します。
		/// </summary>
		/// <param name="p">取得する座標</param>
		/// <returns>取得したオブジェクト</returns>
		private RObjBase GetMouseDownObject(Point p)
		{
			// sorts is reversed so the topmost (last drawn) object is tested first, and the
			// finally restores the order even if a hit test throws.
			RObjBase selectedObj = null;
			this.sorts.Reverse();
			try
			{
				foreach (RObjBase obj in this.sorts)
				{
					if (RCompareCoordinates.IsPointInRect(obj.ClientRectangle, p))
					{
						selectedObj = obj;
						break;
					}
				}
			}
			finally
			{
				this.sorts.Reverse();
			}
			return selectedObj;
		}

		/// <summary>
		/// 指定したインデックスのオブジェクトを選択します。
		/// </summary>
		/// <param name="index">指定したインデックス</param>
		/// <param name="isAddSelect">選択に追加するかどうか。</param>
		/// <returns>選択したオブジェクト</returns>
		public RObjBase SelectObject(int index, bool isAddSelect)
		{
			// Public index-based selection; an index outside objects throws from ArrayList.
			this.SelectObject((RObjBase)this.objects[index], isAddSelect);
			return (RObjBase)this.objects[index];
		}


		/// <summary>
		/// オブジェクトを選択します。
		/// </summary>
		/// <param name="obj">選択するオブジェクト</param>
		/// <param name="isAddSelect">選択に追加するかどうか。</param>
		private void SelectObject(RObjBase obj, bool isAddSelect)
		{
			// The change flag is worked out before the selection changes, so ActiveChange fires
			// only when a different object becomes active.
			bool change = false;

			if (this.activeObject == null && obj == null)
			{
				return;
			}
			if (this.activeObject == null || this.activeObject.Equals(obj) == false)
			{
				change = true;
			}

			// A replacing selection clears the whole group. An additive one only moves the focus
			// mark off the previous active object, which stays in the group.
			if (isAddSelect == false)
			{
				//選択しているオブジェクトのフォーカスを取り除く
				this.UnselectAllObject();
			}
			else
			{
				if (activeObject != null)
				{
					this.activeObject.IsDrawFocus = false;
				}
			}
			// IsDrawSelect doubles as the membership flag, so an object already in the group is
			// never added to selectObjects twice.
			if (obj.IsDrawSelect == false)
			{
				selectObjects.Add(obj);
				obj.IsDrawSelect = true;
			}
			obj.IsDrawFocus = true;
			this.activeObject = obj;

			// Selecting an unlocked object brings it to the top of the z-order; locked objects
			// keep their depth.
			if (this.activeObject.IsLocked == false)
			{
				this.sorts.Remove(this.activeObject);
				this.sorts.Add(this.activeObject);
			}
			this.Invalidate();
			if (change)
			{
				//アクティブオブジェクトが変ったのでイベント
				this.OnActiveChange();
			}
		}

		/// <summary>
		/// オブジェクトを選択解除します。
		/// </summary>
		/// <param name="obj">オブジェクト</param>
		private void UnselectObject(RObjBase obj)
		{
			// Deselection is refused for the last remaining group member and for the focused
			// (active) object, so the group never becomes empty while an object is active.
			if (this.selectObjects.Count <= 1)
			{
				return;
			}
			if (obj.IsDrawFocus)
			{
				return;
			}
			if (obj.IsDrawSelect)
			{
				this.selectObjects.Remove(obj);
				obj.IsDrawFocus = false;
				obj.IsDrawSelect = false;
			}
			this.Invalidate();
		}

		/// <summary>
		/// すべてのオブジェクトを選択解除します。
		/// </summary>
		private void UnselectAllObject()
		{
			// Clears the flags on every member and empties the group; activeObject itself is left
			// for the caller to change.
			foreach (RObjBase obj in this.selectObjects)
			{
				obj.IsDrawFocus = false;
				obj.IsDrawSelect = false;
			}
			this.selectObjects.Clear();
		}

		/// <summary>
		/// シフトキー押しながらクリックのオブジェクトを選択します。
		/// </summary>
		/// <param name="obj"></param>
		private void ClickShiftObject(RObjBase obj)
		{
			// Shift-click toggle: unselected objects are added to the group, and selected ones are
			// removed subject to UnselectObject's rules.
			if (!obj.IsDrawSelect)
			{
				//選択
				this.SelectObject(obj, true);
			}
			else
			{
				//選択解除
				this.UnselectObject(obj);
			}
		}

		/// <summary>
		/// マウスで囲んだ範囲を取得します。
		/// </summary>
		/// <returns>Rectangle構造体</returns>
		private Rectangle GetMouseSelectRange()
		{
			// Normalises the drag into a rectangle with non-negative size; for example, start
			// (50,40) and end (20,60) give x 20, y 40, width 30, height 20.
			int sx = this.rangeStartPoint.X;
			int w = this.rangeEndPoint.X - this.rangeStartPoint.X;
			if (w < 0)
			{
				//左にドラッグ
				w = -w;
				sx = this.rangeEndPoint.X;
			}

			int sy = this.rangeStartPoint.Y;
			int y = this.rangeEndPoint.Y - this.rangeStartPoint.Y;
			if (y < 0)
			{
				//上にドラッグ
				y = -y;
				sy = this.rangeEndPoint.Y;
			}
			//整形して返す
			return new Rectangle(sx, sy, w, y);
		}

		/// <summary>
		/// マウスで囲んだ範囲のオブジェクトを選択します。
		/// </summary>
		private void SelectRangeObject()
		{

			// Any object whose rectangle intersects the band is picked, even if only partly
			// covered.
			Rectangle range = this.GetMouseSelectRange();
			List<RObjBase> lis = new List<RObjBase>();

			//領域の中に存在しているオブジェクトのリストを得る
			foreach (RObjBase obj in this.sorts)
			{
				//範囲に入っているオブジェクトを抜き出す
				if (range.IntersectsWith(obj.ClientRectangle))
				{
					lis.Add(obj);
				}
			}
			//選択
			int cls = 0;
			// The first hit replaces the selection and the rest are added, so the last hit in
			// z-order becomes active. The loop runs over the separate list lis, because
			// SelectObject reorders sorts and enumerating sorts directly would fail. With no hits,
			// the group stays as OnMouseDown left it.
			foreach (RObjBase obj in lis)
			{
				cls++;
				this.SelectObject(obj, !cls.Equals(1));
			}
		}
		#endregion

		#region オブジェクトの移動

		/// <summary>
		/// オブジェクトを、マウスのカーソルに応じて移動させます。
		/// </summary>
		private void ObjectMove()
		{
			// Every group member moves by the active object's drag delta, not by its own.
			foreach (object obj in this.selectObjects)
			{
				((RObjBase)obj).MoveAdd(this.activeObject.MovePoint);
			}
		}

		/// <summary>
		/// オブジェクトの移動終了位置を求めます。
		/// </summary>
		private void ObjectMoveEnd()
		{

			// Starting from the active object, finds the smallest MMLeft and the smallest MMTop in
			// the group, each with the MoveEnd component of the object that has it. The two may
			// come from different objects. Applying that one end offset to every member keeps the
			// group's spacing intact.
			PointF max = this.activeObject.MMLocation;
			PointF end = this.activeObject.MoveEnd;
			foreach (RObjBase obj in this.selectObjects)
			{
				PointF objMove = obj.MoveEnd;
				if (obj.MMLeft < max.X)
				{
					max.X = (float)obj.MMLeft;
					end.X = objMove.X;
				}
				if (obj.MMTop < max.Y)
				{
					max.Y = (float)obj.MMTop;
					end.Y = objMove.Y;
				}
			}

			foreach (object obj in this.selectObjects)
			{
				//最終的な移動終了座標
				((RObjBase)obj).MoveAddMM(end);
			}

			// The move can change the extent, so the panel repaints, recomputes it and raises the
			// final MoveObject.
			this.Invalidate();
			this.SetPaperSize();

			//移動終了イベント
			this.OnMoveObject();
		}

		/// <summary>
		/// オブジェクトの移動かサイズが変更なのかを判定します。
		/// </summary>
		private void OperatedObjectEvent()
		{

			// A change is detected when the active object's display rectangle no longer matches
			// its position or size, or when a move already started this gesture. Down means a body
			// move; the right, bottom and corner resize states mean a resize. Any other state
			// raises nothing.
			if (this.activeObject.DispRect.Top != this.activeObject.Top ||
				this.activeObject.DispRect.Left != this.activeObject.Left ||
				this.activeObject.DispRect.Width != this.activeObject.Width ||
				this.activeObject.DispRect.Height != this.activeObject.Height ||
				this.moveFlag)
			{
				//座標かサイズが変ったので変更が行われた
				switch (this.activeObject.MouseButtonState)
				{
					case RObjBase.EnumMouseState.Down:
						{
							//移動
							this.moveFlag = true;
							//移動イベント
							this.OnMoveObject();
							break;
						}
					case RObjBase.EnumMouseState.RightResize:
					case RObjBase.EnumMouseState.BottomResize:
					case RObjBase.EnumMouseState.RightBottomResize:
						{
							//リサイズ
							this.moveFlag = true;
							this.OnResizeObject();
							break;
						}
				}
			}
		}

		/// <summary>
		/// オブジェクトを選択状態で左に寄せます。
		/// </summary>
		public void SelectObjectMoveLeft()
		{
			// Alignment needs at least two selected objects and the global lock off. Locked
			// members help decide the target edge but are not moved.
			if (this.selectObjects.Count <= 1)
			{
				return;
			}
			//プロパティでロックを指定していれば移動出来ない
			if (this.lockedAll == true)
			{
				return;
			}

			// Target is the smallest MMLeft in the group.
			double setLeft = ((RObjBase)this.selectObjects[0]).MMLeft;
			foreach (RObjBase obj in this.selectObjects)
			{
				if (setLeft > obj.MMLeft)
				{
					setLeft = obj.MMLeft;
				}
			}
			foreach (RObjBase obj in this.selectObjects)
			{
				if (obj.IsLocked == false)
				{
					obj.MMLeft = setLeft;
				}
			}
			this.Invalidate();
		}

		/// <summary>
		/// オブジェクトを選択状態で横の中央に寄せます。
		/// </summary>
		public void SelectObjectMoveCenter()
		{
			if (this.selectObjects.Count <= 1)
			{
				return;
			}
			//プロパティでロックを指定していれば移動出来ない
			if (this.lockedAll == true)
			{
				return;
			}

			float min, max;
			RectangleF r;
			// Finds the group's leftmost and rightmost edges in millimetres.
			r = ((RObjBase)this.selectObjects[0]).MMRectangle;
			min = r.Left;
			r = ((RObjBase)this.selectObjects[0]).MMRectangle;
			max = r.Right;
			foreach (RObjBase obj in this.selectObjects)
			{
				if (min > obj.MMRectangle.Left)
				{
					r = obj.MMRectangle;
					min = r.Left;
				}
				if (max < obj.MMRectangle.Right)
				{
					r = obj.MMRectangle;
					max = r.Right;
				}
			}
			// The centre is rounded to 0.01; for example, edges 10.004 and 50.0 give
			// floor(3000.2+0.5)/100 = 30.00. Each movable object is then placed so its own centre
			// lands there.
			double setLeft = (Math.Floor(CustomClass.RCommon.FloatToDouble((min + max) * 100f / 2f + 0.5f))) / 100;
			foreach (RObjBase obj in this.selectObjects)
			{
				if (obj.IsLocked == false)
				{
					obj.MMLeft = setLeft - obj.MMWidth / 2;
				}
			}
			this.Invalidate();
		}

		/// <summary>
		/// オブジェクトを選択状態で右に寄せます。
		/// </summary>
		public void SelectObjectMoveRight()
		{
			if (this.selectObjects.Count <= 1)
			{
				return;
			}
			//プロパティでロックを指定していれば移動出来ない
			if (this.lockedAll == true)
			{
				return;
			}

			float right;
			RectangleF r;
			// Target is the largest right edge; each movable object's left becomes that edge minus
			// its width.
			r = ((RObjBase)this.selectObjects[0]).MMRectangle;
			right = r.Right;
			foreach (RObjBase obj in this.selectObjects)
			{
				if (right < obj.MMRectangle.Right)
				{
					r = obj.MMRectangle;
					right = r.Right;
				}
			}
			foreach (RObjBase obj in this.selectObjects)
			{
				if (obj.IsLocked == false)
				{
					obj.MMLeft = CustomClass.RCommon.FloatToDouble(right) - obj.MMWidth;
				}
			}
			this.Invalidate();
		}

		/// <summary>
		/// オブジェクトを選択状態で上に寄せます。
		/// </summary>
		public void SelectObjectMoveTop()
		{
			if (this.selectObjects.Count <= 1)
			{
				return;
			}
			//プロパティでロックを指定していれば移動出来ない
			if (this.lockedAll == true)
			{
				return;
			}

			// Target is the smallest MMTop in the group.
			double setTop = ((RObjBase)this.selectObjects[0]).MMTop;
			foreach (RObjBase obj in this.selectObjects)
			{
				if (setTop > obj.MMTop)
				{
					setTop = obj.MMTop;
				}
			}
			foreach (RObjBase obj in this.selectObjects)
			{
				if (obj.IsLocked == false)
				{
					obj.MMTop = setTop;
				}
			}
			this.Invalidate();
		}

		/// <summary>
		/// オブジェクトを選択状態で縦の中央に寄せます。
		/// </summary>
		public void SelectObjectMoveMiddle()
		{
			if (this.selectObjects.Count <= 1)
			{
				return;
			}
			//プロパティでロックを指定していれば移動出来ない
			if (this.lockedAll == true)
			{
				return;
			}

			float min, max;
			RectangleF r;
			// Finds the group's top and bottom extremes. Unlike the horizontal centre, the
			// vertical centre below is not rounded.
			r = ((RObjBase)this.selectObjects[0]).MMRectangle;
			min = r.Top;
			r = ((RObjBase)this.selectObjects[0]).MMRectangle;
			max = r.Bottom;
			foreach (RObjBase obj in this.selectObjects)
			{
				if (min > obj.MMRectangle.Top)
				{
					r = obj.MMRectangle;
					min = r.Top;
				}
				if (max < obj.MMRectangle.Bottom)
				{
					r = obj.MMRectangle;
					max = r.Bottom;
				}
			}
			double setTop = CustomClass.RCommon.FloatToDouble((min + max) / 2);
			foreach (RObjBase obj in this.selectObjects)
			{
				if (obj.IsLocked == false)
				{
					obj.MMTop = setTop - obj.MMHeight / 2;
				}
			}
			this.Invalidate();
		}

		/// <summary>
		/// オブジェクトを選択状態で下に寄せます。
		/// </summary>
		public void SelectObjectMoveBottom()
		{
			if (this.selectObjects.Count <= 1)
			{
				return;
			}
			//プロパティでロックを指定していれば移動出来ない
			if (this.lockedAll == true)
			{
				return;
			}

			float bottom;
			RectangleF r;
			// Searches the group for the largest bottom edge; each movable object's top becomes
			// that edge minus its height.
			r = ((RObjBase)this.selectObjects[0]).MMRectangle;
			bottom = r.Top;
			foreach (RObjBase obj in this.selectObjects)
			{
				if (bottom < obj.MMRectangle.Bottom)
				{
					r = obj.MMRectangle;
					bottom = r.Bottom;
				}
			}
			foreach (RObjBase obj in this.selectObjects)
			{
				if (obj.IsLocked == false)
				{
					obj.MMTop = CustomClass.RCommon.FloatToDouble(bottom) - obj.MMHeight;
				}
			}
			this.Invalidate();
		}

		/// <summary>
		/// オブジェクトが最背面に来るように描画順を変更します。
		/// </summary>
		/// <param name="targetObj">オブジェクト</param>
		public void SortObjectsToLast(RObjBase targetObj)
		{
			// Index 0 of sorts is drawn first, so the object ends up behind all others and is the
			// last to be hit by mouse tests.
			this.sorts.Remove(targetObj);
			this.sorts.Insert(0,targetObj);
		}
		#endregion

		#region オブジェクトの複写、削除

		/// <summary>
		/// 選択されているオブジェクトの複写を行います。
		/// </summary>
		public void CopySelectObject()
		{
			//プロパティでロックを指定していれば複写出来ない
			if (this.lockedAll == true)
			{
				// Copying is refused while the global lock is on.
				return;
			}
			List<RObjBase> adds = new List<RObjBase>();
			// コピー
			foreach (RObjBase obj in this.SelectObjects)
			{
				// The copy is added unselected so selectObjects does not change while this loop
				// enumerates it; Assign then copies the original's properties, and the copy is
				// shifted 3 mm right and down so it does not hide behind the original.
				RObjBase xobj = this.AddObject(obj.Kind, false);
				adds.Add(xobj);
				//プロパティ代入でコピーと同じ物に
				obj.Assign(xobj);
				//コピーと同じ場所にあると分からないので少しずらす
				xobj.MMLeft = obj.MMLeft + 3;
				xobj.MMTop = obj.MMTop + 3;
			}
			// The copies then become the new group, the first replacing the old selection and the
			// rest added.
			bool isAddSelect = false;
			foreach (RObjBase obj in adds)
			{
				this.SelectObject(obj, isAddSelect);
				isAddSelect = true;
			}
		}


		/// <summary>
		/// 選択されているオブジェクトを削除します。
		/// </summary>
		public void DeleteSelectObject()
		{
			//プロパティでロックを指定していれば削除出来ない
			if (this.lockedAll == true)
			{
				// Deletion is refused while the global lock is on.
				return;
			}

			// Locked group members survive. Unlocked ones are removed from both lists and
			// disposed; removing from objects while enumerating selectObjects is allowed because
			// they are different lists.
			foreach (RObjBase obj in this.selectObjects)
			{
				if (obj.IsLocked == false)
				{
					this.objects.Remove(obj);
					this.sorts.Remove(obj);
					obj.Dispose();
				}
			}

			// After clearing the group, the last object in insertion order becomes the sole
			// selection and the active object, or the panel just repaints when none remain;
			// ActiveChange is raised either way.
			this.activeObject = null;
			this.UnselectAllObject();

			if (this.objects.Count > 0)
			{
				this.SelectObject((RObjBase)this.objects[this.objects.Count - 1], false);
				this.activeObject = (RObjBase)this.objects[this.objects.Count - 1];
				this.activeObject.IsDrawFocus = true;
			}
			else
			{
				this.Invalidate();
			}

			//アクティブオブジェクトが変ったのでイベント
			this.OnActiveChange();
		}
		#endregion

		#region オブジェクト内容のプロパティ取得

		/// <summary>
		/// Only ever clears lockedAll: it is turned off when any object has been unlocked on its
		/// own. With no objects the counts match and the flag is kept.
		/// </summary>
		public void UpdateAllLock()
		{
			if (this.lockedAll == true)
			{
				int cnt = 0;

				foreach (object obj in this.objects)
				{
					if (((RObjBase)obj).IsLocked)
					{
						cnt++;
					}
				}
				if (cnt != this.objects.Count)
				{
					this.lockedAll = false;
				}
			}
		}
		#endregion

		#region 印刷

		/// <summary>
		/// 印刷に使うプリントドキュメントを設定します。
		/// </summary>
		/// <param name="pd">印刷するプリントドキュメント</param>
		public void SetPrintDocument(ref PrintDocument pd)
		{
			// The panel takes ownership of pd: the old document is disposed, and later resets
			// dispose this one. The preview paper size is recomputed from the new paper settings.
			this.printDoc.Dispose();
			this.printDoc = pd;
			this.SetPaperSize();

			this.printPaperPixcelSize = GetPrintPaperPixcelSize(true);
		}

		public PrintDocument GetPrintDocument()
		{
			return this.printDoc;
		}

		/// <summary>
		/// 印刷用紙のサイズを取得します。
		/// </summary>
		/// <param name="isPreview">プレビューのサイズかどうか</param>
		/// <returns></returns>
		private Size GetPrintPaperPixcelSize(bool isPreview)
		{
			// PrintDocument paper sizes are in hundredths of an inch. They are converted to
			// millimetres and multiplied by dots per mm: the screen at the zoom rate for preview,
			// the printer DPI for printing. Landscape swaps width and height. For example, A4
			// portrait at 827 by 1169 gives about 210 by 297 mm.
			Size rtn = new Size();
			//印刷用紙のサイズ
			int pw = this.printDoc.PrinterSettings.DefaultPageSettings.PaperSize.Width;
			int ph = this.printDoc.PrinterSettings.DefaultPageSettings.PaperSize.Height;
			//dot密度計算
			RResolution.DotInMM dm = isPreview ? RResolution.GetScreenDPM(this.rate) : RResolution.GetDPM(this.printerDpi);
			//プリンターの用紙の向き
			if (this.printDoc.PrinterSettings.DefaultPageSettings.Landscape)
			{
				//横
				rtn.Width = (int)(CustomClass.RResolution.PointZeroOneInchi2Mm(ph) * dm.w);
				rtn.Height = (int)(CustomClass.RResolution.PointZeroOneInchi2Mm(pw) * dm.h);
			}
			else
			{
				//縦
				rtn.Width = (int)(CustomClass.RResolution.PointZeroOneInchi2Mm(pw) * dm.w);
				rtn.Height = (int)(CustomClass.RResolution.PointZeroOneInchi2Mm(ph) * dm.h);
			}
			return rtn;
		}

		/// <summary>
		/// 各オブジェクトで用いるデータの列数の最大を取得します。
		/// </summary>
		/// <returns>取得した列数</returns>
		public int GetMaxDataColumn()
		{
			// Returns the highest 1-based file column any insert-data object uses, including table
			// children, raised to printNumColumn if that is larger. Shapes and other kinds are
			// skipped. 0 makes LoadDataThread skip reading the file.
			int ret = 0;

			foreach (RObjBase obj in this.objects)
			{
				switch (obj.Kind)
				{
					case RObjBase.EnumObjectKind.Table:
						{
							//表だったら、属するオブジェクトをチェック
							foreach (RObjBase o in ((RObjTable)obj).Objects)
							{
								ret = this.CompareMaxDataColumn(o, ret);
							}
							break;
						}
					case RObjBase.EnumObjectKind.Barcode:
					case RObjBase.EnumObjectKind.Text:
					case RObjBase.EnumObjectKind.Picture:
					case RObjBase.EnumObjectKind.QR:
						{
							ret = this.CompareMaxDataColumn(obj, ret);
							break;
						}
				}
			}
			if (this.printNumColumn > ret)
			{
				ret = this.printNumColumn;
			}
			return ret;
		}

		/// <summary>
		/// オブジェクトの列番号が比較値より大きかったら数値を更新して返します。
		/// </summary>
		/// <param name="obj">比較するオブジェクト</param>
		/// <param name="clm">比較する値</param>
		/// <returns>大きい数値に更新した物</returns>
		public int CompareMaxDataColumn(RObjBase obj, int clm)
		{
			//データをファイルから読み込んでいるなら列数が定義されているのでチェック
			if (obj.UseData == RObjBase.EnumUseData.InsertData)
			{
				//自身の列数からMAX取得
				for (int i = 0; i < obj.Columns.Length; i++)
				{
					// Only InsertData objects count, and every one of their columns is checked.
					if (obj.Columns[i] > clm)
					{
						clm = obj.Columns[i];
					}
				}
			}
			return clm;
		}

		/// <summary>
		///最大行数と読み込めるデータ数を比較して、読み込める最大の行数を取得します。
		/// </summary>
		/// <param name="maxRow">比較する元の行数</param>
		/// <returns>取得した行数</returns>
		public int GetMaxDataRow(int maxRow)
		{
			// A DataMaxCount of 0 means no limit; for example, start row 2 and end row 11 allow 10
			// rows, so a maxRow of 25 yields 10.
			if (this.DataMaxCount == 0)
			{
				//指定しないなら最大
				return maxRow;
			}
			else if (this.DataMaxCount < maxRow)
			{
				//指定行数以下なら、指定行数
				return this.DataMaxCount;
			}
			//最大行数を採用
			return maxRow;
		}


		/// <summary>
		/// Counts objects that contribute content without file rows: data-capable kinds set to
		/// DirectData, plus every object of any other kind except None, so tables and shapes always
		/// count.
		/// </summary>
		private int CountDirectDataObject()
		{
			int ret = 0;
			foreach (RObjBase obj in this.objects)
			{
				switch (obj.Kind)
				{
					case RObjBase.EnumObjectKind.Barcode:
					case RObjBase.EnumObjectKind.Text:
					case RObjBase.EnumObjectKind.Picture:
					case RObjBase.EnumObjectKind.QR:
						{
							if (obj.UseData == RObjBase.EnumUseData.DirectData)
							{
								ret++;
							}
						}
						break;
					case RObjBase.EnumObjectKind.None:
						{
							break;
						}
					default:
						{
							ret++;
						}
						break;
				}
			}
			return ret;
		}

		/// <summary>
		/// オブジェクトごとにデータをセットします。
		/// </summary>
		/// <param name="table">所属する表(表の中でなければnull)</param>
		/// <param name="obj">オブジェクト</param>
		/// <param name="dataRowIndex">データ行のインデックス</param>
		/// <param name="source">objが複写なら複写元(連番データの位置を探す)</param>
		private void SetObjectPrintData(RObjBase table, RObjBase obj, int dataRowIndex, RObjBase source = null)
		{
			// DrawData is cleared first, so every early return below leaves the object drawing
			// empty for this row. Only Barcode, QR, Text and Picture continue past the check.
			obj.DrawData = "";
			obj.DrawData2 = "";
			if ((obj.Kind != RObjBase.EnumObjectKind.Barcode) != false &&
			 (obj.Kind != RObjBase.EnumObjectKind.QR) &&
			 (obj.Kind != RObjBase.EnumObjectKind.Text) &&
			 (obj.Kind != RObjBase.EnumObjectKind.Picture))
			{
				return;
			}

			// Direct data is the same fixed value on every label.
			if (obj.UseData == RObjBase.EnumUseData.DirectData)
			{
				obj.DrawData = obj.GetData;
				obj.DrawData2 = obj.GetData2;
				return;
			}

			if (obj.UseData == RObjBase.EnumUseData.SequentialData)
			{
				int iIndex, iIndex2;
				// Sequence lists are found by position: the object's index in objects, or the
				// table's index plus the child's index in the table. source stands in when obj is
				// a temporary copy during verification, because the copy is in neither list.
				if (table == null)
				{
					//自分自身が表ではない場合
					iIndex = this.objects.IndexOf(source ?? obj);
					iIndex2 = 0;
				}
				else
				{
					//自分が表の中の場合
					iIndex = this.objects.IndexOf(table);
					iIndex2 = ((RObjTable)table).Objects.IndexOf(source ?? obj);
				}

				if (iIndex < 0 || iIndex2 < 0)
				{
					return;
				}
				// seqDataArray runs parallel to objects: null for objects without sequences,
				// otherwise one list per child (tables) or a single list.
				ArrayList seqData = (ArrayList)this.seqDataArray[iIndex];

				if (seqData == null)
				{
						return;
				}
				// Rows beyond this object's own sequence length print nothing, even if other
				// objects still have data.
				if (dataRowIndex >= ((ArrayList)seqData[iIndex2]).Count)
				{
					//番号がない行は印刷しない
					return;
				}
				// The sequence value gets GetAutoNumberData2 appended, and DrawData2 takes
				// GetAutoNumberAdress2.
				obj.DrawData = ((ArrayList)seqData[iIndex2])[dataRowIndex].ToString() + obj.GetAutoNumberData2;
				obj.DrawData2 = obj.GetAutoNumberAdress2;
			}
			else
			{
				if (obj.Kind == RObjBase.EnumObjectKind.Barcode)
				{
					// File rows are split into fields by RFileRead.GetRowData; barcodes pass true
					// as the third argument, the other kinds false.
					List<string> lis = RFileRead.GetRowData(this.dataList, dataRowIndex, true);
					RObjBarcode bar = (RObjBarcode)obj;

					// Columns are 1-based; a first column beyond the row's field count prints
					// nothing.
					if (bar.Columns[0] > lis.Count)
					{
						//データ行に参照する列がない
						return;
					}

					// GS1_128 with option 0 or 3 and split data builds "(AI)value" pairs from
					// every column that has an AI, skipping empty values and columns beyond the
					// row; for example, AI "01" with "123" and AI "10" with "AB" give
					// "(01)123(10)AB".
					if (bar.Barcode == REnum.EnumBarcode.GS1_128)
					{
						if (bar.BarcodeOption == 0 || bar.BarcodeOption == 3)
						{
							//フルデータじゃない（分割したデータ）ならそのまま処理
							if (bar.IsFullData == false)
							{
								string wkSt = "";
								for (int i = 0; i < bar.Columns.Length; i++)
								{
									if (bar.AI[i] != "")
									{
										if (bar.Columns[i] <= lis.Count)
										{
											string dat = lis[bar.Columns[i] - 1].ToString();
											if (dat.Length > 0)
											{
												wkSt = wkSt + "(" + bar.AI[i] + ")" + dat;
											}
										}
									}
								}
								bar.DrawData = wkSt;
								return;
							}
						}
					}
					// GS1DATABAR joins the second column after a "|" when it is set and inside the
					// row.
					if (bar.Barcode == REnum.EnumBarcode.GS1DATABAR)
					{
						bar.DrawData = lis[bar.Columns[0] - 1].ToString();
						if (bar.Columns[1] > 0 && bar.Columns[1] <= lis.Count)
						{
							bar.DrawData = bar.DrawData + "|" + lis[bar.Columns[1] - 1].ToString();
						}
					}
					else if (bar.Barcode == REnum.EnumBarcode.YUBAR)
					{
						// YUBAR puts the second column into DrawData2; an out-of-range index there
						// is caught and leaves DrawData2 empty.
						bar.DrawData = lis[bar.Columns[0] - 1].ToString();
						try
						{
							if (bar.Columns[1] > 0)
							{
								bar.DrawData2 = lis[bar.Columns[1] - 1].ToString();
							}
						}
						catch
						{
							bar.DrawData2 = "";
						}
					}
					else
					{
						// Any other barcode, including GS1_128 with full data or other options,
						// uses the first column alone.
						bar.DrawData = lis[bar.Columns[0] - 1].ToString();
						return;
					}
				}
				else if (obj.Kind == RObjBase.EnumObjectKind.QR)
				{
					List<string> lis = RFileRead.GetRowData(this.dataList, dataRowIndex, false);
					RObjQR qrcd = (RObjQR)obj;
					string str = "";
					// The separator string is looked up by the QR's separator setting.
					string sptx = RObjQR.QRSeparatorString[(int)qrcd.QRSeparator];

					int chkLen = 0;
					for(int i = 0; i < qrcd.Columns.Length;i++)
					{
						string s = "";
						if (qrcd.ColumnCheck[i])
						{
							if (qrcd.Columns[i] <= lis.Count)
							{
								s = lis[qrcd.Columns[i] - 1].ToString();
							}
							chkLen = chkLen + s.Length;
						}
					}


					// The checked columns are joined only if at least one has text, so a row whose
					// checked fields are all empty gives an empty code rather than bare
					// separators.
					if (chkLen > 0)
					{
						for (int i = 0; i < qrcd.Columns.Length; i++)
						{
							string s = "";
							if (qrcd.ColumnCheck[i])
							{
								if (qrcd.Columns[i] <= lis.Count)
								{
									s = lis[qrcd.Columns[i] - 1].ToString();
								}
								str = str + sptx + s;
							}
						}
					}
					qrcd.DrawData = str;

					// Every part is added after a separator, so the leading one is cut off; for
					// example, with "," the parts "A", "" and "C" build ",A,,C" and end as "A,,C".
					if (qrcd.DrawData.Length > 0)
					{
						qrcd.DrawData = qrcd.DrawData.Substring(sptx.Length);
					}
				}
				else
				{
					List<string> lis = RFileRead.GetRowData(this.dataList, dataRowIndex, false);
					// Text and Picture take the first column, plus the honorific suffix when
					// DoPrintHonorific is set.
					if (obj.Columns[0] > lis.Count)
					{
						//データ行に参照する列がない
						return;
					}
					obj.DrawData = lis[obj.Columns[0] - 1].ToString() + (obj.DoPrintHonorific ? obj.HonorificText : "") ;
				}
			}
		}
		#endregion

		#region ファイルから読み込み

		/// <summary>
		/// Both fields are static, so all panel instances share one load handle and one stop flag;
		/// the volatile flag is written by the UI side and polled by the worker.
		/// </summary>
		private static IAsyncResult loadDataResult = null;

		private static volatile bool isStopLoadData = false;

		/// <summary>
		/// Matches LoadDataThread so it can run through the delegate's BeginInvoke; the ref list
		/// comes back through EndInvoke.
		/// </summary>
		private delegate int LoadDataDelegate(
			   int objectsColumnMax, string filePath, string sheetName, int pageLabelCount, int dataStartRow, int dataMaxCount,
				bool isHiddenDataPrint, int printNumColumn,
			   ref List<string> dataList, int seqDataCount, int directDataObjectCount,
			   RFileRead.FileReadCallBackDelegate callBackProc);

		private LoadDataDelegate loadDataDelegate;

		/// <summary>
		/// データを読み込みます。
		/// </summary>
		/// <param name="isPreview">プレビューのサイズかどうか</param>
		/// <param name="count">直接データの数</param>
		/// <returns>見つかったデータの数</returns>
		public int LoadData(bool isPreview, out int count)
		{
			//プレビュー用紙の取得(印刷用紙サイズ)
			this.printPaperPixcelSize = this.GetPrintPaperPixcelSize(isPreview);

			//総ラベル数
			this.pageLabelCount = this.labelCountH * this.labelCountV;

			//データを読み込む列数を取得
			this.objectsColumnMax = this.GetMaxDataColumn();
			//直接データの数カウント
			count = CountDirectDataObject();
			// LoadData first prepares page label count, needed column count and sequences.
			// directDataObjectCount is used as a 0/1 flag rather than a count, and a zero count
			// leaves its previous value in place.
			if (count > 0)
			{
				//直接データが一つでもあればフラグを立てる
				this.directDataObjectCount = 1;
			}
			//連番データ作成
			MakeSequenceData();
			//印刷用は同期で実行
			int rtn = 0;
			// Printing loads synchronously: EndInvoke blocks until the worker finishes and returns
			// the row count. Preview returns 0 here and does not read the file in this call.
			if (isPreview == false)
			{
				this.CallLoadDataThread(isPreview);
				rtn = loadDataDelegate.EndInvoke(ref this.dataList, loadDataResult);
			}

			//画像オブジェクトを用意
			foreach (RObjBase obj in this.objects)
			{
				// Direct-data pictures load their bitmaps now, so they are ready before painting.
				if (obj.Kind == RObjBase.EnumObjectKind.Picture)
				{
					if (obj.UseData == RObjBase.EnumUseData.DirectData)
					{
						((RObjGraphic)obj).LoadBitmap(EnumDispMode.Layout);
					}
				}
			}

			return rtn;
		}
		#endregion ファイルから読み込み

		#region 連番データの作成

		/// <summary>
		/// 連続データを作成します。
		/// </summary>
		/// <returns>作成したオブジェクト分のデータ数</returns>
		public int MakeSequenceData()
		{
			// Rebuilds seqDataArray with one entry per object, in objects order, which is the
			// position lookup SetObjectPrintData relies on. seqDataCount ends as the longest
			// sequence, and the return value is the number of entries, i.e. objects.Count.
			this.seqDataCount = 0;
			this.seqDataArray.Clear();

			foreach (RObjBase obj in this.objects)
			{
				ArrayList aryObjSEQ = new ArrayList();


				// A table entry holds one slot per child, null for non-sequential children, so
				// child indexes line up with table.Objects.
				if (obj.Kind == RObjBase.EnumObjectKind.Table)
				{
					//表だったら、属するオブジェクトをチェック
					foreach (RObjBase o in ((RObjTable)obj).Objects)
					{
						if (o.UseData == RObjBase.EnumUseData.SequentialData)
						{
							aryObjSEQ.Add(RGraphPaperPanel.MakeAutoNumber(o, ref this.seqDataCount));
						}
						else
						{
							aryObjSEQ.Add(null);
						}
					}
				}
				else if (obj.Kind == RObjBase.EnumObjectKind.Barcode ||
					obj.Kind == RObjBase.EnumObjectKind.QR ||
					 obj.Kind == RObjBase.EnumObjectKind.Text)
				{

					if (obj.UseData == RObjBase.EnumUseData.SequentialData)
					{
						aryObjSEQ.Add(RGraphPaperPanel.MakeAutoNumber(obj, ref this.seqDataCount));

					}
					else
					{
						// Pictures and non-sequential objects get null entries; only Barcode, QR
						// and Text outside tables can hold sequences.
						aryObjSEQ = null;
					}
				}
				else
				{
					aryObjSEQ = null;
				}
				this.seqDataArray.Add(aryObjSEQ);
			}
			return this.seqDataArray.Count;
		}
		/// <summary>
		/// 連続データを作成します。
		/// </summary>
		/// <param name="obj">オブジェクト</param>
		/// <param name="autoCount">最大データ数</param>
		/// <returns>作成したデータ</returns>
		private static ArrayList MakeAutoNumber(RObjBase obj, ref int autoCount)
		{
			// Produces AutoNumberAdd distinct values, each repeated AutoNumberCopy times, starting
			// at AutoNumberStart and stepping by AutoNumberInc, prefixed by AutoNumberHeader and
			// zero-padded to AutoNumberFormat digits. For example, start 1, add 3, copy 2, inc 1,
			// format 3 and header "A" give A001,A001,A002,A002,A003,A003.
			ArrayList wk = new ArrayList();

			int autoNumberWkCount = obj.AutoNumberStart;
			for (int i = 0; i < obj.AutoNumberAdd; i++)
			{
				for (int j = 0; j < obj.AutoNumberCopy; j++)
				{
					// Negative values print the header alone. A format of 0 builds an empty
					// pattern, which formats the number without padding.
					if (autoNumberWkCount < 0)
					{
						wk.Add(obj.AutoNumberHeader);
					}
					else
					{
						wk.Add(obj.AutoNumberHeader + autoNumberWkCount.ToString(new string('0', obj.AutoNumberFormat)));
					}
				}
				autoNumberWkCount += obj.AutoNumberInc;
			}

			//最大データ数を更新
			if (wk.Count > autoCount)
			{
				// autoCount keeps the longest sequence seen across all objects.
				autoCount = wk.Count;
			}
			return wk;
		}
		#endregion 連番データの作成

		#region スレッドでファイルから読み込み

		/// <summary>
		/// Resets progress counters and the stop flag, then starts the static LoadDataThread on a
		/// pool thread. It receives settings by value, so the worker never reads panel fields; only
		/// dataList is shared, by reference, under its lock.
		/// </summary>
		public void CallLoadDataThread(bool isPreview)
		{
			//読み込み数を初期化
			this.previewDataCount = 0;
			this.previewTickCounter = 0;

			// Preview passes the progress and completion callbacks; printing passes null for both
			// and collects the result with EndInvoke instead.
			isStopLoadData = false;

			//ラベルを印刷するデータをファイルから読み込む
			loadDataDelegate = new LoadDataDelegate(RGraphPaperPanel.LoadDataThread);
			//データを読み込む
			loadDataResult = loadDataDelegate.BeginInvoke(
				 objectsColumnMax, 
				 this.filePath, this.sheetName, pageLabelCount, this.dataStartRow, this.DataMaxCount, 
				 this.isHiddenDataPrint,  this.printNumColumn, 
				 ref  this.dataList, this.seqDataCount, this.directDataObjectCount,
				 isPreview ? new RFileRead.FileReadCallBackDelegate(this.FileReadCallBack) : null,
				 isPreview ? new AsyncCallback(this.CompletedLoadData) : null,
				 null);
		}

		/// <summary>
		/// Worker body for loading rows. It reads separator-joined rows from an Excel or LTSV file,
		/// optionally multiplies them by a print-count column, publishes them into dataList and
		/// returns how many labels the data covers.
		/// </summary>
		public static int LoadDataThread(
			   int objectsColumnMax, string filePath, string sheetName, int pageLabelCount, int dataStartRow, int dataMaxCount,
			   bool isHiddenDataPrint, int printNumColumn, 
			   ref  List<string> dataList, int seqDataCount, int directDataObjectCount,
			   RFileRead.FileReadCallBackDelegate callBackProc)
		{

			List<string> lisData = new List<string>();

			//列数の指定が有る場合にデータを読み込む
			if (objectsColumnMax > 0)
			{

				// Reading happens only when some object needs a file column; otherwise the list
				// stays empty.
				using (RFileRead rf = new RFileRead())
				{


					//エクセル、LTSVファイルを読み込む
					lisData = new List<string>(
						rf.FileRead(filePath, sheetName, 0, false, dataStartRow, objectsColumnMax, dataMaxCount, isHiddenDataPrint, callBackProc)
								);
					// A stop request returns -1 and leaves dataList untouched.
					if (isStopLoadData)
					{
						return -1;
					}

					// With a print-count column, each row is repeated that many times before
					// publishing.
					if (printNumColumn > 0)
					{
						//印刷枚数分データを複製する
						lisData = RGraphPaperPanel.CopyDataForPrintNum(lisData, rf.Separator, printNumColumn);
					}

				}

			}


			//最大行数を返すので、ラベル枚数or取得の最大数を返す
			lock (dataList)
			{
				// The contents are replaced under the lock so painting never sees a partly filled
				// list.
				dataList.Clear();
				dataList.AddRange(lisData);
			}

			// The label count is the largest of file rows and sequence length; for example, 20
			// rows and a 50-number sequence give 50.
			int max = dataList.Count;

			if (seqDataCount > max)
			{
				max = seqDataCount;
			}

			// Without a file path the direct-data flag counts too, so a direct-only layout returns
			// 1 and prints one label.
			if (filePath.Length <= 0)
			{
				//ファイル指定がないなら直接データを採用
				if (directDataObjectCount > max)
				{
					max = directDataObjectCount;
				}
			}
			else
			{
				//ファイル指定があれば直接データを使わない
				directDataObjectCount = 0;
			}

			return max;
		}

		/// <summary>
		/// Returns at once when no load was started or it already finished. Otherwise it sets the
		/// shared stop flag, which the worker checks after FileRead and FileReadCallBack returns to
		/// the reader, and spins until the worker completes.
		/// </summary>
		public void StopLoadDataThread()
		{
			if (loadDataResult == null)
			{
				return;
			}
			if (loadDataResult.IsCompleted == true)
			{
				return;
			}
			// The busy loop keeps the calling thread occupied until IsCompleted turns true.
			isStopLoadData = true;
			do
			{
				;
			} while (loadDataResult.IsCompleted == false);
		}

		/// <summary>
		/// データ読み込み途中を通知する物
		/// </summary>
		/// <param name="readedList">読み込んだデータ</param>
		/// <param name="separator">区切り文字</param>
		/// <returns>読み込みを中止するかどうか</returns>
		private bool FileReadCallBack(List<string> readedList, string separator)
		{
			//印刷枚数の列が指定されていれば、印刷枚数分データを複製する
			if (printNumColumn > 0)
			{
				// Partial results get the same print-count duplication as the final list, so
				// progress counts match the final count.
				readedList = CopyDataForPrintNum(readedList, separator, printNumColumn);
			}
			//負の値にならないようにビットマスクをかける
			int q = System.Environment.TickCount & int.MaxValue;

			//1秒おきにデータを更新して通知する
			if(Math.Abs(q - this.previewTickCounter) >= 1000)
			{
				// Publishes at most once per second: TickCount is masked to stay non-negative, and
				// the stored tick starts at 0, so the first callback past one second of uptime
				// publishes at once.
				lock (dataList)
				{
					dataList.Clear();
					dataList.AddRange(readedList);
				}
				this.OnCompletedLoadDataThread(readedList.Count, false);
				this.previewTickCounter = q;
			}

			// Returning the stop flag lets the reader abandon the file early.
			return isStopLoadData;
		}

		/// <summary>
		/// データ読み込み完了
		/// </summary>
		/// <param name="ar">AsyncResult</param>
		private void CompletedLoadData(IAsyncResult ar)
		{

			// A stopped load reports nothing, so a cancelled preview does not overwrite the
			// counts.
			if (isStopLoadData)
			{
				return;
			}
			LoadDataDelegate dlgt = (LoadDataDelegate)((AsyncResult)ar).AsyncDelegate;

			//取得できたデータの数を返す
			lock (dataList)
			{
				// EndInvoke returns the label count used for the preview page total; it runs under
				// the lock because the ref list is written back.
				this.previewDataCount = dlgt.EndInvoke(ref this.dataList, ar);
			}

			// The final report carries isCompleted true.
			this.OnCompletedLoadDataThread(this.previewDataCount,true);
		}

		/// <summary>
		/// Repeats each row as many times as the integer in 1-based column printNumColumn; for
		/// example, "A,B,3" with "," and column 3 appears three times. A missing or non-numeric
		/// value counts as 0 and the row is dropped. Every character of sep is a split character.
		/// </summary>
		private static List<string> CopyDataForPrintNum(List<string> list, string sep, int printNumColumn)
		{

			List<string> rtn = new List<string>();
			for (int i = 0; i < list.Count; i++)
			{
				string[] s = list[i].Split(sep.ToCharArray());
				int printNum = 0;
				if (s.Length >= printNumColumn)
				{
					int.TryParse(s[printNumColumn - 1], out printNum);
				}
				for (int j = 0; j < printNum; j++)
				{
					rtn.Add(list[i]);
				}
			}
			return rtn;
		}
		#endregion スレッドでファイルから読み込み

		#region 印刷エラーチェック

		/// <summary>
		/// Lets worker code show a message box on the UI thread through Invoke and get the answer
		/// back.
		/// </summary>
		private delegate DialogResult ShowMessageBoxDelegate(string msg, string title, MessageBoxButtons buttons, MessageBoxIcon icon);

		/// <summary>
		/// Static handle shared by all panels, checked by StopVerifyBarcodesThread.
		/// </summary>
		private static IAsyncResult checkBarcodeResult = null;
		private delegate void CheckBarcodeDelegate();
		private CheckBarcodeDelegate checkBarcodeDelegate;

		/// <summary>
		/// Owner is the panel, so the box is modal over its form.
		/// </summary>
		private DialogResult ShowMessageBox(string msg, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			return MessageBox.Show(this, msg, title, buttons, icon);
		}

		/// <summary>
		/// オブジェクトのデータをチェックします。
		/// </summary>
		/// <param name="table">所属する表(表の中でなければnull)</param>
		/// <param name="obj">オブジェクト</param>
		/// <param name="objName">オブジェクト名</param>
		/// <param name="cnt">エラーが見つかった件数(加算を返す)</param>
		/// <param name="msg">エラー内容(エラーがあれば返す)</param>
		/// <returns>チェックを中止する場合はfalse</returns>
		public bool PreviewVerifyOneBarcode(RObjBase table, RObjBase obj, string objName, ref int cnt, out string msg)
		{
			// Checks one barcode or QR object against every file row. cnt is increased per bad
			// row, and the return is false when the user stops or the check is cancelled.
			msg = "";

			int verifyResult = 0;
			// With no rows, the warning is shown and false returned only when called off the UI
			// thread; on the UI thread it falls through to an empty loop and returns true.
			if (this.dataList.Count <= 0)
			{
				//差込データがない場合はフォームの操作で呼び出し
				if (this.InvokeRequired == true)
				{
					this.Invoke(new ShowMessageBoxDelegate(ShowMessageBox), new object[]{
					"差込データがありません。", "データチェック", MessageBoxButtons.OK, MessageBoxIcon.Exclamation
				});
					return false;
				}
			}
			for (int idx = 0; idx < this.dataList.Count; idx++)
			{
				// WkTxt holds the data text shown in the error message; svEncodeDat receives the
				// encoded data from the verify overload that provides it.
				string WkTxt = "";
				string svEncodeDat = "";


				//データをセット
				if (obj.Kind == RObjBase.EnumObjectKind.Barcode)
				{
					//バーコードの場合
					RObjBarcode sbo = new RObjBarcode(this);
					((RObjBarcode)obj).Assign(sbo);

					//バーコード向けのデータを取り出す
					this.SetObjectPrintData(table, sbo, idx, obj);
					//エンコードの直前データ表示
					WkTxt = sbo.DrawData + "\n";

					// The second argument to SBarVerifyData varies by type: the object's
					// check-digit or start-code setting, a fixed 1 or 2, or the segment count for
					// expanded types.
					switch (sbo.GetBarcodeType)
					{
						case REnum.EnumBarcodes.JAN8:
						case REnum.EnumBarcodes.JAN13:
						case REnum.EnumBarcodes.JAN13ADDON:
						case REnum.EnumBarcodes.UPC_A:
						case REnum.EnumBarcodes.UPC_E:
						case REnum.EnumBarcodes.NW7:
						case REnum.EnumBarcodes.ITF:
						case REnum.EnumBarcodes.CODE39:
							//エンコード前のバーコードデータ
							verifyResult = RPrineRio.SBarVerifyData(sbo.GetBarcodeType, sbo.SakuraCheckDigit, RPrineRio.GetDrawBarcodeData(sbo));
							break;
						case REnum.EnumBarcodes.CODE128:
							verifyResult = RPrineRio.SBarVerifyData(sbo.GetBarcodeType, sbo.SakuraStartCode, RPrineRio.GetDrawBarcodeData(sbo));
							break;
						case REnum.EnumBarcodes.MEDICAL128:
						case REnum.EnumBarcodes.AUTO128:
						case REnum.EnumBarcodes.SSCC:
							{
								verifyResult = RPrineRio.SBarVerifyData(sbo.GetBarcodeType, 1, RPrineRio.GetDrawBarcodeData(sbo), out svEncodeDat);
								if (sbo.GetBarcodeType == REnum.EnumBarcodes.SSCC)
								{
									//データサイズのエラーは無視する
									if (verifyResult == -304 || verifyResult == -305)
									{
										verifyResult = 0;
									}
								}
								break;
							}
						case REnum.EnumBarcodes.CONVENIENCE128:
						case REnum.EnumBarcodes.GS1OMNISTACKED:
						case REnum.EnumBarcodes.GS1LIMITED:
							verifyResult = RPrineRio.SBarVerifyData(sbo.GetBarcodeType, 1, RPrineRio.GetDrawBarcodeData(sbo));
							break;
						case REnum.EnumBarcodes.GS1DATABAR:
						case REnum.EnumBarcodes.GS1TRUNCATED:
							verifyResult = RPrineRio.SBarVerifyData(sbo.GetBarcodeType, 1, RPrineRio.GetDrawBarcodeData(sbo));
							break;
						case REnum.EnumBarcodes.GS1STACKED:
							verifyResult = RPrineRio.SBarVerifyData(sbo.GetBarcodeType, 2, RPrineRio.GetDrawBarcodeData(sbo));
							break;
						case REnum.EnumBarcodes.GS1EXPANDED:
						case REnum.EnumBarcodes.GS1EXPSTACKED:
							verifyResult = RPrineRio.SBarVerifyData(sbo.GetBarcodeType, sbo.GetBarcodeSize().Seguments, RPrineRio.GetDrawBarcodeData(sbo));
							break;
						case REnum.EnumBarcodes.YUBAR:
							// Postal barcodes use their own verifier, and the message shows both
							// data parts.
							verifyResult = RYuBar.YuBarVerifyData(sbo.DrawData);
							WkTxt = "郵便番号：" + sbo.DrawData + "\n" + "住所２：" + sbo.DrawData2 + "\n";
							break;
						default:
							break;

					}
				}
				else if (obj.Kind == RObjBase.EnumObjectKind.QR)
				{
					//QRコードの場合
					RObjQR sbo = new RObjQR(this);
					((RObjQR)obj).Assign(sbo);

					//QRコード向けのデータを取り出す
					this.SetObjectPrintData(table, sbo, idx, obj);
					//エンコードの直前データ表示
					WkTxt = sbo.DrawData + "\n";

					// QR data is verified with the object's type, mode, level, version lock, link
					// and character settings.
					verifyResult = RQRCode.QRVerifyData(sbo.QRType, sbo.DrawData, (int)sbo.Mode, (int)sbo.Level, sbo.VersionLock, sbo.LinkCount, sbo.LinkId, (int)sbo.CharEx);
				}

				// On a failure, the preview jumps to the bad data first and then the message is
				// built.
				if (verifyResult != 0)
				{
					//エラーがあれば、エラーのデータを示してフォームの操作で呼び出し

					if (mode == EnumDispMode.PreviewLabel)
					{
						// Single-label preview shows the row itself (index 25 shows label 26); the
						// sheet preview shows its page, e.g. index 25 with 12 per page is page 3.
						this.PreviewFirstNum = idx + 1;
					}
					else
					{
						this.PreviewFirstNum = idx / (labelCountH * labelCountV) + 1;
					}
					this.OnChangeVerifyPreview();

					cnt++;
					msg = "不正なデータが見つかりました\n\n【 オブジェクト名 】\n" + objName + "\n【 データ行 】\n" + (idx + 1) + " 番目\n";
					if (obj.Columns.Length == 1)
					{
						msg = msg + "【 データ列 】\n" + obj.Columns[0] + " 番目\n";
					}
					string msgError = "";
					if (obj.Kind == RObjBase.EnumObjectKind.Barcode)
					{
						if (((RObjBarcode)obj).Barcode == REnum.EnumBarcode.YUBAR)
						{
							msgError = RYuBar.GetErrorMessge(verifyResult);
						}
						else
						{
							msgError = RPrineRio.GetErrorMessge(verifyResult, svEncodeDat);
						}
					}
					else if (obj.Kind == RObjBase.EnumObjectKind.QR)
					{
						msgError = RQRCode.GetErrorMessge(verifyResult);
					}


					msg = msg + "【 データ 】\n" + WkTxt + "【 エラー内容 】\n" + msgError + "\n\n続けてチェックしますか？";
					// Off the UI thread the user chooses whether to go on; any answer but Yes
					// stops the check. On the UI thread no prompt is shown and checking continues.
					if (this.InvokeRequired == true)
					{
						if ((DialogResult)this.Invoke(new ShowMessageBoxDelegate(ShowMessageBox), new object[]{
						msg, "データチェック", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation
						}) != DialogResult.Yes)
						{
							return false;
						}
					}
				}
				// Pumps messages and checks the cancel flag after every row, so a long check can
				// be stopped between rows.
				Application.DoEvents();
				if (isCanceledBarcodeCheck)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Set by StopVerifyBarcodesThread or the IsCanceledBarcodeCheck property, read by the
		/// worker after every row and object; volatile so the worker sees the change.
		/// </summary>
		private volatile bool isCanceledBarcodeCheck = false;

		/// <summary>
		/// Starts VerifyBarcodesThread on a pool thread and keeps the handle so
		/// StopVerifyBarcodesThread can wait for it.
		/// </summary>
		public void PreviewVerifyBarcodes()
		{
			this.previewTickCounter = 0;
			this.isCanceledBarcodeCheck = false;
			checkBarcodeDelegate = new CheckBarcodeDelegate(VerifyBarcodesThread);
			checkBarcodeResult = checkBarcodeDelegate.BeginInvoke(null, null);
		}

		/// <summary>
		/// Walks every object, including table children, and checks each Barcode and QR kind
		/// against all rows, then reports a summary.
		/// </summary>
		private void VerifyBarcodesThread()
		{

			string msg;

			//件数カウント
			int checkCnt = 0;
			int cntError = 0;
			foreach (RObjBase obj in this.objects)
			{
				switch (obj.Kind)
				{
					case RObjBase.EnumObjectKind.Table:
						{
							//表だったら、属するオブジェクトをチェック
							foreach (RObjBase o in ((RObjTable)obj).Objects)
							{
								// Children are reported under their table's name, since the
								// message uses obj.ObjName.
								if ((o.Kind == RObjBase.EnumObjectKind.Barcode || o.Kind == RObjBase.EnumObjectKind.QR))
								{
									//中止ならfalseが帰ってくるので抜ける
									if (!this.PreviewVerifyOneBarcode(obj, o, obj.ObjName, ref cntError, out msg))
									{
										this.OnCompletedCheckBarcodeThread();
										return;
									}
									checkCnt++;
								}
							}
							break;
						}
					case RObjBase.EnumObjectKind.Barcode:
					case RObjBase.EnumObjectKind.QR:
						{
							//中止ならfalseが帰ってくるので抜ける
							if (!this.PreviewVerifyOneBarcode(null, obj, obj.ObjName, ref cntError, out msg))
							{
								this.OnCompletedCheckBarcodeThread();
								return;
							}
							checkCnt++;
							break;
						}
				}
				// Cancellation is also checked between objects, covering kinds that were not
				// verified.
				if (this.isCanceledBarcodeCheck)
				{
					this.OnCompletedCheckBarcodeThread();
					return;
				}
			}

			// The completion event fires before the summary, so listeners can reset their UI while
			// the message box is shown.
			this.OnCompletedCheckBarcodeThread();

			// The summary is one of: nothing to check, all rows valid, or finished after errors
			// the user already saw.
			if (checkCnt == 0)
			{
				if (this.InvokeRequired == true)
				{
					this.Invoke(new ShowMessageBoxDelegate(ShowMessageBox), new object[]{
					"チェック対象のオブジェクトがありません。", "データチェック", MessageBoxButtons.OK, MessageBoxIcon.Information
					});
				}
			}
			else if (cntError == 0)
			{

				//完了メッセージを出す
				if (this.InvokeRequired == true)
				{
					this.Invoke(new ShowMessageBoxDelegate(ShowMessageBox), new object[]{
						"データはすべて正常です。", "データチェック", MessageBoxButtons.OK, MessageBoxIcon.Information
					});
				}
			}
			else
			{

				//完了メッセージを出す
				if (this.InvokeRequired == true)
				{
					this.Invoke(new ShowMessageBoxDelegate(ShowMessageBox), new object[]{
						"チェックが完了しました。", "データチェック", MessageBoxButtons.OK, MessageBoxIcon.Information
					});
				}
			}
		}



		/// <summary>
		/// Returns at once when no check ran or it already finished; otherwise it sets the cancel
		/// flag and waits.
		/// </summary>
		public void StopVerifyBarcodesThread()
		{
			if (checkBarcodeResult == null)
			{
				return;
			}

			if (checkBarcodeResult.IsCompleted == true)
			{
				return;
			}
			this.isCanceledBarcodeCheck = true;

			//終了するまでループさせる（チェック側のInvokeを処理するためメッセージを回す）
			do
			{
				Application.DoEvents();
			} while (checkBarcodeResult.IsCompleted == false);
		}
		#endregion 印刷エラーチェック

		#region ラベル印刷

		/// <summary>
		/// printDataCount is the label count from the synchronous print load and sets the page
		/// total. previewDataCount comes from the asynchronous preview load.
		/// </summary>
		private int printDataCount;
		private int previewDataCount;

		/// <summary>
		/// Last publish tick for FileReadCallBack; volatile because the loader thread writes it.
		/// </summary>
		private volatile int previewTickCounter;

		/// <summary>
		/// 印刷の初期化をして、印刷するものがあるか取得します。
		/// </summary>
		/// <returns>印刷するものがあればtrue</returns>
		public bool InitLabelPrint(PrintEventArgs e)
		{


			//印刷用のデータを読み込む
			printDataCount = this.LoadData(false, out int cnt);
			//1件も見つからずに処理を終わる時
			if (printDataCount == 0 && cnt == 0)
			{
				// Reached when the synchronous load found no data rows and no direct-data object,
				// so there is nothing to print.
				return false;
			}

			//印刷の最初のラベルを0にする
			printLabelCounter = 0;
			// Both counters start at zero. FirstLabelPrint may move them for a page range on the
			// first page.
			printCounter = 0;
			//印刷モードにして印刷
			modeBackup = this.mode;
			// Print mode makes SetPaperSize a no-op and the mouse handlers ignore input; the panel
			// is hidden until EndLabelPrint restores the saved mode.
			this.mode = EnumDispMode.Print;
			this.Visible = false;
			return true;
		}

		/// <summary>
		/// 1ページ分のラベルを印刷します。
		/// </summary>
		public void DrawPrint(PrintPageEventArgs e)
		{
			//次のページはない状態にしておく
			e.HasMorePages = false;
			//1枚印刷
			printCounter++;

			//印刷用コンテキスト
			Graphics g = e.Graphics;
			// DrawPrint renders one page per PrintPage call: it assumes no more pages, increments
			// printCounter, and on page 1 lets FirstLabelPrint work out the geometry and starting
			// cell.
			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
			//単位をピクセルに設定
			g.PageUnit = GraphicsUnit.Pixel;

			// The range setting and the last page decide below whether another page follows.
			PrintRange wPrintRange = e.PageSettings.PrinterSettings.PrintRange;
			//最終ページ
			int wToPage = e.PageSettings.PrinterSettings.ToPage;

			int cntx = 0, cnty = 0;
			int x = 0, y = 0;
			double mmx = 0, mmy = 0;
			// loopMax starts at a full page; FirstLabelPrint lowers it by the label offset on the
			// first page.
			int loopMax = pageLabelCount;
			bool bEnding = false;

			//最初の1回
			if (printCounter == 1)
			{
				// Returning here skips the try/finally below, so no header is drawn and
				// HasMorePages stays false, ending the job.
				if (!FirstLabelPrint(e, ref cntx, ref cnty, ref loopMax))
				{
					//終了
					return;
				}
			}
			// The clip is restored in the finally after the per-label clips.
			var backup = g.ClipBounds;
			try
			{
				//ラベルぶんループ
				var cnt = 0;
				// cntx and cnty start at FirstLabelPrint's offset on page 1 and at 0 on later
				// pages. Vertical makes the outer loop walk columns and the inner loop rows, and
				// horizontal the reverse.
				for (; cntx < this.MaxLabelCountFirst(); cntx++)
				{
					if (this.printDirectionOfMovement == EnumPrintDirectionOfMovement.Vertical)
					{
						GetPrintOffsetPosition(EnumPrintDirection.x, cntx, out mmx, out x);
					}
					else
					{
						GetPrintOffsetPosition(EnumPrintDirection.y, cntx, out mmy, out y);
					}
					// cnty is reset to 0 after each inner pass, so only the first pass of a page
					// starts mid-row.
					for (; cnty < MaxLabelCountSecond(); cnty++)
					{

						if (cnt >= loopMax)
						{
							//印刷するラベルがない場合
							return;
						}
						//縦/横の方向によって座標計算をスイッチ
						if (printDirectionOfMovement == EnumPrintDirectionOfMovement.Vertical)
						{
							GetPrintOffsetPosition(EnumPrintDirection.y, cnty, out mmy, out y);
						}
						else
						{
							GetPrintOffsetPosition(EnumPrintDirection.x, cnty, out mmx, out x);
						}

						//描画領域設定
						g.SetClip(new RectangleF(x, y, printLabelWidth, printLabelHeight), CombineMode.Replace);
						//オブジェクトの描画
						foreach (RObjBase obj in this.objects)
						{
							// Every label is clipped to its own cell in printer pixels and filled
							// from the global row index printLabelCounter, so data continues
							// across pages.
							if (obj.Kind == RObjBase.EnumObjectKind.Table)
							{
								RObjTable table = (RObjTable)obj;
								foreach (RObjBase o in table.Objects)
								{
									this.SetObjectPrintData(table, o, printLabelCounter);
								}
							}
							else
							{
								this.SetObjectPrintData(null, obj, printLabelCounter);
							}

							// Pixel offsets and millimetre offsets are both set, and objects paint
							// at the measured printer DPI with the real DPI as reference.
							obj.OffsetX = x;
							obj.OffsetY = y;
							obj.OffsetMMX = mmx;
							obj.OffsetMMY = mmy;
							obj.Paint(g, this.printerDpi, this.PrinterRealDPI, this.mode);
						}
						this.DrawLabelFrame(g, false);

						//印刷データの加算
						printLabelCounter++;

						// Once the counter passes both the file rows and the sequence length, the
						// page stops and bEnding blocks further pages. A direct-only layout stops
						// after its first label.
						if (dataList.Count <= printLabelCounter)
						{
							if (seqDataMax <= printLabelCounter)
							{
								bEnding = true;
								return;
							}
						}
					}
					// The next outer pass starts at the first inner cell.
					cnty = 0;
				}
			}
			finally
			{
				//描画領域解除
				g.SetClip(backup, CombineMode.Replace);

				//ページ番号、最大ページ数
				string strPageNo = ((useHeader ? this.beginPageNoHeader : this.beginPageNoFooter) + printCounter - 1).ToString();
				// The page total is the ceiling of printDataCount over labels per page; for
				// example, 30 rows at 12 per page give 3. The page number uses the header's start
				// number when a header is used, otherwise the footer's.
				string strPageMax = Math.Ceiling((double)printDataCount / pageLabelCount).ToString();

				if (useHeader == true)
				{
					if (this.headerTop >= 0)
					{
						//ヘッダーを描画
						Rectangle r;
						// In printer pixels the header band starts at the header top, corrected
						// for the printer's non-printable margin, spans all label columns without
						// the trailing gap, and ends at the top margin. It is rendered at 1:1
						// because the draw size equals the rectangle.
						r = new Rectangle(printPaperMarginLeft, printHeaderTop - printerMargin.Y, labelCountH * printOffsetWidth - printLabelBetweenWidth, RResolution.Mm2PixAtDpi(MarginTop, printerDpi.Height) - printHeaderTop);
						DrawHeaderFooterString(printerDpi, g, r, r.Size, true, strPageNo, strPageMax);
					}
				}

				//印刷範囲がページ指定でないか、最終ページに達していない場合
				if (wPrintRange != System.Drawing.Printing.PrintRange.SomePages || wToPage > printCounter)
				{
					//印刷がすべて終わるまで続ける
					if (!bEnding)
					{
						// More pages follow unless the data ended, or a page range has reached
						// ToPage; for example, pages 2 to 3 stop after printCounter becomes 3.
						e.HasMorePages = true;
					}
				}
			}
		}

		/// <summary>
		/// 印刷の後始末をします。
		/// </summary>
		public void EndLabelPrint(PrintEventArgs e)
		{

			// Overload matching the EndPrint handler signature.
			this.EndLabelPrint();
		}

		/// <summary>
		/// 印刷の後始末をします。
		/// </summary>
		public void EndLabelPrint()
		{
			//表示モードを戻す
			this.mode = this.modeBackup;
			// Restores the editing mode and shows the panel again after printing.
			this.Visible = true;
		}

		/// <summary>
		/// 最初のラベル印刷を処理して状態を設定します。
		/// </summary>
		/// <returns>印刷するものが無い場合はfalse</returns>
		private bool FirstLabelPrint(PrintPageEventArgs e, ref int cnt1, ref int cnt2, ref int loopMax)
		{
			//印刷用コンテキスト
			Graphics g = e.Graphics;

			// The HDC is released in the finally even if reading the resolution throws, because
			// the Graphics cannot be used while its HDC is held.
			try
			{
				//プリンタの解像度
				this.printerDpi = RResolution.GetDPIReal(g.GetHdc());
			}
			finally
			{
				g.ReleaseHdc();
			}

			// Objects render at the measured printer resolution during printing through the
			// temporary DPI.
			this.PrinterTempDpiH = this.printerDpi.Width;
			this.PrinterTempDpiV = this.printerDpi.Height;

			// From here printPaperPixcelSize is in printer pixels until something recomputes it
			// for preview.
			this.printPaperPixcelSize = this.GetPrintPaperPixcelSize(false);


			// For a page range, the page counter jumps to FromPage and the row counter skips the
			// labels of earlier pages; for example, FromPage 3 with 12 per page starts at row 24.
			if (e.PageSettings.PrinterSettings.PrintRange == PrintRange.SomePages)
			{
				this.printCounter = e.PageSettings.PrinterSettings.FromPage;
				this.printLabelCounter = pageLabelCount * (this.printCounter - 1);
			}

			//印刷オフセットの数値を割り出すのに使う、繰り上がりを取り出して数える300ラベル/7列=42
			if (this.printDirectionOfMovement == EnumPrintDirectionOfMovement.Vertical)
			{
				// Splits the label offset into starting outer and inner indexes. Horizontal with 3
				// labels across and offset 5 starts at row 1, column 2; vertical divides by the
				// labels per column instead.
				cnt1 = this.labelOffset / this.labelCountV;
				cnt2 = this.labelOffset % this.labelCountV;
			}
			else
			{
				cnt1 = this.labelOffset / this.labelCountH;
				cnt2 = this.labelOffset % this.labelCountH;
			}

			//印刷する終了ラベル数をカウント
			loopMax = pageLabelCount - this.labelOffset;


			// loopMax is pageLabelCount minus the offset, so an offset of 5 on a 12-label sheet
			// draws at most 7 labels on the first page.
			this.seqDataMax = this.GetSeqDataCount;

			// Printing stops when FromPage is 0 or less, or when the starting row is past the file
			// rows, the sequence length and the direct-data flag.
			if (e.PageSettings.PrinterSettings.FromPage <= 0 ||
				(printLabelCounter >= this.dataList.Count && printLabelCounter >= seqDataMax && printLabelCounter >= this.directDataObjectCount))
			{
				return false; //印刷が終わった時
			}

			//印刷サイズを取得
			this.printLabelWidth = CustomClass.RResolution.Mm2PixAtDpi(this.paperWidth, this.printerDpi.Width);
			// Label size in printer pixels; a negative size aborts the job.
			this.printLabelHeight = CustomClass.RResolution.Mm2PixAtDpi(this.paperHeight, this.printerDpi.Height);

			//描画サイズが負の値になっている時
			if (this.printLabelWidth < 0 || this.printLabelHeight < 0)
			{
				return false;
			}

			//ラベルの間隔を取得
			this.printLabelBetweenWidth = CustomClass.RResolution.Mm2PixAtDpi(this.LabelBetweenH, this.printerDpi.Width);
			// Gaps between labels in printer pixels.
			this.printLabelBetweenHeight = CustomClass.RResolution.Mm2PixAtDpi(this.LabelBetweenV, this.printerDpi.Height);


			//ラベル＋ラベルの間隔を求める
			this.printOffsetWidth = this.printLabelWidth + this.printLabelBetweenWidth;
			// The pitch is label size plus gap, in pixels and in millimetres;
			// GetPrintOffsetPosition multiplies it by the cell index.
			this.printOffsetHeight = this.printLabelHeight + this.printLabelBetweenHeight;
			//オフセット
			this.printOffsetWidthMM = this.paperWidth + this.LabelBetweenH;
			this.printOffsetHeightMM = this.paperHeight + this.LabelBetweenV;
			


			//プリンター余白
			this.printerMargin = RPrinterDialogSupport.PrinterMarginPixel(g);
			// Page margins are reduced by the printer's non-printable margin so labels land at
			// MarginLeft and MarginTop from the paper edge; for example, 10 mm at 600 DPI is about
			// 236 px, and with a 25 px hard margin the offset becomes about 211.
			PointF thisMargin = RPrinterDialogSupport.PrinterMargin(g);

			//用紙全体の余白の取得
			this.printPaperMarginLeft = CustomClass.RResolution.Mm2PixAtDpi(this.MarginLeft, this.printerDpi.Width) - printerMargin.X;
			this.printPaperMarginTop = CustomClass.RResolution.Mm2PixAtDpi(this.MarginTop, this.printerDpi.Height) - printerMargin.Y;
			this.printPaperMarginLeftMM = this.MarginLeft - thisMargin.X;
			this.printPaperMarginTopMM = this.MarginTop - thisMargin.Y;

			//ヘッダーの取得
			this.printHeaderTop = CustomClass.RResolution.Mm2PixAtDpi(this.HeaderTop, this.printerDpi.Height);
			//フッターの取得
			this.printFooterHeight = CustomClass.RResolution.Mm2PixAtDpi(this.FooterHeight, this.printerDpi.Height);

			return true;
		}

		/// <summary>
		/// 外側のループのラベル数を取得します。
		/// </summary>
		private int MaxLabelCountFirst()
		{
			// Outer loop count: labels across for Vertical, labels down for Horizontal.
			if (this.printDirectionOfMovement == EnumPrintDirectionOfMovement.Vertical)
			{
				//縦方向移動
				return this.labelCountH;
			}
			else
			{
				//横方向移動
				return this.labelCountV;
			}
		}

		/// <summary>
		/// 内側のループのラベル数を取得します。
		/// </summary>
		private int MaxLabelCountSecond()
		{
			// Inner loop count, the counterpart of MaxLabelCountFirst.
			if (this.printDirectionOfMovement == EnumPrintDirectionOfMovement.Vertical)
			{
				//縦方向移動
				return this.labelCountV;
			}
			else
			{
				//横方向移動
				return this.labelCountH;
			}
		}

		/// <summary>
		/// ラベルの印刷位置を取得します。
		/// </summary>
		/// <param name="direction">方向</param>
		/// <param name="index">ラベルの配置のインデックス</param>
		/// <param name="mm">位置(mm)</param>
		/// <param name="pix">位置(ピクセル)</param>
		private void GetPrintOffsetPosition(EnumPrintDirection direction, int index, out double mm, out int pix)
		{
			// Position is index times pitch plus the page margin, in both millimetres and pixels;
			// for example, pitch 50 mm and margin 8 mm put index 2 at 108 mm.
			if (direction == EnumPrintDirection.x)
			{
				mm = (index * this.printOffsetWidthMM) + this.printPaperMarginLeftMM;
				pix = (index * this.printOffsetWidth) + this.printPaperMarginLeft;
			}
			else
			{
				mm =(index * this.printOffsetHeightMM) + this.printPaperMarginTopMM;
				pix = (index * this.printOffsetHeight) + this.printPaperMarginTop;
			}
		}

		/// <summary>
		/// 印刷の上下左右方向の指定
		/// </summary>
		private enum EnumPrintDirection
		{
			/// <summary>
			/// Which axis GetPrintOffsetPosition computes.
			/// </summary>
			x,
			y
		}

		/// <summary>
		/// 印刷の用紙送りの方向
		/// </summary>
		public enum EnumPrintDirectionOfMovement
		{
			/// <summary>
			/// Horizontal fills a row across before moving down; Vertical fills a column down
			/// before moving across.
			/// </summary>
			Horizontal,
			Vertical
		}
		#endregion ラベル印刷

		#region コピー

		/// <summary>
		/// プロパティとオブジェクトを指定した用紙にコピーします。
		/// </summary>
		/// <param name="obj">コピー先</param>
		public virtual void Assign(RGraphPaperPanel obj)
		{
			// Copies every setting to the target panel. Fonts are cloned, so the two panels never
			// share a Font instance that one of them might dispose.
			obj.MarginLeft = this.marginLeft;
			obj.MarginTop = this.marginTop;
			obj.PaperWidth = this.paperWidth;
			obj.PaperHeigth = this.paperHeight;
			obj.LineWidth = this.lineWidth;
			obj.Rate = this.rate;
			obj.BackColor = this.backColor;
			obj.BGColor = this.bgColor;
			obj.LineColor = this.lineColor;
			obj.IsDrawGrid = this.isDrawGrid;
			obj.LabelCountH = this.labelCountH;
			obj.LabelCountV = this.labelCountV;
			obj.LabelBetweenH = this.labelBetweenH;
			obj.LabelBetweenV = this.labelBetweenV;
			obj.FilePath = this.filePath;
			obj.SheetName = this.sheetName;
			obj.FieldNameRow = this.fieldNameRow;
			obj.DataStartRow = this.dataStartRow;
			obj.DataEndRow = this.dataEndRow;
			obj.IsHiddenDataPrint = this.isHiddenDataPrint;
			obj.PrintDirectionOfMovement = this.printDirectionOfMovement;
			obj.IsDrawLabelLine = this.isDrawLabelLine;
			obj.PrintNumColumn = this.printNumColumn;
			obj.UseHeader = this.useHeader;
			obj.HeaderTop = this.headerTop;
			obj.HeaderTextLeft = this.headerTextLeft;
			obj.HeaderTextCenter = this.headerTextCenter;
			obj.HeaderTextRight = this.headerTextRight;
			obj.HeaderFontLeft.Dispose();
			obj.HeaderFontLeft = new Font(this.headerFontLeft, this.headerFontLeft.Style);
			obj.HeaderFontCenter.Dispose();
			obj.HeaderFontCenter = new Font(this.headerFontCenter, this.headerFontCenter.Style);
			obj.HeaderFontRight.Dispose();
			obj.HeaderFontRight = new Font(this.headerFontRight, this.headerFontRight.Style);
			obj.HeaderLeftForeColor = this.headerLeftForeColor;
			obj.HeaderCenterForeColor = this.headerCenterForeColor;
			obj.HeaderRightForeColor = this.headerRightForeColor;
			obj.BeginPageNoHeader = this.beginPageNoHeader;
			obj.UseFooter = this.useFooter;
			obj.FooterHeight = this.footerHeight;
			obj.FooterTextLeft = this.footerTextLeft;
			obj.FooterTextCenter = this.footerTextCenter;
			obj.FooterTextRight = this.footerTextRight;
			obj.FooterFontLeft.Dispose();
			obj.FooterFontLeft = new Font(this.footerFontLeft, this.footerFontLeft.Style);
			obj.FooterFontCenter.Dispose();
			obj.FooterFontCenter = new Font(this.footerFontCenter, this.footerFontCenter.Style);
			obj.FooterFontRight.Dispose();
			obj.FooterFontRight = new Font(this.footerFontRight, this.footerFontRight.Style);
			obj.FooterLeftForeColor = this.footerLeftForeColor;
			obj.FooterCenterForeColor = this.footerCenterForeColor;
			obj.FooterRightForeColor = this.footerRightForeColor;
			obj.BeginPageNoFooter = this.beginPageNoFooter;
			// Setting the real DPI and margins through the properties also resets the target's
			// temporary values; the temporary values are then copied explicitly after them.
			obj.PrinterName = this.printerName;
			obj.PrinterDpiH = this.printerDpiH;
			obj.PrinterDpiV = this.printerDpiV;
			obj.PrinterRealDpiH = this.printerRealDpiH;
			obj.PrinterRealDpiV = this.printerRealDpiV;
			obj.PrinterMarginH = this.printerMarginH;
			obj.PrinterMarginV = this.printerMarginV;
			obj.PrinterTempDpiH = this.printerTempDpiH;
			obj.PrinterTempDpiV = this.printerTempDpiV;
			obj.PrinterTempMarginH = this.printerTempMarginH;
			obj.PrinterTempMarginV = this.printerTempMarginV;
			// Each object is re-created on the target through AddObject and then filled by the
			// source object's Assign; they are appended to whatever the target already holds.
			foreach (RObjBase newObj in this.objects)
			{
				newObj.Assign(obj.AddObject(newObj.Kind, false));
			}
		}
		#endregion コピー

		#region ファイルをロードセーブ

		#region public
		/// <summary>
		/// ファイルに保存します。
		/// </summary>
		/// <param name="fullPath">ファイル名称</param>
		public bool SaveToBinaryFile(string fullPath)
		{
			// The saved list has a fixed shape: entry 0 holds the version, entries 1 to n hold one
			// SaveData list per object in objects order, and the last entry holds the panel
			// settings in a fixed order. LoadFromBinaryFile reads the same order, so a new setting
			// must go at the end here and be read behind a version check there.
			ArrayList list = new ArrayList();
			list.Clear();

			ArrayList wkVer = new ArrayList();
			wkVer.Clear();
			wkVer.Add(version);
			list.Add(wkVer);

			for (int i = 0; i < this.objects.Count; i++)
			{
				list.Add(((RObjBase)this.objects[i]).SaveData());
			}
			ArrayList itemList = new ArrayList();
			itemList.Clear();
			// The settings list stops at the printer margins; temporary DPI and margins are not
			// saved, and loading rebuilds them from the real values.
			itemList.Add(this.marginLeft);
			itemList.Add(this.marginTop);
			itemList.Add(this.paperWidth);
			itemList.Add(this.paperHeight);
			itemList.Add(this.lineWidth);
			itemList.Add(this.rate);
			itemList.Add(this.backColor);
			itemList.Add(this.bgColor);
			itemList.Add(this.isDrawGrid);
			itemList.Add(this.lockedAll);
			itemList.Add(this.labelCountH);
			itemList.Add(this.labelCountV);
			itemList.Add(this.labelBetweenH);
			itemList.Add(this.labelBetweenV);
			itemList.Add(this.filePath);
			itemList.Add(this.sheetName);
			itemList.Add(this.fieldNameRow);
			itemList.Add(this.dataStartRow);
			itemList.Add(this.dataEndRow);
			itemList.Add(this.printDirectionOfMovement);
			itemList.Add(this.isDrawLabelLine);
			itemList.Add(this.isHiddenDataPrint);
			itemList.Add(this.printNumColumn);
			itemList.Add(this.useHeader);
			itemList.Add(this.headerTop);
			itemList.Add(this.headerTextLeft);
			itemList.Add(this.headerTextCenter);
			itemList.Add(this.headerTextRight);
			itemList.Add(this.headerFontLeft);
			itemList.Add(this.headerFontCenter);
			itemList.Add(this.headerFontRight);
			itemList.Add(this.headerLeftForeColor);
			itemList.Add(this.headerCenterForeColor);
			itemList.Add(this.headerRightForeColor);
			itemList.Add(this.beginPageNoHeader);
			itemList.Add(this.useFooter);
			itemList.Add(this.footerHeight);
			itemList.Add(this.footerTextLeft);
			itemList.Add(this.footerTextCenter);
			itemList.Add(this.footerTextRight);
			itemList.Add(this.footerFontLeft);
			itemList.Add(this.footerFontCenter);
			itemList.Add(this.footerFontRight);
			itemList.Add(this.footerLeftForeColor);
			itemList.Add(this.footerCenterForeColor);
			itemList.Add(this.footerRightForeColor);
			itemList.Add(this.beginPageNoFooter);
			itemList.Add(this.printerName);
			itemList.Add(this.printerDpiH);
			itemList.Add(this.printerDpiV);
			itemList.Add(this.printerRealDpiH);
			itemList.Add(this.printerRealDpiV);
			itemList.Add(this.printerMarginH);
			itemList.Add(this.printerMarginV);



			list.Add(itemList);

			// An exception while opening the file escapes to the caller; only serialization errors
			// are turned into false, and the stream is closed either way.
			FileStream strmFile = new FileStream(fullPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
			try
			{
				BinaryFormatter bf = new BinaryFormatter();
				bf.Serialize(strmFile, list);
			}
			catch
			{
				return false;
			}
			finally
			{
				strmFile.Close();
			}
			return true;
		}

		/// <summary>
		/// ファイルを開きます。
		/// </summary>
		/// <param name="fullPath">ファイル名称</param>
		public bool LoadFromBinaryFile(string fullPath)
		{
			ArrayList list = null;
			// A missing file returns false without touching the current layout.
			if (!System.IO.File.Exists(fullPath))
			{
				return false;
			}
			FileStream strmFile = new FileStream(fullPath, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			try
			{
				BinaryFormatter fr = new BinaryFormatter();
				// The binder limits which types Deserialize may rebuild; a rejected type throws,
				// so the message box shows and false is returned.
				fr.Binder = new LayoutFileBinder();
				list = (ArrayList)fr.Deserialize(strmFile);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				return false;
			}
			finally
			{
				strmFile.Close();
				strmFile.Dispose();
			}




			// The current layout is wiped before the contents are checked, so a version or format
			// failure after this point leaves an empty layout.
			this.DataCrear();

			//バージョンチェック
			ArrayList wkAry = (ArrayList)list[0];
			string sVer = (string)wkAry[0];
			// A file from a newer version than this code is refused; for example, "7.10" is
			// refused while "7.00" is accepted.
			if (float.Parse(sVer) > float.Parse(version))
			{
				return false;
			}

			try
			{

				// Entries between the version and the settings are objects. AddObject appends to
				// objects, and DataCrear has cleared the lock, so objects[idx - 1] is the object
				// just added.
				for (int idx = 1; idx < list.Count - 1; idx++)
				{
					wkAry = (ArrayList)list[idx];
					AddObject((RObjBase.EnumObjectKind)wkAry[0], false);
					RObjBase obj = (RObjBase)this.objects[idx - 1];
					// Tables also get GraphKind when loading their data.
					if (obj.Kind == RObjBase.EnumObjectKind.Table)
					{
						((RObjTable)obj).LoadData(sVer, wkAry, GraphKind);
					}
					else
					{
						obj.LoadData(sVer, wkAry);
					}
					// Selecting each object brings it to the top; a locked one is then pushed to
					// the bottom of the z-order, and the extent is updated after each object.
					this.SelectObject(obj, false);

					//ロックしていたら、下のZオーダーに移動させる
					if (obj.IsLocked == true)
					{
						this.sorts.Remove(obj);
						this.sorts.Insert(0, obj);
					}
					this.SetPaperSize();
				}
				int cnt = 0;
				wkAry = (ArrayList)list[list.Count - 1];
				// Settings are read in save order with casts that must match the saved boxed types
				// exactly; a mismatch throws into the catch below.
				this.marginLeft = (double)wkAry[cnt++];
				this.marginTop = (double)wkAry[cnt++];
				this.paperWidth = (double)wkAry[cnt++];
				this.paperHeight = (double)wkAry[cnt++];
				this.lineWidth = (int)wkAry[cnt++];
				this.rate = (int)wkAry[cnt++];
				this.backColor = (Color)wkAry[cnt++];
				this.bgColor = (Color)wkAry[cnt++];
				this.isDrawGrid = (bool)wkAry[cnt++];
				this.lockedAll = (bool)wkAry[cnt++];
				this.labelCountH = (int)wkAry[cnt++];
				this.labelCountV = (int)wkAry[cnt++];
				this.labelBetweenH = (double)wkAry[cnt++];
				this.labelBetweenV = (double)wkAry[cnt++];
				this.filePath = (string)wkAry[cnt++];
				this.sheetName = (string)wkAry[cnt++];
				this.fieldNameRow = (int)wkAry[cnt++];
				this.dataStartRow = (int)wkAry[cnt++];
				this.dataEndRow = (int)wkAry[cnt++];

				//追加された機能
				if (sVer.CompareTo("2.02") >= 0)
				{
					//印刷方向
					this.printDirectionOfMovement = (EnumPrintDirectionOfMovement)wkAry[cnt++];
				}
				// Optional settings are read in the same order they were saved, each gated on the
				// file version: a "4.00" file reads the direction, skips the label-line flag, then
				// reads the hidden-data flag, print-count column and header/footer block.
				if (sVer.CompareTo("4.01") >= 0)
				{
					this.isDrawLabelLine = (bool)wkAry[cnt++];
				}
				if (sVer.CompareTo("4.00") >= 0)
				{
					this.isHiddenDataPrint = (bool)wkAry[cnt++];
				}
				if (sVer.CompareTo("2.00") >= 0)
				{
					this.printNumColumn = (int)wkAry[cnt++];
				}
				if (sVer.CompareTo("4.00") >= 0)
				{
					this.useHeader = (bool)wkAry[cnt++];
					this.headerTop = (double)wkAry[cnt++];
					this.headerTextLeft = (string)wkAry[cnt++];
					this.headerTextCenter = (string)wkAry[cnt++];
					this.headerTextRight = (string)wkAry[cnt++];
					// Each deserialized font is copied into a new Font and disposed by the using,
					// so the panel keeps only its own instance.
					using (Font f = (Font)wkAry[cnt++])
					{
						this.headerFontLeft.Dispose();
						this.headerFontLeft = new Font(f, f.Style);
					}
					using (Font f = (Font)wkAry[cnt++])
					{
						this.headerFontCenter.Dispose();
						this.headerFontCenter = new Font(f, f.Style);
					}

					using (Font f = (Font)wkAry[cnt++])
					{
						this.headerFontRight.Dispose();
						this.headerFontRight = new Font(f, f.Style);
					}
					this.headerLeftForeColor = (Color)wkAry[cnt++];
					this.headerCenterForeColor = (Color)wkAry[cnt++];
					this.headerRightForeColor = (Color)wkAry[cnt++];
					this.beginPageNoHeader = (int)wkAry[cnt++];
					this.useFooter = (bool)wkAry[cnt++];
					this.footerHeight = (double)wkAry[cnt++];
					this.footerTextLeft = (string)wkAry[cnt++];
					this.footerTextCenter = (string)wkAry[cnt++];
					this.footerTextRight = (string)wkAry[cnt++];
					using (Font f = (Font)wkAry[cnt++])
					{
						this.footerFontLeft.Dispose();
						this.footerFontLeft = new Font(f, f.Style);
					}
					using (Font f = (Font)wkAry[cnt++])
					{
						this.footerFontCenter.Dispose();
						this.footerFontCenter = new Font(f, f.Style);
					}
					using (Font f = (Font)wkAry[cnt++])
					{
						this.footerFontRight.Dispose();
						this.footerFontRight = new Font(f, f.Style);
					}

					this.footerLeftForeColor = (Color)wkAry[cnt++];
					this.footerCenterForeColor = (Color)wkAry[cnt++];
					this.footerRightForeColor = (Color)wkAry[cnt++];
					this.beginPageNoFooter = (int)wkAry[cnt++];
				}
				this.printerName = (string)wkAry[cnt++];
				this.printerDpiH = (int)wkAry[cnt++];
				this.printerDpiV = (int)wkAry[cnt++];
				this.printerRealDpiH = (float)wkAry[cnt++];
				this.printerRealDpiV = (float)wkAry[cnt++];
				// The temporary DPI and margins start from the saved real values, so preview uses
				// the saved printer's resolution.
				this.printerTempDpiH = this.printerRealDpiH;
				this.printerTempDpiV = this.printerRealDpiV;
				this.printerMarginH = (float)wkAry[cnt++];
				this.printerMarginV = (float)wkAry[cnt++];
				this.printerTempMarginH = this.printerMarginH;
				this.printerTempMarginV = this.printerMarginV;

				// Reports the last selected object as active and gives the rulers the loaded rate.
				this.OnActiveChange();
				if (this.rulerV != null)
				{
					this.rulerV.Rate = this.rate;
				}
				if (this.rulerH != null)
				{
					this.rulerH.Rate = this.rate;
				}

			}
			catch
			{
				// On any read failure the object lists are emptied and false is returned.
				this.objects.Clear();
				this.sorts.Clear();
				return false;
			}

			// A successful load recomputes the extent and repaints.
			this.SetPaperSize();
			this.Invalidate();
			return true;
		}
		#endregion public

		/// <summary>
		/// レイアウトファイルに含まれる型だけを復元するバインダー
		/// </summary>
		private sealed class LayoutFileBinder : System.Runtime.Serialization.SerializationBinder
		{
			/// <summary>
			/// Resolves the named type exactly; an unknown type or one that IsLayoutType rejects
			/// throws SerializationException, which aborts the whole deserialization.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				Type type = Type.GetType(typeName + ", " + assemblyName, false);
				if (type == null || !IsLayoutType(type))
				{
					throw new System.Runtime.Serialization.SerializationException(typeName);
				}
				return type;
			}

			/// <summary>
			/// Arrays are judged by their element type.
			/// </summary>
			private static bool IsLayoutType(Type type)
			{
				if (type.IsArray)
				{
					return IsLayoutType(type.GetElementType());
				}
				// Generic types pass only as List<>, Nullable<> or a generic defined in one of
				// this program's assemblies, and every type argument must pass too.
				if (type.IsGenericType)
				{
					Type def = type.GetGenericTypeDefinition();
					if (def != typeof(List<>) && def != typeof(Nullable<>) && !IsProgramAssembly(def.Assembly))
					{
						return false;
					}
					foreach (Type arg in type.GetGenericArguments())
					{
						if (!IsLayoutType(arg))
						{
							return false;
						}
					}
					return true;
				}
				// Core value types, string, object and ArrayList are the containers and scalars
				// the layout lists are built from.
				if (type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) ||
					type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(object) || type == typeof(ArrayList))
				{
					return true;
				}
				// From System.Drawing only value types such as Color, plus Font, Bitmap and Image,
				// are accepted.
				if (type.Assembly == typeof(Color).Assembly)
				{
					return type.IsValueType || type == typeof(Font) || type == typeof(Bitmap) || type == typeof(Image);
				}
				return IsProgramAssembly(type.Assembly);
			}

			private static bool IsProgramAssembly(System.Reflection.Assembly asm)
			{
				// Assemblies of the panel, the object base and the resolution helper count as the
				// program's; some of them may be the same assembly.
				return asm == typeof(RGraphPaperPanel).Assembly || asm == typeof(RObjBase).Assembly || asm == typeof(RResolution).Assembly;
			}
		}

		#endregion ファイルをロードセーブ

		#region 定数、初期値

		/// <summary>
		/// ページ番号の置き換え文字列
		/// </summary>
		public const string PAGE_NO_STRING = "[&ページ番号]";

		/// <summary>
		/// ページ総数の置き換え文字列
		/// </summary>
		public const string PAGE_MAX_STRING = "[&ページ総数]";

		/// <summary>
		/// 用紙の横幅の初期値
		/// </summary>
		private const double PAPER_W = 100d;

		/// <summary>
		/// 用紙の高さの初期値
		/// </summary>
		private const double PAPER_H = 100d;

		/// <summary>
		/// 倍率の初期値
		/// </summary>
		private const int RATE = 100;

		/// <summary>
		/// 左余白の初期値
		/// </summary>
		private const double MARGIN_LEFT = 10d;

		/// <summary>
		/// 上余白の初期値
		/// </summary>
		private const double MARGIN_TOP = 10d;

		/// <summary>
		/// ラベル列数の初期値
		/// </summary>
		private const int LABEL_CNT_V = 1;

		/// <summary>
		/// ラベル行数の初期値
		/// </summary>
		private const int LABEL_CNT_H = 1;

		/// <summary>
		/// ラベルの間(下)の初期値
		/// </summary>
		private const double LABEL_BETWEEN_V = 0d;

		/// <summary>
		/// ラベルの間(右)の初期値
		/// </summary>
		private const double LABEL_BETWEEN_H = 0d;

		/// <summary>
		/// 表示モード
		/// </summary>
		public enum EnumDispMode
		{
			/// <summary>
			/// Editing mode: the only mode in which mouse editing, ResizeObject and cell-resize
			/// events act.
			/// </summary>
			Layout,
			/// <summary>
			/// Preview of a single label filled with one data row.
			/// </summary>
			PreviewLabel,
			/// <summary>
			/// Preview of a whole printer sheet of labels for one page.
			/// </summary>
			PreviewPaper,
			/// <summary>
			/// Set only while printing; SetPaperSize does nothing in this mode.
			/// </summary>
			Print
		}

		/// <summary>
		/// ラインの表示色
		/// </summary>
		public static Color LINE_COLOR = Color.FromArgb(100, 0, 224, 224);

		/// <summary>
		/// 倍率
		/// </summary>
		private int rate = RATE;

		/// <summary>
		/// 背景色
		/// </summary>
		private Color bgColor = Color.FromArgb(224, 224, 224);

		/// <summary>
		/// 用紙の色
		/// </summary>
		private Color backColor = Color.FromArgb(255, 255, 255);

		/// <summary>
		/// 方眼線を表示するか
		/// </summary>
		private bool isDrawGrid = true;

		/// <summary>
		/// ラインの幅
		/// </summary>
		private int lineWidth = 1;

		/// <summary>
		/// ラインの表示色
		/// </summary>
		private Color lineColor = Color.FromArgb(0, 0, 0);


		/// <summary>
		/// ラベル余白枠の色
		/// </summary>
		private Color labelLineColor = Color.FromArgb(0, 192, 192);

		/// <summary>
		/// プリンターの余白枠色
		/// </summary>
		private Color printerMarginLineColor = Color.FromArgb(255, 192, 192);


		/// <summary>
		/// 用紙の余白枠色
		/// </summary>
		private Color marginLineColor = Color.Black;
		#endregion 定数、初期値

		#region オブジェクト

		/// <summary>
		/// バージョン
		/// </summary>
		private const string version = "7.00";

		/// <summary>
		/// 表示モード
		/// </summary>
		private EnumDispMode mode;

		/// <summary>
		/// ラベルの枠が表示されているか
		/// </summary>
		private bool isLabelLine;

		/// <summary>
		/// スクロール位置の基準ラベル
		/// </summary>
		private Label labelFirst;

		/// <summary>
		/// スクロール範囲の終端ラベル
		/// </summary>
		private Label labelEnd;

		/// <summary>
		/// コンポーネント
		/// </summary>
		private IContainer components;

		#region セレクトしたオブジェクト

		/// <summary>
		/// 選択オブジェクト
		/// </summary>
		private ArrayList selectObjects = new ArrayList();

		#endregion セレクトしたオブジェクト

		#region Zオーダー用

		/// <summary>
		/// Z-order list holding the same objects as objects: index 0 is drawn first (bottom), and
		/// the last entry is drawn on top and hit first. Selecting an unlocked object moves it to
		/// the end, while SortObjectsToLast and loading a locked object move it to the front.
		/// </summary>
		private List<RObjBase> sorts = new List<RObjBase>();

		/// <summary>
		/// Optional rulers supplied from outside; the panel keeps their rate and scroll value in
		/// step with its own.
		/// </summary>
		private RPanelRuler rulerH;
		private RPanelRuler rulerV;
		/// <summary>
		/// When true, adding, copying, deleting and aligning are refused. The LockedAll setter
		/// pushes the value to every object, and UpdateAllLock clears it once any object is
		/// unlocked.
		/// </summary>
		private bool lockedAll;
		/// <summary>
		/// The focused object that receives mouse input and property edits; null when nothing is
		/// selected. SelectObject always adds it to selectObjects as well.
		/// </summary>
		private RObjBase activeObject;

		#endregion Zオーダー用

		/// <summary>
		/// 複数のオブジェクトコレクション
		/// </summary>
		private ArrayList objects = new ArrayList();

		/// <summary>
		/// 左余白
		/// </summary>
		private double marginLeft = MARGIN_LEFT;

		/// <summary>
		/// 上余白
		/// </summary>
		private double marginTop = MARGIN_TOP;

		/// <summary>
		/// ラベル列数
		/// </summary>
		private int labelCountV = LABEL_CNT_V;
		/// <summary>
		/// ラベル行数
		/// </summary>
		private int labelCountH = LABEL_CNT_H;
		/// <summary>
		/// ラベルの間(右)
		/// </summary>
		private double labelBetweenH;
		/// <summary>
		/// ラベルの間(下)
		/// </summary>
		private double labelBetweenV;
		/// <summary>
		/// ラベルの用紙の横幅
		/// </summary>
		private double paperWidth = PAPER_W;
		/// <summary>
		/// ラベルの用紙の高さ
		/// </summary>
		private double paperHeight = PAPER_H;

		#region ファイルから読み込むデータ

		/// <summary>
		/// 読み込みファイルパス
		/// </summary>
		private string filePath = "";
		/// <summary>
		/// 読み込みシート名
		/// </summary>
		private string sheetName = "";

		/// <summary>
		/// Header row setting, kept in equality checks, copies and saved files.
		/// </summary>
		private int fieldNameRow;
		/// <summary>
		/// データ開始行
		/// </summary>
		private int dataStartRow = 1;
		/// <summary>
		/// データ終了行
		/// </summary>
		private int dataEndRow;

		/// <summary>
		/// 読み込んだデータ
		/// </summary>
		private List<string> dataList = new List<string>();

		/// <summary>
		/// 連番データ
		/// </summary>
		private ArrayList seqDataArray = new ArrayList();

		/// <summary>
		/// 連番データの最大数
		/// </summary>
		private int seqDataCount;

		/// <summary>
		/// 描画時の連番データの最大数
		/// </summary>
		private int seqDataMax;


		/// <summary>
		/// プリンター名称
		/// </summary>
		private string printerName = "";

		/// <summary>
		/// 印刷送り方向
		/// </summary>
		private EnumPrintDirectionOfMovement printDirectionOfMovement;

		/// <summary>
		/// 印刷オフセット
		/// </summary>
		private int labelOffset;

		/// <summary>
		/// ラベル枠を描画するか
		/// </summary>
		private bool isDrawLabelLine;

		/// <summary>
		/// プリンターの解像度
		/// </summary>
		private int printerDpiH;
		/// <summary>
		/// Default printer DPI read from the PrintDocument in DataCrear; compared, saved and copied
		/// with the layout.
		/// </summary>
		private int printerDpiV;

		/// <summary>
		/// プレビューまたは印刷時に使用する解像度
		/// </summary>
		private float printerTempDpiH;
		/// <summary>
		/// DPI objects render against in preview and print; reset whenever the real DPI is set and
		/// replaced by the measured DPI when printing starts.
		/// </summary>
		private float printerTempDpiV;

		/// <summary>
		/// プレビューまたは印刷時に使用する非印字領域
		/// </summary>
		private float printerTempMarginH;
		/// <summary>
		/// Printer margin used to draw the printable-area line in the sheet preview.
		/// </summary>
		private float printerTempMarginV;

		/// <summary>
		/// プリンターの実解像度
		/// </summary>
		private float printerRealDpiH;
		/// <summary>
		/// Real printer DPI; setting it through the property also resets the temporary DPI.
		/// </summary>
		private float printerRealDpiV;

		/// <summary>
		/// プリンターの非印字領域
		/// </summary>
		private float printerMarginH;
		/// <summary>
		/// Printer non-printable margin; setting it through the property also resets the temporary
		/// margin.
		/// </summary>
		private float printerMarginV;

		/// <summary>
		/// ヘッダーを使うか
		/// </summary>
		private bool useHeader = false;

		/// <summary>
		/// ヘッダの先頭位置
		/// </summary>
		private double headerTop = 0;

		/// <summary>
		/// ヘッダ左部の文字列
		/// </summary>
		private string headerTextLeft = "";
		/// <summary>
		/// ヘッダ中央部の文字列
		/// </summary>
		private string headerTextCenter = "";
		/// <summary>
		/// ヘッダ右部の文字列
		/// </summary>
		private string headerTextRight = "";

		/// <summary>
		/// ヘッダ左部の描画フォント
		/// </summary>
		private Font headerFontLeft;
		/// <summary>
		/// ヘッダ中央部の描画フォント
		/// </summary>
		private Font headerFontCenter;
		/// <summary>
		/// ヘッダ右部の描画フォント
		/// </summary>
		private Font headerFontRight;

		/// <summary>
		/// ヘッダ左部の文字列の前景色
		/// </summary>
		private Color headerLeftForeColor = Color.Black;
		/// <summary>
		/// ヘッダ中央の文字列の前景色
		/// </summary>
		private Color headerCenterForeColor = Color.Black;
		/// <summary>
		/// ヘッダ右部の文字列の前景色
		/// </summary>
		private Color headerRightForeColor = Color.Black;
		/// <summary>
		/// ヘッダページ描画開始ページ番号
		/// </summary>
		private int beginPageNoHeader = 1;


		/// <summary>
		/// フッターを使うか
		/// </summary>
		private bool useFooter = false;

		/// <summary>
		/// フッターの高さ
		/// </summary>
		private double footerHeight = 0;

		/// <summary>
		/// フッター左部の文字列
		/// </summary>
		private string footerTextLeft = "";
		/// <summary>
		/// フッター中央部の文字列
		/// </summary>
		private string footerTextCenter = "";
		/// <summary>
		/// フッター右部の文字列
		/// </summary>
		private string footerTextRight = "";

		/// <summary>
		/// フッター左部の描画フォント
		/// </summary>
		private Font footerFontLeft;
		/// <summary>
		/// フッター中央部の描画フォント
		/// </summary>
		private Font footerFontCenter;
		/// <summary>
		/// フッター右部の描画フォント
		/// </summary>
		private Font footerFontRight;

		/// <summary>
		/// フッター左部の文字列の前景色
		/// </summary>
		private Color footerLeftForeColor = Color.Black;
		/// <summary>
		/// フッター中央の文字列の前景色
		/// </summary>
		private Color footerCenterForeColor = Color.Black;
		/// <summary>
		/// フッター右部の文字列の前景色
		/// </summary>
		private Color footerRightForeColor = Color.Black;
		/// <summary>
		/// フッターページ描画開始ページ番号
		/// </summary>
		private int beginPageNoFooter = 1;
		#endregion


		#region ラベル印刷の状態

		/// <summary>
		/// ラベル合計数
		/// </summary>
		private int pageLabelCount;

		/// <summary>
		/// 総直接データ数
		/// </summary>
		private int directDataObjectCount;

		/// <summary>
		/// Highest data column any object needs, set by LoadData; 0 makes the loader skip the file.
		/// </summary>
		private int objectsColumnMax;




		/// <summary>
		/// プレビュー時の印刷データのうち最初の行
		/// </summary>
		private int previewFirstNum = 1;

		/// <summary>
		/// 画面の解像度
		/// </summary>
		private SizeF dispDpi;
		/// <summary>
		/// DPI measured from the print HDC in FirstLabelPrint and used for all print geometry;
		/// empty until the first print.
		/// </summary>
		private SizeF printerDpi;


		/// <summary>
		/// Paper size in pixels: screen pixels at the zoom rate for the sheet preview, printer
		/// pixels once printing has started.
		/// </summary>
		private Size printPaperPixcelSize;
		/// <summary>
		/// Label size in printer pixels, set by FirstLabelPrint.
		/// </summary>
		private int printLabelWidth;
		private int printLabelHeight;
		/// <summary>
		/// Gaps between labels in printer pixels.
		/// </summary>
		private int printLabelBetweenWidth;
		private int printLabelBetweenHeight;
		/// <summary>
		/// Label pitch (size plus gap) in printer pixels, used by GetPrintOffsetPosition.
		/// </summary>
		private int printOffsetWidth;
		private int printOffsetHeight;
		/// <summary>
		/// Label pitch in millimetres, passed to objects as millimetre offsets.
		/// </summary>
		private double printOffsetWidthMM;
		private double printOffsetHeightMM;
		/// <summary>
		/// Printer non-printable margin in pixels, subtracted from page margins and from the header
		/// top.
		/// </summary>
		private Point printerMargin;
		/// <summary>
		/// Page margins in printer pixels after taking off the hard margin.
		/// </summary>
		private int printPaperMarginLeft;
		private int printPaperMarginTop;
		/// <summary>
		/// The same page margins in millimetres.
		/// </summary>
		private double printPaperMarginLeftMM;
		private double printPaperMarginTopMM;
		/// <summary>
		/// Header top and footer height in printer pixels.
		/// </summary>
		private int printHeaderTop;
		private int printFooterHeight;
		/// <summary>
		/// printCounter is the 1-based page being printed; printLabelCounter is the global data row
		/// index, carried across pages.
		/// </summary>
		private int printCounter;
		private int printLabelCounter;

		/// <summary>
		/// Owned by the panel and disposed whenever it is replaced, including by SetPrintDocument.
		/// </summary>
		private PrintDocument printDoc = new System.Drawing.Printing.PrintDocument();
		/// <summary>
		/// Mode to restore after printing.
		/// </summary>
		private EnumDispMode modeBackup;


		#endregion ラベル印刷の状態
		/// <summary>
		/// Set once a drag or resize actually changes geometry; OnMouseUp uses it to decide whether
		/// to finalise a move.
		/// </summary>
		private bool moveFlag;
		/// <summary>
		/// Rubber-band state; the two points are client pixels and are normalised by
		/// GetMouseSelectRange.
		/// </summary>
		private bool mouseRangeFlag;
		private Point rangeStartPoint;
		private Point rangeEndPoint;

		/// <summary>
		/// Back buffer for OnPaint, sized to the control and disposed with the panel.
		/// </summary>
		private Bitmap bmpBkBuf = null;

		#endregion オブジェクト

		#region プロパティ(外部からアクセス)

		/// <summary>
		/// バージョン
		/// </summary>
		public string Version
		{
			// The format version written into saved files and compared on load.
			get
			{
				return version;
			}
		}

		#region 表示に必要なプロパティ

		/// <summary>
		/// 表示モードを取得/設定します。
		/// </summary>
		public EnumDispMode Mode
		{
			// A mode change recomputes the scroll extent for the new view and repaints; setting
			// the same mode does nothing.
			get
			{
				return this.mode;
			}
			set
			{
				if (value.Equals(this.mode) == false)
				{
					this.mode = value;
					this.SetPaperSize();
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// ラベルの余白点線の表示を取得/設定します。
		/// </summary>
		public virtual bool IsLabelLine
		{
			// Controls whether the sheet preview draws label frames in LabelLineColor.
			get { return this.isLabelLine; }
			set
			{
				if (value.Equals(this.isLabelLine) == false)
				{
					this.isLabelLine = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// 表を使った図形の取得/設定を行います。
		/// </summary>
		public RObjBase.EnumObjectKind GraphKind
		{
			// Shape kind handed to new tables and to table loading.
			get;
			set;
		}

		/// <summary>
		/// ラベルの余白で表示する線の色を表示を取得/設定します。
		/// </summary>
		public Color LabelLineColor
		{
			get { return this.labelLineColor; }
			set
			{
				this.labelLineColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// プリンターの印刷最大サイズで表示する線の色を取得/設定します。
		/// </summary>
		public Color PrinterMarginLineColor
		{
			get { return this.printerMarginLineColor; }
			set
			{
				this.printerMarginLineColor = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 余白で表示する線の色を表示を取得/設定します。
		/// </summary>
		public Color MarginLineColor
		{
			get { return this.marginLineColor; }
			set
			{
				this.marginLineColor = value;
				this.Invalidate();
			}
		}


		/// <summary>
		/// ラベルの倍率を取得/設定します。
		/// </summary>
		public int Rate
		{
			// A new rate goes to every object and both rulers, and the extent and preview paper
			// size are recomputed, because all of them are scaled by it.
			get { return this.rate; }
			set
			{
				if (value.Equals(this.rate) == false)
				{
					this.rate = value;

					//オブジェクトの倍率を変更
					foreach (RObjBase obj in this.objects)
					{
						obj.Rate = this.rate;
					}
					this.SetPaperSize();
					this.printPaperPixcelSize = this.GetPrintPaperPixcelSize(true);
					if (this.rulerV != null)
					{
						this.rulerV.Rate = this.rate;
						this.rulerV.Refresh();
					}
					if (this.rulerH != null)
					{
						this.rulerH.Rate = this.rate;
						this.rulerH.Refresh();
					}
					//描画を再開
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// 背景色を取得/設定します。
		/// </summary>
		public Color BGColor
		{
			get { return this.bgColor; }
			set
			{
				if (value.Equals(this.bgColor) == false)
				{
					this.bgColor = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// 用紙の背景色を取得/設定します。
		/// </summary>
		public override Color BackColor
		{
			// Overrides BackColor to store the paper colour in the panel's own field; the base
			// control colour is not changed, since painting fills everything itself.
			get { return this.backColor; }
			set
			{
				if (value.Equals(this.backColor) == false)
				{
					this.backColor = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// 方眼線の表示を取得/設定します。
		/// </summary>
		public bool IsDrawGrid
		{
			get { return this.isDrawGrid; }
			set
			{
				if (value.Equals(this.isDrawGrid) == false)
				{
					this.isDrawGrid = value;
					//描画を再開
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// 線の太さを取得/設定します。
		/// </summary>
		public int LineWidth
		{
			get { return this.lineWidth; }
			set
			{
				if (value.Equals(this.lineWidth) == false)
				{
					this.lineWidth = value;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// 表示色を取得/設定します。
		/// </summary>
		public Color LineColor
		{
			get { return this.lineColor; }
			set
			{
				if (value.Equals(this.lineColor) == false)
				{
					this.lineColor = value;
					this.Invalidate();
				}
			}
		}

		#region データを読み込む用紙のプロパティ

		/// <summary>
		/// 印刷オフセットを取得/設定します。印刷送り方向で方向が変わります。
		/// </summary>
		public int LabelOffset
		{
			// Number of label positions to skip at the start of the first printed page;
			// FirstLabelPrint splits it by the fill direction.
			get
			{
				return this.labelOffset;
			}
			set
			{
				this.labelOffset = value;
			}
		}

		/// <summary>
		/// 印刷送り方向を取得/設定します。
		/// </summary>
		public EnumPrintDirectionOfMovement PrintDirectionOfMovement
		{
			get
			{
				return printDirectionOfMovement;
			}
			set
			{
				printDirectionOfMovement = value;
			}
		}

		/// <summary>
		/// ラベルの列数(縦)を取得/設定します。
		/// </summary>
		public int LabelCountV
		{
			// In the drawing and print code labelCountV bounds the vertical (y) label index and
			// labelCountH the horizontal (x) one.
			get { return this.labelCountV; }
			set { this.labelCountV = value; }
		}

		/// <summary>
		/// ラベルの行数(横)を取得/設定します。
		/// </summary>
		public int LabelCountH
		{
			get { return this.labelCountH; }
			set { this.labelCountH = value; }
		}

		/// <summary>
		/// ラベルの左余白を取得/設定します。
		/// </summary>
		public double MarginLeft
		{
			get { return this.marginLeft; }
			set { this.marginLeft = value; }
		}

		/// <summary>
		/// ラベルの上余白を取得/設定します。
		/// </summary>
		public double MarginTop
		{
			get { return this.marginTop; }
			set { this.marginTop = value; }
		}

		/// <summary>
		/// ラベルの間を取得/設定します(横)。
		/// </summary>
		public double LabelBetweenH
		{
			get { return this.labelBetweenH; }
			set { this.labelBetweenH = value; }
		}

		/// <summary>
		/// ラベルの間を取得/設定します(縦)。
		/// </summary>
		public double LabelBetweenV
		{
			get { return this.labelBetweenV; }
			set { this.labelBetweenV = value; }
		}

		/// <summary>
		/// ラベルの余白をピクセルで取得します(横)。
		/// </summary>
		public int LabelMarginLeft
		{
			// Margin in screen pixels at the current rate, truncated; for example, 10 mm at about
			// 3.78 px/mm gives 37.
			get
			{
				CustomClass.RResolution.DotInMM dotmm = CustomClass.RResolution.GetScreenDPM(rate);
				return (int)(marginLeft * dotmm.w);
			}
		}

		/// <summary>
		/// ラベルの余白をピクセルで取得します(縦)。
		/// </summary>
		public int LabelMarginTop
		{
			get
			{
				CustomClass.RResolution.DotInMM dotmm = CustomClass.RResolution.GetScreenDPM(rate);
				return (int)(marginTop * dotmm.h);
			}
		}

		/// <summary>
		/// ラベルの間をピクセルで取得します(横)。
		/// </summary>
		public int LabelBetweenPixcelH
		{
			// Gap in screen pixels, truncated like the margins.
			get
			{
				CustomClass.RResolution.DotInMM dotmm = CustomClass.RResolution.GetScreenDPM(rate);
				return (int)(labelBetweenH * dotmm.w);
			}
		}

		/// <summary>
		/// ラベルの間をピクセルで取得します(縦)。
		/// </summary>
		public int LabelBetweenPixcelV
		{
			get
			{
				CustomClass.RResolution.DotInMM dotmm = CustomClass.RResolution.GetScreenDPM(rate);
				return (int)(labelBetweenV * dotmm.h);
			}
		}

		/// <summary>
		/// ラベルの用紙の横幅を取得/設定します。
		/// </summary>
		public double PaperWidth
		{
			// A size change updates the extent and repaints.
			get { return this.paperWidth; }
			set
			{
				if (value.Equals(this.paperWidth) == false)
				{
					this.paperWidth = value;
					this.SetPaperSize();
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// ラベルの用紙の高さを取得/設定します。
		/// </summary>
		public double PaperHeigth
		{
			get { return this.paperHeight; }
			set
			{
				if (value.Equals(this.paperHeight) == false)
				{
					this.paperHeight = value;
					this.SetPaperSize();
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// ラベルの用紙の横幅を(ピクセル)で取得します。
		/// </summary>
		public int PaperPixcelWidth
		{
			// Label size in screen pixels, truncated; for example, 100 mm at about 3.78 px/mm
			// gives 378.
			get
			{
				CustomClass.RResolution.DotInMM dotmm = CustomClass.RResolution.GetScreenDPM(rate);
				return (int)(paperWidth * dotmm.w);
			}
		}

		/// <summary>
		/// ラベルの用紙の高さを(ピクセル)で取得します。
		/// </summary>
		public int PaperPixcelHeight
		{
			get
			{
				CustomClass.RResolution.DotInMM dotmm = CustomClass.RResolution.GetScreenDPM(rate);
				return (int)(paperHeight * dotmm.h);
			}
		}

		/// <summary>
		/// 読み込みファイルパスを取得/設定します。
		/// </summary>
		public string FilePath
		{
			get { return this.filePath; }
			set { this.filePath = value; }
		}



		/// <summary>
		/// 読み込みファイルシート名を取得/設定します。
		/// </summary>
		public string SheetName
		{
			get { return this.sheetName; }
			set { this.sheetName = value; }
		}

		/// <summary>
		/// データ読み込みファイルフィールド名称行を取得/設定します。
		/// </summary>
		public int FieldNameRow
		{
			get { return this.fieldNameRow; }
			set { this.fieldNameRow = value; }
		}

		/// <summary>
		/// データ開始行を取得/設定します。
		/// </summary>
		public int DataStartRow
		{
			get { return this.dataStartRow; }
			set { this.dataStartRow = value; }
		}
		/// <summary>
		/// データ終了行を取得/設定します。
		/// </summary>
		public int DataEndRow
		{
			get { return this.dataEndRow; }
			set { this.dataEndRow = value; }
		}
		/// <summary>
		/// Rows to read, worked out from the start and end rows; 0 means no end row is set. For
		/// example, start 1 and end 50 give 50. The setter stores its value as the end row.
		/// </summary>
		public int DataMaxCount
		{
			get
			{
				if (dataEndRow == 0)
				{
					return 0;
				}
				else
				{
					return dataEndRow - dataStartRow + 1;
				}
			}
			set
			{
				this.dataEndRow = value;
			}
		}


		/// <summary>
		/// Passed to the file reader so hidden rows are included or skipped.
		/// </summary>
		private bool isHiddenDataPrint;
		public bool IsHiddenDataPrint
		{
			get
			{
				return this.isHiddenDataPrint;
			}
			set
			{
				this.isHiddenDataPrint = value;
			}
		}


		/// <summary>
		/// 印刷枚数のフィールド列を取得/設定します。
		/// </summary>
		public int PrintNumColumn
		{
			// 1-based column holding each row's print count; 0 turns duplication off.
			get
			{
				return printNumColumn;
			}
			set
			{
				printNumColumn = value;
			}
		}
		/// <summary>
		/// 印刷枚数のフィールド列、
		/// 数値ではない場合には印刷されないので注意！
		/// </summary>
		private int printNumColumn;

		/// <summary>
		/// ラベル枠を表示するかどうかを取得/設定します。
		/// </summary>
		public bool IsDrawLabelLine
		{
			get
			{
				return this.isDrawLabelLine;
			}
			set
			{
				this.isDrawLabelLine = value;
			}
		}
		/// <summary>
		/// 印刷するプリンター名称を取得/設定します。
		/// </summary>
		public string PrinterName
		{
			get
			{
				// Returns an empty name in the designer, where no printer is queried.
				if (this.DesignMode)
				{
					return "";
				}
				return printerName;
			}
			set
			{
				printerName = value;
			}
		}

		/// <summary>
		/// プリンターの解像度の横を取得/設定します。
		/// </summary>
		public int PrinterDpiH
		{
			get
			{
				return printerDpiH;
			}
			set
			{
				printerDpiH = value;
			}
		}

		/// <summary>
		/// プリンターの解像度の縦を取得/設定します。
		/// </summary>
		public int PrinterDpiV
		{
			get
			{
				return printerDpiV;
			}
			set
			{
				printerDpiV = value;
			}
		}

		/// <summary>
		/// プリンターの解像度を取得します。
		/// </summary>
		public Size PrinterDPI
		{
			get
			{
				// Default printer DPI as a Size.
				return new Size(printerDpiH, printerDpiV);
			}
		}

		/// <summary>
		/// ヘッダーを使用するかどうかを取得/設定します。
		/// </summary>
		public bool UseHeader
		{
			get { return this.useHeader; }
			set { this.useHeader = value; }
		}

		/// <summary>
		/// ヘッダの先頭位置の取得/設定します。
		/// </summary>
		public double HeaderTop
		{
			get { return this.headerTop; }
			set { this.headerTop = value; }
		}

		/// <summary>
		/// ヘッダの先頭位置(ピクセル)を取得します。
		/// </summary>
		public int HeaderTopPixcel
		{
			// Header top in screen pixels at the current rate; the sheet preview uses it to place
			// the header band.
			get
			{
				CustomClass.RResolution.DotInMM dotmm = CustomClass.RResolution.GetScreenDPM(rate);
				return (int)(headerTop * dotmm.h);
			}
		}

		/// <summary>
		/// ヘッダ左部の文字列の取得/設定を行います。
		/// </summary>
		public string HeaderTextLeft
		{
			get { return this.headerTextLeft; }
			set { this.headerTextLeft = value; }
		}

		/// <summary>
		/// ヘッダ中央の文字列の取得/設定を行います。
		/// </summary>
		public string HeaderTextCenter
		{
			get { return this.headerTextCenter; }
			set { this.headerTextCenter = value; }
		}

		/// <summary>
		/// ヘッダ右部の文字列の取得/設定を行います。
		/// </summary>
		public string HeaderTextRight
		{
			get { return this.headerTextRight; }
			set { this.headerTextRight = value; }
		}

		/// <summary>
		/// ヘッダ左部の文字列の描画フォントの取得/設定を行います。
		/// </summary>
		public Font HeaderFontLeft
		{
			get { return this.headerFontLeft; }
			// The setter clones the given font, so the caller keeps ownership of its own instance,
			// and the panel disposes its old one first.
			set
			{
				this.headerFontLeft.Dispose();
				this.headerFontLeft = new Font(value, value.Style);
			}
		}

		/// <summary>
		/// ヘッダ中央部の文字列の描画フォントの取得/設定を行います。
		/// </summary>
		public Font HeaderFontCenter
		{
			get { return this.headerFontCenter; }
			// Same clone-and-dispose rule as HeaderFontLeft.
			set
			{
				this.headerFontCenter.Dispose();
				this.headerFontCenter = new Font(value, value.Style);
			}
		}

		/// <summary>
		/// ヘッダ右部の文字列の描画フォントの取得/設定を行います。
		/// </summary>
		public Font HeaderFontRight
		{
			get { return this.headerFontRight; }
			// Same clone-and-dispose rule as HeaderFontLeft.
			set
			{
				this.headerFontRight.Dispose();
				this.headerFontRight = new Font(value, value.Style);

			}
		}

		/// <summary>
		/// ヘッダ左部の文字列の前景色の取得/設定を行います。
		/// </summary>
		public Color HeaderLeftForeColor
		{
			get { return this.headerLeftForeColor; }
			set { this.headerLeftForeColor = value; }
		}

		/// <summary>
		/// ヘッダ中央の文字列の前景色の取得/設定を行います。
		/// </summary>
		public Color HeaderCenterForeColor
		{
			get { return this.headerCenterForeColor; }
			set { this.headerCenterForeColor = value; }
		}

		/// <summary>
		/// ヘッダ右部の文字列の前景色の取得/設定を行います。
		/// </summary>
		public Color HeaderRightForeColor
		{
			get { return this.headerRightForeColor; }
			set { this.headerRightForeColor = value; }
		}

		/// <summary>
		/// ヘッダページ描画開始ページ番号を取得/設定します。	
		/// </summary>
		public int BeginPageNoHeader
		{
			get { return this.beginPageNoHeader; }
			set { this.beginPageNoHeader = value; }
		}

		/// <summary>
		/// フッターを表示するかどうかを取得/設定します。
		/// </summary>
		public bool UseFooter
		{
			get { return this.useFooter; }
			set { this.useFooter = value; }
		}

		/// <summary>
		/// フッターの高さの取得/設定します。
		/// </summary>
		public double FooterHeight
		{
			get { return this.footerHeight; }
			set { this.footerHeight = value; }
		}

		/// <summary>
		/// フッターの高さ(ピクセル)を取得します。
		/// </summary>
		public int FooterHeightPixcel
		{
			get
			{
				// Footer height in screen pixels at the current rate.
				CustomClass.RResolution.DotInMM dotmm = CustomClass.RResolution.GetScreenDPM(rate);
				return (int)(footerHeight * dotmm.h);
			}
		}

		/// <summary>
		/// フッター左部の文字列の取得/設定を行います。
		/// </summary>
		public string FooterTextLeft
		{
			get { return this.footerTextLeft; }
			set { this.footerTextLeft = value; }
		}

		/// <summary>
		/// フッター中央の文字列の取得/設定を行います。
		/// </summary>
		public string FooterTextCenter
		{
			get { return this.footerTextCenter; }
			set { this.footerTextCenter = value; }
		}

		/// <summary>
		/// フッター右部の文字列の取得/設定を行います。
		/// </summary>
		public string FooterTextRight
		{
			get { return this.footerTextRight; }
			set { this.footerTextRight = value; }
		}

		/// <summary>
		/// フッター左部の描画フォントの取得/設定を行います。
		/// </summary>
		public Font FooterFontLeft
		{
			get { return this.footerFontLeft; }
			// Same clone-and-dispose rule as the header fonts.
			set
			{
				this.footerFontLeft.Dispose();
				this.footerFontLeft = new Font(value, value.Style);
			}
		}

		/// <summary>
		/// フッター中央の描画フォントの取得/設定を行います。
		/// </summary>
		public Font FooterFontCenter
		{
			get { return this.footerFontCenter; }
			// Same clone-and-dispose rule as the header fonts.
			set
			{
				this.footerFontCenter.Dispose();
				this.footerFontCenter = new Font(value, value.Style);
			}
		}

		/// <summary>
		/// フッター右部の描画フォントの取得/設定を行います。
		/// </summary>
		public Font FooterFontRight
		{
			get { return this.footerFontRight; }
			// Same clone-and-dispose rule as the header fonts.
			set
			{
				this.footerFontRight.Dispose();
				this.footerFontRight = new Font(value, value.Style);
			}
		}


		/// <summary>
		/// フッター左部の文字列の前景色の取得/設定を行います。
		/// </summary>
		public Color FooterLeftForeColor
		{
			get { return this.footerLeftForeColor; }
			set { this.footerLeftForeColor = value; }
		}

		/// <summary>
		/// フッター中央の文字列の前景色の取得/設定を行います。
		/// </summary>
		public Color FooterCenterForeColor
		{
			get { return this.footerCenterForeColor; }
			set { this.footerCenterForeColor = value; }
		}

		/// <summary>
		/// フッター右部の文字列の前景色の取得/設定を行います。
		/// </summary>
		public Color FooterRightForeColor
		{
			get { return this.footerRightForeColor; }
			set { this.footerRightForeColor = value; }
		}

		/// <summary>
		/// フッターページ描画開始ページ番号を取得/設定します。	
		/// </summary>
		public int BeginPageNoFooter
		{
			get { return this.beginPageNoFooter; }
			set { this.beginPageNoFooter = value; }
		}
		#endregion

		#region プリンタードキュメントから持ってくるプロパティ

		/// <summary>
		/// プレビューまたは印刷時に使用する解像度の横を取得/設定します。
		/// </summary>
		public float PrinterTempDpiH
		{
			get { return this.printerTempDpiH; }
			set { this.printerTempDpiH = value; }
		}
		/// <summary>
		/// プレビューまたは印刷時に使用する解像度の縦を取得/設定します。
		/// </summary>
		public float PrinterTempDpiV
		{
			get { return this.printerTempDpiV; }
			set { this.printerTempDpiV = value; }
		}
		/// <summary>
		/// プレビューまたは印刷時に使用する解像度を取得します。
		/// </summary>
		public SizeF PrinterTempDPI
		{
			get
			{
				// Temporary DPI pair passed to Paint and to header rendering in preview.
				return new SizeF(this.printerTempDpiH, this.printerTempDpiV);
			}
		}

		/// <summary>
		/// プレビューまたは印刷時に使用する非印字領域の横を取得/設定します。
		/// </summary>
		public float PrinterTempMarginH
		{
			get { return this.printerTempMarginH; }
			set { this.printerTempMarginH = value; }
		}
		/// <summary>
		/// プレビューまたは印刷時に使用する非印字領域の縦を取得/設定します。
		/// </summary>
		public float PrinterTempMarginV
		{
			get { return this.printerTempMarginV; }
			set { this.printerTempMarginV = value; }
		}
		/// <summary>
		/// プレビューまたは印刷時に使用する非印字領域を取得します。
		/// </summary>
		public PointF PrinterTempMargin
		{
			get
			{
				// Temporary margin pair used by the sheet preview's printer margin line.
				return new PointF(this.printerTempMarginH, this.printerTempMarginV);
			}
		}

		/// <summary>
		/// プリンターの実解像度の横を取得/設定します。
		/// </summary>
		public float PrinterRealDpiH
		{
			get { return this.printerRealDpiH; }
			set
			{
				// Setting the real DPI also resets the temporary DPI to it.
				this.printerRealDpiH = value;
				this.printerTempDpiH = this.printerRealDpiH;
			}
		}
		/// <summary>
		/// プリンターの実解像度の縦を取得/設定します。
		/// </summary>
		public float PrinterRealDpiV
		{
			get { return this.printerRealDpiV; }
			set
			{
				this.printerRealDpiV = value;
				this.printerTempDpiV = this.printerRealDpiV;
			}
		}
		/// <summary>
		/// プリンターの実解像度を取得します。
		/// </summary>
		public SizeF PrinterRealDPI
		{
			get
			{
				return new SizeF(this.printerRealDpiH, this.printerRealDpiV);
			}
		}

		/// <summary>
		/// プリンターの非印字領域の横を取得/設定します。
		/// </summary>
		public float PrinterMarginH
		{
			get { return this.printerMarginH; }
			set
			{
				// Setting the real margin also resets the temporary margin to it.
				this.printerMarginH = value;
				this.printerTempMarginH = this.printerMarginH;
			}
		}

		/// <summary>
		/// プリンターの非印字領域の縦を取得/設定します。
		/// </summary>
		public float PrinterMarginV
		{
			get { return this.printerMarginV; }
			set
			{
				this.printerMarginV = value;
				this.printerTempMarginV = this.printerMarginV;
			}
		}
		/// <summary>
		/// プリンターの非印字領域を取得します。
		/// </summary>
		public PointF PrinterMargin
		{
			get
			{
				return new PointF(this.printerMarginH, this.printerMarginV);
			}
		}

		#endregion

		#region プレビュー状態のプロパティ

		/// <summary>
		/// プレビュー状態で先頭ページのデータNoを取得/設定します。
		/// </summary>
		public int PreviewFirstNum
		{
			get
			{
				return this.previewFirstNum;
			}
			// 1-based: the label number in PreviewLabel and the page number in PreviewPaper.
			// Changing it repaints.
			set
			{
				if (value.Equals(this.previewFirstNum) == false)
				{
					this.previewFirstNum = value;
					this.Invalidate();
				}
			}
		}


		/// <summary>
		/// 取得データの数を返します。
		/// </summary>
		public int GetReadDataCount
		{
			get
			{
				// Reads the row count without the lock, so during a load it may be a partial
				// count.
				return dataList.Count;
			}
		}

		/// <summary>
		/// 連番データの最大数を返します。
		/// </summary>
		public int GetSeqDataCount
		{
			// Returns the longest sequence in seqDataArray: for tables each child's list counts,
			// for other objects their single list, and null entries are skipped.
			get {
				int ret = 0;
				foreach (ArrayList ary in seqDataArray)
				{
					if (ary != null)
					{
						foreach (ArrayList ary2 in ary)
						{
							if (ary2 != null && ary2.Count > ret)
							{
								ret = ary2.Count;
							}
						}
					}
				}
				return ret;
			}
		}


		/// <summary>
		/// Lets the caller request cancellation of a running barcode check; the worker reads the
		/// flag after each row and object.
		/// </summary>
		public bool IsCanceledBarcodeCheck
		{
			get
			{
				return this.isCanceledBarcodeCheck;
			}
			set
			{
				this.isCanceledBarcodeCheck = value;
			}
		}
		#endregion プレビュー状態のプロパティ

		/// <summary>
		/// テキストの差込データを表示するかどうか
		/// </summary>
		private bool isDispTextData = true;

		/// <summary>
		/// テキストの差込データを表示するかどうかを取得/設定します。
		/// プレビュー状態に影響を与えます。
		/// </summary>
		public bool IsDispTextData
		{
			get
			{
				return this.isDispTextData;
			}
			set
			{
				this.isDispTextData = value;
			}
		}

		/// <summary>
		/// ピクチャーの画像を表示するかどうか
		/// </summary>
		private bool isDispPicture = true;

		/// <summary>
		/// ピクチャーの画像を表示するかどうかを取得/設定します。
		/// プレビュー状態に影響を与えます。
		/// </summary>
		public bool IsDispPicture
		{
			get
			{
				return this.isDispPicture;
			}
			set
			{
				this.isDispPicture = value;
			}
		}

		/// <summary>
		/// グリッドに合わせるかどうか
		/// </summary>
		private bool isSetOnGrid = true;

		/// <summary>
		/// グリッドに合わせる間隔
		/// </summary>
		private double setOnGridValue = 1d;

		/// <summary>
		/// ファイルプレビューの最大列数
		/// </summary>
		private int filePreviewMaxColumns = 10;

		/// <summary>
		/// ファイルプレビューの最大行数
		/// </summary>
		private int filePreviewMaxRows = 3;

		/// <summary>
		/// グリッドに合わせるかどうかを取得/設定します。
		/// </summary>
		public virtual bool IsSetOnGrid
		{
			get
			{
				return this.isSetOnGrid;
			}
			set
			{
				this.isSetOnGrid = value;
			}
		}

		/// <summary>
		/// グリッドに合わせる間隔を取得/設定します。
		/// </summary>
		public virtual double SetOnGridValue
		{
			get
			{
				return this.setOnGridValue;
			}
			set
			{
				this.setOnGridValue = value;
			}
		}

		/// <summary>
		/// ファイルプレビューの最大列数を取得/設定します。
		/// </summary>
		public int FilePreviewMaxColumns
		{
			get
			{
				return this.filePreviewMaxColumns;
			}
			set
			{
				this.filePreviewMaxColumns = value;
			}
		}

		/// <summary>
		/// ファイルプレビューの最大行数を取得/設定します。
		/// </summary>
		public int FilePreviewMaxRows
		{
			get
			{
				return this.filePreviewMaxRows;
			}
			set
			{
				this.filePreviewMaxRows = value;
			}
		}

		/// <summary>
		/// 選択中のオブジェクトを取得します。
		/// </summary>
		public virtual System.Collections.ArrayList SelectObjects
		{
			// Returns the live group list, not a copy.
			get
			{
				return this.selectObjects;
			}
		}
		/// <summary>
		/// アクティブなオブジェクトを取得します。
		/// </summary>
		public virtual RObjBase ActiveObject
		{
			get { return this.activeObject; }
		}

		/// <summary>
		/// オブジェクトのコレクションを取得/設定します。
		/// </summary>
		public virtual System.Collections.ArrayList Objects
		{
			get { return this.objects; }
			// Stores a new ArrayList holding the same object references as the given collection.
			set { this.objects = new ArrayList(value); }
		}

		/// <summary>
		/// アクティブなオブジェクトのインデックスを取得します。
		/// </summary>
		public virtual int ActiveIndex
		{
			get
			{
				// -1 when nothing is active, otherwise the position in objects (insertion order,
				// not z-order).
				return this.activeObject == null ? -1 : this.objects.IndexOf(this.activeObject);
			}
		}

		/// <summary>
		/// アクティブなオブジェクトのミリメートル単位の左座標の取得/設定を行います。
		/// </summary>
		public virtual double MMLeft
		{
			get
			{
				// These proxies read 0 without an active object. Their setters ignore values when
				// nothing is active, and on a real change they update the extent and repaint.
				return (this.activeObject == null) ? 0 : this.activeObject.MMLeft;
			}
			set
			{
				if (this.activeObject == null)
				{
					return;
				}
				if (value.Equals(this.activeObject.MMLeft) == false)
				{
					this.activeObject.MMLeft = value;
					this.SetPaperSize();
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// アクティブなオブジェクトのミリメートル単位の上座標の取得/設定を行います。
		/// </summary>
		public virtual double MMTop
		{
			get
			{
				return (this.activeObject == null) ? 0 : this.activeObject.MMTop;
			}
			set
			{
				if (this.activeObject == null)
				{
					return;
				}
				if (value.Equals(this.activeObject.MMTop) == false)
				{
					this.activeObject.MMTop = value;
					this.SetPaperSize();
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// アクティブなオブジェクトのミリメートル単位の横の長さの取得/設定を行います。
		/// </summary>
		public virtual double MMWidth
		{
			get
			{
				return (this.activeObject == null) ? 0 : this.activeObject.MMWidth;
			}
			set
			{
				if (this.activeObject == null)
				{
					return;
				}
				if (value.Equals(this.activeObject.MMWidth) == false)
				{
					this.activeObject.MMWidth = value;
					this.SetPaperSize();
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// アクティブなオブジェクトのミリメートル単位の縦の長さの取得/設定を行います。
		/// </summary>
		public virtual double MMHeight
		{
			get
			{
				return (this.activeObject == null) ? 0 : this.activeObject.MMHeight;
			}
			set
			{
				if (this.activeObject == null)
				{
					return;
				}
				if (value.Equals(this.activeObject.MMHeight) == false)
				{
					this.activeObject.MMHeight = value;
					this.SetPaperSize();
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// アクティブなオブジェクトのマウスボタンの状態を取得します。
		/// </summary>
		public virtual RObjBase.EnumMouseState MouseButtonState
		{
			get
			{
				// Reports Up when nothing is active.
				return (this.activeObject == null) ? RObjBase.EnumMouseState.Up : this.activeObject.MouseButtonState;
			}
		}

		/// <summary>
		/// 全オブジェクトのロックを取得/設定します。
		/// </summary>
		public bool LockedAll
		{
			get { return this.lockedAll; }
			set
			{
				// Changing the global lock pushes the same lock state to every object.
				if (value.Equals(this.lockedAll) == false)
				{
					this.lockedAll = value;
					//オブジェクトのロックを変更
					foreach (RObjBase obj in this.objects)
					{
						obj.IsLocked = this.lockedAll;
					}
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// ルーラーを取得/設定します（横）。
		/// </summary>
		public RPanelRuler RulerH
		{
			set
			{
				// Replaces the ruler and repaints; rate and scroll are pushed to it on later
				// scroll, resize and paint events.
				if (this.rulerH == null || value.Equals(rulerH) == false)
				{
					this.rulerH = value;
					//描画を再開
					this.Invalidate();
				}
			}
			get
			{
				return this.rulerH;
			}
		}
		/// <summary>
		/// ルーラーを取得/設定します（縦）。
		/// </summary>
		public RPanelRuler RulerV
		{
			set
			{
				if (this.rulerV == null || value.Equals(rulerV) == false)
				{
					this.rulerV = value;
					//描画を再開
					Invalidate();
				}
			}
			get
			{
				return this.rulerV;
			}

		}

		/// <summary>
		/// スクロールした用紙の座標を返します。
		/// </summary>
		public virtual System.Drawing.Point PaperScrollValue

		{
			// AutoScroll moves labelFirst with the content, so this is (0,0) when unscrolled and
			// negative once scrolled; for example, (0,-120) after scrolling down 120 px. All
			// drawing adds it to paper coordinates.
			get { return this.labelFirst.Location; }
		}
		#endregion 表示に必要なプロパティ
		#endregion プロパティ(外部からアクセス)
	}
}
