/*
 * Exercises the label layout panel RGraphPaperPanel: where each object kind draws, alignment,
 * copy, delete and locking, zoom with its rulers, saving and reloading a layout file, rejecting a
 * bad file, editing with real mouse and keys, and the table object's merge, split and convert
 * menu. Layout builds a fixed sheet of seven objects, Draw renders the panel off screen and Ink
 * finds the box of non-white pixels for placement checks. For input, Show puts the panel on a form
 * at the screen origin and X replays a word script as XTest events through ControlTests' display,
 * pumping the message loop after each word so the panel has handled one event before the next.
 * Each test instance works in its own temp folder, removed by Dispose.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DalraNor.PrineRio;
using DalraNor.PrineRio.GraphPaper;
using Xunit;

// The label layout panel's design jobs (L5) and layout files (L9), through the panel's public
// calls; the mouse and key jobs through real X input (XTest) on a shown panel.
[Collection("WinForms")]
public class LabelLayoutTests : IDisposable
{
	/// <summary>
	/// xUnit makes a new instance per test, so each test gets its own GUID-named folder, deleted
	/// with its contents by Dispose.
	/// </summary>
	readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "labellayout-" + Guid.NewGuid().ToString("N"))).FullName;

	public void Dispose() { Directory.Delete(dir, true); }

	// One object of each kind, 30 x 20 mm each, apart from each other.
	static RGraphPaperPanel Layout(string picture)
	{
		// The grid is not drawn, so white paper shows wherever no object paints.
		var paper = new RGraphPaperPanel { Size = new Size(800, 600), GraphKind = RObjBase.EnumObjectKind.Ex, IsDrawGrid = false, PaperWidth = 150 };
		// Seven objects result: these six, the second barcode switched to YUBAR and the picture
		// fed the PNG, plus a table added last at index 6.
		var kinds = new[] { RObjBase.EnumObjectKind.Text, RObjBase.EnumObjectKind.Barcode, RObjBase.EnumObjectKind.QR,
			RObjBase.EnumObjectKind.Barcode, RObjBase.EnumObjectKind.Shape, RObjBase.EnumObjectKind.Picture };
		for (int i = 0; i < kinds.Length; i++)
		{
			RObjBase obj = paper.AddObject(kinds[i], false);
			// Column i % 3 and row i / 3 on a 40 x 30 mm pitch: i = 4 goes to (45, 35) mm, leaving
			// 10 mm gaps between the 30 x 20 objects.
			obj.SetMMRectangle(5 + 40 * (i % 3), 5 + 30 * (i / 3), 30, 20);
		}
		((RObjBarcode)paper.Objects[3]).Barcode = REnum.EnumBarcode.YUBAR;
		var pic = (RObjGraphic)paper.Objects[5];
		pic.UseData = RObjBase.EnumUseData.DirectData;
		pic.ResizeType = RObjGraphic.EnumDispType.GraphicAutoFit;
		pic.FilePath = picture;
		// The table starts at 65 mm down, below both rows of objects.
		paper.AddObject(RObjBase.EnumObjectKind.Table, new Point(2, 2), new SizeF(15, 10), 0.25, false).SetMMRectangle(5, 65, 30, 20);
		return paper;
	}

	string Picture()
	{
		string path = Path.Combine(dir, "pic.png");
		using (var bmp = new Bitmap(60, 40))
		using (Graphics g = Graphics.FromImage(bmp))
		{
			// A solid blue image, so any sampled pixel of the fitted picture is blue.
			g.Clear(Color.Blue);
			bmp.Save(path);
		}
		return path;
	}

	static Bitmap Draw(RGraphPaperPanel paper)
	{
		var bmp = new Bitmap(paper.Width, paper.Height);
		// DrawToBitmap renders the panel off screen, so these checks need no shown form.
		paper.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
		return bmp;
	}

	// The box around the pixels that are not paper white inside area.
	static Rectangle Ink(Bitmap bmp, Rectangle area)
	{
		// Starts inverted so the first non-white pixel sets all four sides; with none found, the
		// box keeps int.MaxValue and a negative size, and the range checks fail.
		int l = int.MaxValue, t = int.MaxValue, r = -1, b = -1;
		for (int y = area.Top; y < area.Bottom; y++)
		{
			for (int x = area.Left; x < area.Right; x++)
			{
				if (bmp.GetPixel(x, y).ToArgb() == Color.White.ToArgb()) { continue; }
				l = Math.Min(l, x); t = Math.Min(t, y); r = Math.Max(r, x); b = Math.Max(b, y);
			}
		}
		// Right and bottom are exclusive, hence the + 1.
		return Rectangle.FromLTRB(l, t, r + 1, b + 1);
	}

	[Fact]
	public void DesignViewDrawsEveryKindAtItsPlaceAndSize()
	{
		RGraphPaperPanel paper = Layout(Picture());
		using (Bitmap bmp = Draw(paper))
		{
			foreach (RObjBase obj in paper.Objects)
			{
				Rectangle place = obj.ClientRectangle;
				// The search area reaches 6 px beyond the object's rectangle so ink drawn outside
				// it would widen the box; left and top must match within 1 px, right and bottom
				// from 2 px inside to 1 px outside.
				Rectangle ink = Ink(bmp, Rectangle.Inflate(place, 6, 6));
				Assert.InRange(ink.Left - place.Left, -1, 1);
				Assert.InRange(ink.Top - place.Top, -1, 1);
				Assert.InRange(ink.Right - place.Right, -2, 1);
				Assert.InRange(ink.Bottom - place.Bottom, -2, 1);
			}
			// The picture shows its image.
			Rectangle p = ((RObjBase)paper.Objects[5]).ClientRectangle;
			// The middle of the auto-fitted picture must show the image's blue.
			Assert.Equal(Color.Blue.ToArgb(), bmp.GetPixel(p.Left + p.Width / 2, p.Top + p.Height / 2).ToArgb());
		}
		// Two bottom-aligned lines with a gap stand one above the other: the rows of dark text
		// pixels span more than twice one line's.
		var text = (RObjText)paper.Objects[0];
		// Direct data is drawn as given and bottom aligned, so a second line adds height above the
		// first.
		text.UseData = RObjBase.EnumUseData.DirectData;
		text.TextAlign = ContentAlignment.BottomLeft;
		text.LineSpace = 1;
		Rectangle inside = Rectangle.Inflate(text.ClientRectangle, -2, -2);
		Func<string, int> textHeight = data =>
		{
			text.Data = data;
			using (Bitmap bmp = Draw(paper))
			{
				// Rows with any pixel whose red is under 128 count as text; the height is first to
				// last such row, inclusive.
				int[] rows = Enumerable.Range(inside.Top, inside.Height)
					.Where(y => Enumerable.Range(inside.Left, inside.Width).Any(x => bmp.GetPixel(x, y).R < 128)).ToArray();
				return rows.Last() - rows.First() + 1;
			}
		};
		Assert.True(textHeight("A\r\nB") > 2 * textHeight("A"));
	}

	[Theory]
	[InlineData(0, 10, 10, 10, 30)]
	[InlineData(1, 30, 10, 25, 30)]
	[InlineData(2, 50, 10, 40, 30)]
	[InlineData(3, 10, 10, 40, 10)]
	[InlineData(4, 10, 25, 40, 20)]
	[InlineData(5, 10, 40, 40, 30)]
	public void AlignMovesTheSelectionButNotALockedObject(int how, double aLeft, double aTop, double bLeft, double bTop)
	{
		// a spans 10-30 x 10-20 mm and b 40-70 x 30-50 mm. Left takes the smallest left, 10;
		// Center centres both on 40, the middle of 10-70, putting a at 30 and b at 25; Right
		// aligns to 70. Top, Middle and Bottom use 10, 30 (middle of 10-50) and 50.
		var paper = new RGraphPaperPanel();
		RObjBase a = paper.AddObject(RObjBase.EnumObjectKind.Text, false);
		a.SetMMRectangle(10, 10, 20, 10);
		RObjBase b = paper.AddObject(RObjBase.EnumObjectKind.Shape, false);
		b.SetMMRectangle(40, 30, 30, 20);
		RObjBase locked = paper.AddObject(RObjBase.EnumObjectKind.Text, false);
		locked.SetMMRectangle(20, 20, 10, 10);
		// Locked yet selected, it must keep (20, 20) through every alignment.
		locked.IsLocked = true;
		paper.SelectObject(0, false);
		paper.SelectObject(1, true);
		paper.SelectObject(2, true);
		// how picks the alignment by index, in the order of the data rows.
		new Action[] { paper.SelectObjectMoveLeft, paper.SelectObjectMoveCenter, paper.SelectObjectMoveRight,
			paper.SelectObjectMoveTop, paper.SelectObjectMoveMiddle, paper.SelectObjectMoveBottom }[how]();
		Assert.Equal(new PointF(20, 20), locked.MMLocation);
		Assert.Equal(new PointF((float)aLeft, (float)aTop), a.MMLocation);
		Assert.Equal(new PointF((float)bLeft, (float)bTop), b.MMLocation);
	}

	[Fact]
	public void CopyDeleteAndLockActOnTheSelection()
	{
		var paper = new RGraphPaperPanel();
		RObjBase a = paper.AddObject(RObjBase.EnumObjectKind.Text, false);
		a.SetMMRectangle(10, 10, 20, 10);
		a.Data = "copied";
		RObjBase b = paper.AddObject(RObjBase.EnumObjectKind.QR, false);
		paper.SelectObject(0, false);
		paper.SelectObject(1, true);

		// Each selected object is copied 3 mm right and down, so 10 becomes 13, appended after the
		// originals; the selection then holds two objects, the copy of a among them.
		paper.CopySelectObject();
		Assert.Equal(4, paper.Objects.Count);
		var copy = (RObjBase)paper.Objects[2];
		Assert.Equal(new PointF(13, 13), copy.MMLocation);
		Assert.Equal("copied", copy.Data);
		Assert.Equal(2, paper.SelectObjects.Count);
		Assert.Contains(copy, paper.SelectObjects.ToArray());

		// Deleting the selection removes the two copies, leaving a and b in order.
		paper.DeleteSelectObject();
		Assert.Equal(new object[] { a, b }, paper.Objects.ToArray());

		a.IsLocked = true;
		paper.SelectObject(0, false);
		paper.SelectObject(1, true);
		// a is locked, so deleting both removes only b.
		paper.DeleteSelectObject();
		Assert.Equal(new object[] { a }, paper.Objects.ToArray());

		paper.LockedAll = true;
		// With LockedAll on, AddObject returns null and copying adds nothing.
		Assert.Null(paper.AddObject(RObjBase.EnumObjectKind.Text, false));
		paper.CopySelectObject();
		Assert.Single(paper.Objects);
	}

	[Fact]
	public void ZoomScalesTheObjectsAndTheRulersFollow()
	{
		var paper = new RGraphPaperPanel { RulerH = new RPanelRuler(), RulerV = new RPanelRuler() };
		RObjBase a = paper.AddObject(RObjBase.EnumObjectKind.Text, false);
		a.SetMMRectangle(10, 10, 20, 10);
		int width = a.Width;
		// Rate is a percentage: 200 doubles each object's pixel size and is passed on to both
		// rulers, while the millimetre rectangle stays.
		paper.Rate = 200;
		Assert.Equal(200, paper.RulerH.Rate);
		Assert.Equal(200, paper.RulerV.Rate);
		// One pixel either way allows for rounding.
		Assert.InRange(a.Width, 2 * width - 1, 2 * width + 1);
		Assert.Equal(new RectangleF(10, 10, 20, 10), a.MMRectangle);

		// The vertical ruler writes its numbers below its margin: ink on two rows running, where
		// only the 1 px lines of the 10 mm ticks reach.
		RPanelRuler ruler = paper.RulerV;
		ruler.Orientation = RPanelRuler.EnumRulerOrientation.Vertical;
		// The margin is as wide as the ruler; only its left 8 px columns are searched for ink.
		ruler.RulerMargin = 24;
		ruler.Size = new Size(24, 400);
		using (var bmp = new Bitmap(ruler.Width, ruler.Height))
		{
			ruler.DrawToBitmap(bmp, new Rectangle(Point.Empty, bmp.Size));
			Func<int, bool> inked = y => Enumerable.Range(0, 8).Any(x => bmp.GetPixel(x, y).ToArgb() != ruler.BackColor.ToArgb());
			Assert.Contains(Enumerable.Range(0, bmp.Height - 1), y => inked(y) && inked(y + 1));
		}
	}

	[Fact]
	public void SaveThenLoadGivesBackEveryObjectWithItsSettings()
	{
		string picture = Picture();
		RGraphPaperPanel saved = Layout(picture);
		// Non-default values on each kind, so the round trip has more than defaults to lose.
		saved.PaperWidth = 120;
		saved.LabelCountH = 2;
		var text = (RObjText)saved.Objects[0];
		text.Data = "テキスト";
		text.UseData = RObjBase.EnumUseData.DirectData;
		text.ForeColor = Color.Red;
		var jan = (RObjBarcode)saved.Objects[1];
		jan.Data = "4912345678904";
		jan.UnderString = 1;
		var qr = (RObjQR)saved.Objects[2];
		qr.Columns = new[] { 2, 3 };
		((RObjBarcode)saved.Objects[3]).Data2 = "1-2-3";
		((RObjShape)saved.Objects[4]).Circle = RObjShape.EnumLineStyle.Solid;
		var table = (RObjTable)saved.Objects[6];
		table.SetSelectObject((RObjBase)table.Objects[1]);
		string path = Path.Combine(dir, "saved.lay");
		Assert.True(saved.SaveToBinaryFile(path));

		var loaded = new RGraphPaperPanel();
		Assert.True(loaded.LoadFromBinaryFile(path));
		Assert.Equal(saved.Objects.Count, loaded.Objects.Count);
		for (int i = 0; i < saved.Objects.Count; i++)
		{
			// Assert.Equal uses each object's Equals, so every loaded object must equal its saved
			// one in order, and then the panels as a whole.
			Assert.Equal(saved.Objects[i], loaded.Objects[i]);
		}
		Assert.True(saved.Equals(loaded));
	}

	[Fact]
	public void AFileThatIsNotALayoutReportsFailure()
	{
		string path = Path.Combine(dir, "not.lay");
		File.WriteAllText(path, "not a layout");
		var paper = new RGraphPaperPanel();
		// One object is present before the load so the test can see a failed load leave the panel
		// as it was.
		paper.AddObject(RObjBase.EnumObjectKind.Text, false);
		using (var close = new System.Windows.Forms.Timer { Interval = 300 })
		{
			// The panel shows the reason in a message box (a form of this thread): close it.
			close.Tick += (s, e) => { foreach (Form f in Application.OpenForms) { if (!f.InvokeRequired) { f.Close(); break; } } };
			// The timer ticks inside the message box's modal loop, since both run on this thread.
			close.Start();
			// Returns only after the message box is closed.
			Assert.False(paper.LoadFromBinaryFile(path));
		}
		Assert.Single(paper.Objects);
	}

	// Real X input through XTest (ControlTests' calls), given in xdotool's words, while the panel's
	// window handles what it sends.
	static Point pointer;
	/// <summary>
	/// args is a space-separated list of words, each followed by its arguments, for example
	/// 'mousemove 10 20 click 1'; words not in the switch do nothing.
	/// </summary>
	static void X(string args)
	{
		string[] w = args.Split(' ');
		IntPtr d = ControlTests.display;
		// 'shift' stands for Shift_L; other names go straight to XStringToKeysym.
		Action<string, bool> key = (name, down) => ControlTests.XTestFakeKeyEvent(d, ControlTests.XKeysymToKeycode(d, ControlTests.XStringToKeysym(name == "shift" ? "Shift_L" : name)), down, IntPtr.Zero);
		for (int i = 0; i < w.Length; i++)
		{
			switch (w[i])
			{
				// Seconds as a decimal with '.', read in the invariant culture.
				case "sleep": Thread.Sleep((int)(double.Parse(w[++i], System.Globalization.CultureInfo.InvariantCulture) * 1000)); break;
				// pointer keeps the absolute screen position so mousemove_relative can offset it
				// and still send absolute coordinates.
				case "mousemove": pointer = new Point(int.Parse(w[++i]), int.Parse(w[++i])); ControlTests.XTestFakeMotionEvent(d, -1, pointer.X, pointer.Y, IntPtr.Zero); break;
				case "mousemove_relative": pointer.Offset(int.Parse(w[++i]), int.Parse(w[++i])); ControlTests.XTestFakeMotionEvent(d, -1, pointer.X, pointer.Y, IntPtr.Zero); break;
				// w[i] is reused after the increment so the release goes to the same button.
				case "click": ControlTests.XTestFakeButtonEvent(d, uint.Parse(w[++i]), true, IntPtr.Zero); ControlTests.XTestFakeButtonEvent(d, uint.Parse(w[i]), false, IntPtr.Zero); break;
				case "mousedown": ControlTests.XTestFakeButtonEvent(d, uint.Parse(w[++i]), true, IntPtr.Zero); break;
				case "mouseup": ControlTests.XTestFakeButtonEvent(d, uint.Parse(w[++i]), false, IntPtr.Zero); break;
				case "keydown": key(w[++i], true); break;
				case "keyup": key(w[++i], false); break;
				case "key": key(w[++i], true); key(w[i], false); break;
			}
			// After each word: sync, then ten rounds of DoEvents with 5 ms sleeps, so the panel
			// handles the event before the next word.
			ControlTests.XSync(d, false);
			for (int k = 0; k < 10; k++) { Application.DoEvents(); Thread.Sleep(5); }
		}
		// About 200 ms more of message pumping, so the last event's effects are done before the
		// test checks them.
		for (int i = 0; i < 40; i++) { Application.DoEvents(); Thread.Sleep(5); }
	}

	// The host's part: the panel in a shown form, focused when clicked (for the arrow keys).
	static Form Show(RGraphPaperPanel paper)
	{
		// Fixed at the screen origin so the panel lies on screen where XTest pointer events reach
		// it.
		var form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0), ClientSize = new Size(800, 600) };
		paper.Dock = DockStyle.Fill;
		// Clicking focuses the panel, so arrow keys sent later go to it.
		paper.MouseDown += (s, e) => paper.Focus();
		form.Controls.Add(paper);
		form.Show();
		// X pumps messages while waiting, letting the form map and paint before input arrives.
		X("sleep 0.3");
		return form;
	}

	// xdotool's words for a point of the panel given in its pixels.
	static string At(RGraphPaperPanel paper, int x, int y)
	{
		Point p = paper.PointToScreen(new Point(x, y));
		return "mousemove " + p.X + " " + p.Y;
	}

	static double Mm(RObjBase obj, int pix)
	{
		// Pixels to millimetres at the object's display DPI and 100 %.
		return CustomClass.RResolution.Pix2MmAtDpi(pix, obj.GetDispDpi.Width, 100);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void MouseSelectsMovesResizesAndArrowKeysMove1mm(bool snap)
	{
		// IsSetOnGrid snaps moved and resized edges to whole millimetres, expected as Math.Floor
		// of the unsnapped position.
		var paper = new RGraphPaperPanel { IsSetOnGrid = snap };
		RObjBase a = paper.AddObject(RObjBase.EnumObjectKind.Text, false);
		a.SetMMRectangle(10, 10, 30, 20);
		RObjBase b = paper.AddObject(RObjBase.EnumObjectKind.Shape, false);
		b.SetMMRectangle(60, 10, 30, 20);
		using (Form form = Show(paper))
		{
			// A right click on an object while none is active selects nothing, and throws nothing
			// (Mono hands an event's exception to ThreadException).
			Exception thrown = null;
			ThreadExceptionEventHandler seen = (s, e) => thrown = e.Exception;
			Application.ThreadException += seen;
			X(At(paper, b.Left + 20, b.Top + 20) + " click 3");
			Application.ThreadException -= seen;
			Assert.Null(thrown);
			Assert.Null(paper.ActiveObject);

			// A click selects, a drag moves (by whole millimetres with the grid snap).
			X(At(paper, a.Left + 20, a.Top + 20) + " click 1");
			Assert.Same(a, paper.ActiveObject);
			// Expected positions are taken before the drag: 8 moves of (10, 5) carry the object 80
			// px right and 40 px down.
			double left = Mm(a, a.Left + 80), top = Mm(a, a.Top + 40);
			X(At(paper, a.Left + 20, a.Top + 20) + " mousedown 1");
			for (int i = 0; i < 8; i++) { X("mousemove_relative 10 5"); }
			X("mouseup 1");
			Assert.Equal(snap ? Math.Floor(left) : left, a.MMLeft, 0.02);
			Assert.Equal(snap ? Math.Floor(top) : top, a.MMTop, 0.02);

			// A drag on the right edge resizes.
			double right = Mm(a, a.Right + 40);
			// Pressed 5 px inside the right edge, near its vertical middle; 4 moves of 10 px push
			// that edge 40 px right.
			X(At(paper, a.Right - 5, a.Top + (a.Height - 7) / 2 + 2) + " mousedown 1");
			for (int i = 0; i < 4; i++) { X("mousemove_relative 10 0"); }
			X("mouseup 1");
			// Width is the new right edge, snapped or not, less the left.
			Assert.Equal((snap ? Math.Floor(right) : right) - a.MMLeft, a.MMWidth, 0.02);

			// Shift-click adds to the selection; the arrow keys move it by 1 mm.
			X(At(paper, b.Left + 20, b.Top + 20) + " keydown shift click 1 keyup shift");
			Assert.Equal(new object[] { a, b }, paper.SelectObjects.ToArray());
			double ax = a.MMLeft, ay = a.MMTop, bx = b.MMLeft, by = b.MMTop;
			// Two Right presses and one Down move both selected objects by exactly 2 and 1 mm,
			// with or without snapping.
			X("key Right key Right key Down");
			Assert.Equal(ax + 2, a.MMLeft, 0.001);
			Assert.Equal(ay + 1, a.MMTop, 0.001);
			Assert.Equal(bx + 2, b.MMLeft, 0.001);
			Assert.Equal(by + 1, b.MMTop, 0.001);

			// A rubber band over both selects both, after a click on the empty paper.
			X(At(paper, 5, 5) + " click 1");
			Assert.Single(paper.SelectObjects);
			// From (5, 5), 8 moves of (50, 20) drag a band to (405, 165) px in panel coordinates,
			// over both objects.
			X(At(paper, 5, 5) + " mousedown 1");
			for (int i = 0; i < 8; i++) { X("mousemove_relative 50 20"); }
			X("mouseup 1");
			Assert.Equal(2, paper.SelectObjects.Count);
		}
	}
	[Fact]
	public void TableCellsMergeSplitAndTurnIntoBarcodeQRAndText()
	{
		// The panel sits in a shown form, where the split pop-up appears and is searched for
		// below.
		using (var form = new Form { Size = new Size(900, 700) })
		{
			var paper = new RGraphPaperPanel { Size = new Size(800, 600), GraphKind = RObjBase.EnumObjectKind.Ex, IsDrawGrid = false };
			form.Controls.Add(paper);
			form.Show();
			// A 2 x 2 table of 15 x 10 mm cells, as the merge shows: joining cells 0 and 1 leaves
			// 3 cells, the new one 30 mm wide at the end.
			var table = (RObjTable)paper.AddObject(RObjBase.EnumObjectKind.Table, new Point(2, 2), new SizeF(15, 10), 0.25, false);
			var flags = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
			// Private members are reached by reflection under the names they have in RObjTable.
			var menu = (ContextMenu)typeof(RObjTable).GetField("menu", flags).GetValue(table);
			// act selects the listed cells through the table's own SelectObject, the first
			// replacing the selection and the rest added, then clicks the context-menu item at the
			// given index.
			Action<int, int[]> act = (item, cells) =>
			{
				var chosen = new RObjBase[cells.Length];
				for (int i = 0; i < cells.Length; i++) { chosen[i] = (RObjBase)table.Objects[cells[i]]; }
				for (int i = 0; i < chosen.Length; i++)
				{
					typeof(RObjTable).GetMethod("SelectObject", flags).Invoke(table, new object[] { chosen[i], i > 0 });
				}
				menu.MenuItems[item].PerformClick();
			};

			act((int)RObjTable.MenuIndex.Marge, new[] { 0, 1 });      // the top row becomes one cell
			Assert.Equal(3, table.Objects.Count);
			Assert.Equal(30, ((RObjBase)table.Objects[2]).MMWidth, 1);

			// The split pop-up is answered 3 across, 1 down.
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			int ticks = 0;
			// Ticks while the split call waits, filling any pop-up on the form with 3 and 1 and
			// pressing OK.
			timer.Tick += (s, e) =>
			{
				// Never left waiting: after 10 s the split is given up, and the count below fails.
				if (++ticks > 100) { typeof(RObjTable).GetField("isStopDispSeparate", flags).SetValue(table, true); }
				foreach (Control c in form.Controls)
				{
					if (c is RTableSeparateNum pop)
					{
						((CustomComponent.RNumTextBox)pop.Controls.Find("txtH", true)[0]).DataValue = 3;
						((CustomComponent.RNumTextBox)pop.Controls.Find("txtV", true)[0]).DataValue = 1;
						((Button)pop.Controls.Find("btnOk", true)[0]).PerformClick();
					}
				}
			};
			timer.Start();
			// The merged cell gives way to 3 across, so 3 - 1 + 3 = 5 cells.
			act((int)RObjTable.MenuIndex.Separate, new[] { 2 });
			// Disposing stops the timer, so it cannot act during the later menu actions.
			timer.Dispose();
			Assert.Equal(5, table.Objects.Count);

			// A converted cell takes its place at the end: QR and barcode (an Ex table), then text.
			Func<string> last = () => table.Objects[table.Objects.Count - 1].GetType().Name;
			// Items 2, 3 and 4 turn the chosen cell into a QR, barcode or text cell; the count
			// stays 5 because the old cell is replaced.
			act(2, new[] { 0 });
			Assert.Equal("RObjTableChildQR", last());
			act(3, new[] { 0 });
			Assert.Equal("RObjTableChildBarcode", last());
			act(4, new[] { 4 });
			Assert.Equal("RObjTableChildText", last());
			Assert.Equal(5, table.Objects.Count);
		}
	}
}
