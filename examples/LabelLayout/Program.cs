/*
 * Builds one window around a graph-paper layout panel, with two rulers, a property grid bound to
 * the active object, a status line and a print document, and turns each menu item into a call on
 * that panel. Selection, move and resize events from the panel refresh the grid and status through
 * ShowActive, while the panel's load and check events reach the controls only through BeginInvoke.
 * Preview and the data check both read rows through LoadRows. Printing hands the print document to
 * the panel, whose begin, page and end methods run the job.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using CustomClass;
using DalraNor.PrineRio;
using DalraNor.PrineRio.GraphPaper;

namespace LabelLayout
{
	/// <summary>
	/// The label panel's host: a form with the panel, its two rulers and a property grid, and
	/// menus that call the panel's design, file, data, preview and print jobs.
	/// </summary>
	public class MainForm : Form
	{
		private RGraphPaperPanel paper = new RGraphPaperPanel();
		private RPanelRuler rulerH = new RPanelRuler();
		private RPanelRuler rulerV = new RPanelRuler();
		private PropertyGrid grid = new PropertyGrid();
		private PrintDocument printDoc = new PrintDocument();
		private ToolStripStatusLabel status = new ToolStripStatusLabel();
		/// <summary>
		/// Set only by the Data check item and cleared by the first completed load that finds it
		/// set, so one request runs one barcode check; a preview load that finishes while it is
		/// still set runs that check too.
		/// </summary>
		private bool checkAfterLoad;

		[STAThread]
		public static void Main(string[] args)
		{
			Application.Run(new MainForm(args));
		}

		public MainForm(string[] args)
		{
			this.Text = "LabelLayout";
			this.ClientSize = new Size(1100, 760);
			this.paper.Dock = DockStyle.Fill;
			this.paper.GraphKind = RObjBase.EnumObjectKind.Ex;
			this.paper.RulerH = this.rulerH;
			this.paper.RulerV = this.rulerV;
			this.rulerH.Orientation = RPanelRuler.EnumRulerOrientation.Horizontal;
			this.rulerH.Dock = DockStyle.Top;
			this.rulerH.Height = 24;
			this.rulerH.RulerMargin = 24;
			this.rulerV.Orientation = RPanelRuler.EnumRulerOrientation.Vertical;
			this.rulerV.Dock = DockStyle.Left;
			this.rulerV.Width = 24;
			this.grid.Dock = DockStyle.Right;
			this.grid.Width = 280;
			// A new layout: this also takes the default printer's resolution, which the preview uses.
			this.paper.DataCrear();

			// Arrow keys reach the panel only while it has the focus.
			this.paper.MouseDown += (s, e) => this.paper.Focus();
			// The grid edits the reported object itself, so after a property change a repaint is
			// all that is needed, which is what the PropertyValueChanged handler does.
			this.paper.ActiveChange += (s) => { this.grid.SelectedObject = s; ShowActive(); };
			this.paper.MoveObject += (s) => ShowActive();
			this.paper.ResizeObject += (s) => ShowActive();
			this.grid.PropertyValueChanged += (s, e) => this.paper.Invalidate();
			// BeginInvoke runs the body on the UI thread, where the status label and the repaint
			// must happen. A call with count 120 and done false shows "120 rows...", and the call
			// with done true shows the plain count and may start a pending check.
			this.paper.CompletedLoadDataThread += (s, count, done) => this.BeginInvoke((MethodInvoker)delegate
			{
				this.status.Text = count + " rows" + (done ? "" : "...");
				this.paper.Invalidate();
				// The data check reads the rows this load fills: it starts once they are all read.
				if (done && this.checkAfterLoad) { this.checkAfterLoad = false; this.paper.PreviewVerifyBarcodes(); }
			});
			this.paper.CompletedCheckBarcodeThread += (s) => this.BeginInvoke((MethodInvoker)delegate { this.status.Text = "Data check done"; });

			// A false return from InitLabelPrint sets Cancel, which ends the job before any page.
			// Whether more pages follow is left to DrawPrint, since this form never sets
			// HasMorePages.
			this.printDoc.BeginPrint += (s, e) => e.Cancel = !this.paper.InitLabelPrint(e);
			this.printDoc.PrintPage += (s, e) => this.paper.DrawPrint(e);
			this.printDoc.EndPrint += (s, e) => this.paper.EndLabelPrint(e);

			MenuStrip menu = new MenuStrip();
			Item(menu, "&File", "&Open layout...", Keys.Control | Keys.O, (s, e) => OpenLayout(null));
			Item(menu, "&File", "&Save layout...", Keys.Control | Keys.S, (s, e) => SaveLayout());
			Item(menu, "&File", "&Data file...", Keys.Control | Keys.L, (s, e) => ChooseData(null));
			Item(menu, "&File", "&Print...", Keys.Control | Keys.P, (s, e) => Print());
			Item(menu, "&File", "E&xit", Keys.None, (s, e) => this.Close());
			// Add sets the barcode kind only on Barcode objects and otherwise uses it just for the
			// two-column test, so JAN here changes nothing on a Text or Shape object.
			Item(menu, "&Add", "&Text", Keys.F2, (s, e) => Add(RObjBase.EnumObjectKind.Text, REnum.EnumBarcode.JAN));
			Item(menu, "&Add", "&JAN", Keys.F3, (s, e) => Add(RObjBase.EnumObjectKind.Barcode, REnum.EnumBarcode.JAN));
			Item(menu, "&Add", "&QR", Keys.F4, (s, e) => Add(RObjBase.EnumObjectKind.QR, REnum.EnumBarcode.QR));
			Item(menu, "&Add", "&YuBar", Keys.F5, (s, e) => Add(RObjBase.EnumObjectKind.Barcode, REnum.EnumBarcode.YUBAR));
			Item(menu, "&Add", "GS1 &DataBar", Keys.F6, (s, e) => Add(RObjBase.EnumObjectKind.Barcode, REnum.EnumBarcode.GS1DATABAR));
			Item(menu, "&Add", "&Shape", Keys.F7, (s, e) => Add(RObjBase.EnumObjectKind.Shape, REnum.EnumBarcode.JAN));
			Item(menu, "&Add", "&Picture...", Keys.F8, (s, e) => AddPicture());
			// Bypasses Add, so the table gets neither the staggered position nor a status-line
			// update.
			Item(menu, "&Add", "T&able", Keys.F9, (s, e) => this.paper.AddObject(RObjBase.EnumObjectKind.Table, new Point(3, 2), new SizeF(20, 10), 0.25, true));
			Item(menu, "&Edit", "Align &left", Keys.Alt | Keys.L, (s, e) => this.paper.SelectObjectMoveLeft());
			Item(menu, "&Edit", "Align &center", Keys.Alt | Keys.C, (s, e) => this.paper.SelectObjectMoveCenter());
			Item(menu, "&Edit", "Align &right", Keys.Alt | Keys.R, (s, e) => this.paper.SelectObjectMoveRight());
			Item(menu, "&Edit", "Align &top", Keys.Alt | Keys.T, (s, e) => this.paper.SelectObjectMoveTop());
			Item(menu, "&Edit", "Align &middle", Keys.Alt | Keys.M, (s, e) => this.paper.SelectObjectMoveMiddle());
			Item(menu, "&Edit", "Align &bottom", Keys.Alt | Keys.B, (s, e) => this.paper.SelectObjectMoveBottom());
			Item(menu, "&Edit", "C&opy", Keys.Control | Keys.D, (s, e) => this.paper.CopySelectObject());
			Item(menu, "&Edit", "&Delete", Keys.Control | Keys.Delete, (s, e) => this.paper.DeleteSelectObject());
			Item(menu, "&Edit", "Loc&k / unlock", Keys.Control | Keys.K, (s, e) => Lock());
			// The assignment's value is the new setting, so the status reads "Grid snap True" or
			// "Grid snap False".
			Item(menu, "&Edit", "&Grid snap on / off", Keys.Control | Keys.G, (s, e) => this.status.Text = "Grid snap " + (this.paper.IsSetOnGrid = !this.paper.IsSetOnGrid));
			Item(menu, "&View", "Zoom &50%", Keys.Control | Keys.D1, (s, e) => this.paper.Rate = 50);
			Item(menu, "&View", "Zoom &100%", Keys.Control | Keys.D2, (s, e) => this.paper.Rate = 100);
			Item(menu, "&View", "Zoom &200%", Keys.Control | Keys.D3, (s, e) => this.paper.Rate = 200);
			Item(menu, "&View", "&Design", Keys.Control | Keys.E, (s, e) => this.paper.Mode = RGraphPaperPanel.EnumDispMode.Layout);
			Item(menu, "&View", "Preview &label", Keys.Control | Keys.R, (s, e) => Preview(RGraphPaperPanel.EnumDispMode.PreviewLabel));
			Item(menu, "&View", "Preview &page", Keys.Control | Keys.W, (s, e) => Preview(RGraphPaperPanel.EnumDispMode.PreviewPaper));
			Item(menu, "&View", "&Next", Keys.PageDown, (s, e) => this.paper.PreviewFirstNum++);
			// Previous stops at 1: from 1, Math.Max(1, 0) keeps 1, while the Next handler above
			// has no upper limit.
			Item(menu, "&View", "P&revious", Keys.PageUp, (s, e) => this.paper.PreviewFirstNum = Math.Max(1, this.paper.PreviewFirstNum - 1));
			Item(menu, "&View", "Data &check", Keys.Control | Keys.J, (s, e) => { this.checkAfterLoad = true; LoadRows(); });
			StatusStrip bar = new StatusStrip();
			bar.Items.Add(this.status);

			// Controls added later are docked first. The menu therefore takes the top edge, the
			// status strip the bottom and the grid the right. The horizontal ruler takes the
			// remaining top strip across the full width left of the grid, the vertical ruler the
			// left edge beneath it, and the panel fills the rest. Reordering these calls changes
			// that layout.
			this.Controls.Add(this.paper);
			this.Controls.Add(this.rulerV);
			this.Controls.Add(this.rulerH);
			this.Controls.Add(this.grid);
			this.Controls.Add(bar);
			this.Controls.Add(menu);
			this.MainMenuStrip = menu;

			// Started with a layout file (and a data file): open them.
			if (args.Length > 0) { OpenLayout(args[0]); }
			if (args.Length > 1) { ChooseData(args[1]); }
		}

		/// <summary>
		/// Finds a top-level menu by its exact text, mnemonic ampersand included, or appends a new
		/// one. Items that share a top text share a dropdown, and the menus appear in the order
		/// first named: File, Add, Edit, View.
		/// </summary>
		private static void Item(MenuStrip menu, string top, string text, Keys keys, EventHandler click)
		{
			ToolStripMenuItem parent = null;
			foreach (ToolStripMenuItem i in menu.Items) { if (i.Text == top) { parent = i; } }
			if (parent == null) { parent = new ToolStripMenuItem(top); menu.Items.Add(parent); }
			ToolStripMenuItem item = new ToolStripMenuItem(text, null, click);
			item.ShortcutKeys = keys;
			parent.DropDownItems.Add(item);
		}

		private void ShowActive()
		{
			RObjBase o = this.paper.ActiveObject;
			this.status.Text = o == null ? "" : string.Format("{0}: {1}, {2} mm, {3} x {4} mm", o.ObjName, o.MMLeft, o.MMTop, o.MMWidth, o.MMHeight);
			this.grid.Refresh();
		}

		private RObjBase Add(RObjBase.EnumObjectKind kind, REnum.EnumBarcode barcode)
		{
			RObjBase obj = this.paper.AddObject(kind, true);
			if (obj == null) { return null; }
			// Staggers new objects 5 mm apart: with n objects on the panel after the add, the
			// object goes to 5·(n−1) mm from the left and top, so three objects give 10, 10 mm.
			obj.MMLeft = obj.MMTop = 5 * (this.paper.Objects.Count - 1);
			if (kind == RObjBase.EnumObjectKind.Barcode) { ((RObjBarcode)obj).Barcode = barcode; }
			// DataBar and YuBar read a second column (2D part, address); -1 is none.
			if (barcode == REnum.EnumBarcode.GS1DATABAR || barcode == REnum.EnumBarcode.YUBAR) { obj.Columns = new[] { 1, -1 }; }
			this.paper.Invalidate();
			ShowActive();
			return obj;
		}

		private void AddPicture()
		{
			using (OpenFileDialog dlg = new OpenFileDialog())
			{
				dlg.Filter = "Images|*.png;*.bmp;*.jpg;*.gif|All|*.*";
				if (dlg.ShowDialog(this) != DialogResult.OK) { return; }
				RObjGraphic pic = (RObjGraphic)Add(RObjBase.EnumObjectKind.Picture, REnum.EnumBarcode.JAN);
				pic.UseData = RObjBase.EnumUseData.DirectData;
				pic.FilePath = dlg.FileName;
				this.paper.Invalidate();
			}
		}

		private void Lock()
		{
			// Each selected object flips on its own, so a locked one and an unlocked one swap
			// states rather than both locking. UpdateAllLock is called once, after all the flags
			// have changed.
			foreach (RObjBase obj in this.paper.SelectObjects) { obj.IsLocked = !obj.IsLocked; }
			this.paper.UpdateAllLock();
		}

		private void OpenLayout(string path)
		{
			if (path == null)
			{
				using (OpenFileDialog dlg = new OpenFileDialog())
				{
					if (dlg.ShowDialog(this) != DialogResult.OK) { return; }
					path = dlg.FileName;
				}
			}
			bool ok = this.paper.LoadFromBinaryFile(path);
			this.status.Text = (ok ? "Opened " : "Not a layout file: ") + path;
		}

		private void SaveLayout()
		{
			using (SaveFileDialog dlg = new SaveFileDialog())
			{
				if (dlg.ShowDialog(this) != DialogResult.OK) { return; }
				this.status.Text = (this.paper.SaveToBinaryFile(dlg.FileName) ? "Saved " : "Not saved: ") + dlg.FileName;
			}
		}

		/// <summary>Chooses the data file, its sheet (Excel) and the rows to merge.</summary>
		private void ChooseData(string path)
		{
			// ask is false only for a path from the command line. In that case no dialog or input
			// box appears, a workbook's first sheet is taken and the row range is left as it was.
			bool ask = path == null;
			if (ask)
			{
				using (OpenFileDialog dlg = new OpenFileDialog())
				{
					dlg.Filter = "Data|*.csv;*.txt;*.xls;*.xlsx|All|*.*";
					if (dlg.ShowDialog(this) != DialogResult.OK) { return; }
					path = dlg.FileName;
				}
			}
			// A workbook's first sheet, which the dialog offers first.
			if (RFileRead.CheckExtension(path) == RFileRead.EnumFileTypes.Excel)
			{
				using (RFileRead rf = new RFileRead())
				{
					string sheets = string.Join(",", rf.GetExcelSheetsName(path));
					this.paper.SheetName = ask ? Interaction.InputBox("Sheet (" + sheets + ")", "Sheet", sheets.Split(',')[0]) : sheets.Split(',')[0];
				}
			}
			if (ask)
			{
				// The box offers the current range as "start,end", and only an answer with exactly
				// one comma is applied. So "2,0" reads from row 2 to the end, while "5" or a
				// cancelled box, which gives empty text, keeps the old range.
				string[] rows = Interaction.InputBox("First row, last row (0 = to the end)", "Rows",
					this.paper.DataStartRow + "," + this.paper.DataEndRow).Split(',');
				if (rows.Length == 2)
				{
					this.paper.DataStartRow = int.Parse(rows[0]);
					this.paper.DataEndRow = int.Parse(rows[1]);
				}
			}
			this.paper.FilePath = path;
			this.status.Text = "Data: " + Path.GetFileName(path) + " " + this.paper.SheetName;
		}

		/// <summary>Reads the merge rows on the panel's load thread, as the preview does.</summary>
		private void LoadRows()
		{
			this.paper.LoadData(true, out int direct);
			this.paper.CallLoadDataThread(true);
		}

		private void Preview(RGraphPaperPanel.EnumDispMode mode)
		{
			// The preview does not wait for the load: it resets to the first label and switches
			// mode at once, and each progress event repaints the panel as more rows arrive.
			LoadRows();
			this.paper.PreviewFirstNum = 1;
			this.paper.Mode = mode;
		}

		/// <summary>Prints every page on the installed default printer.</summary>
		private void Print()
		{
			this.printDoc.PrinterSettings.PrintRange = PrintRange.AllPages;
			this.printDoc.PrinterSettings.FromPage = 1;
			this.printDoc.PrinterSettings.ToPage = 9999;
			// Passed by ref, so the field may hold a different document afterwards; Print and the
			// status line below use whatever it then holds.
			this.paper.SetPrintDocument(ref this.printDoc);
			this.printDoc.Print();
			this.status.Text = "Printed to " + this.printDoc.PrinterSettings.PrinterName;
		}
	}
}
