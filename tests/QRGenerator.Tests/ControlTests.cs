/*
 * Drives the CustomComponent controls with real X input and checks their text, selection, focus
 * and painted pixels. Each test builds its controls and hands Run a list of steps. Run shows them
 * on one form inside Application.Run and runs one step per 200 ms timer tick, after a first tick
 * that gives the form keyboard focus. Type, Mouse, Click and Wheel turn strings and points into
 * XTest key, motion and button events on the one display connection opened when the type loads,
 * and each ends with XSync. Capture copies a control's area of the screen for pixel checks, and a
 * step's exception or any exception reported through Application.ThreadException fails the test
 * after the form closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CustomComponent;
using Xunit;

// The CustomComponent controls on a form run on the Xvfb display. Keys, wheel and mouse go in as X
// events through XTest, so each control gets the messages a user's input gives it.
[Collection("WinForms")]
public class ControlTests
{
	/// <summary>
	/// Bindings to Xlib and the XTest extension; the internal ones are also called by
	/// LabelLayoutTests to send input to its own forms.
	/// </summary>
	[DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
	[DllImport("libX11.so.6")] static extern int XSetInputFocus(IntPtr d, IntPtr w, int revert, IntPtr time);
	[DllImport("libX11.so.6")] internal static extern int XSync(IntPtr d, bool discard);
	[DllImport("libX11.so.6")] internal static extern IntPtr XStringToKeysym(string name);
	[DllImport("libX11.so.6")] internal static extern byte XKeysymToKeycode(IntPtr d, IntPtr keysym);
	[DllImport("libXtst.so.6")] internal static extern int XTestFakeKeyEvent(IntPtr d, uint keycode, bool press, IntPtr delay);
	[DllImport("libXtst.so.6")] internal static extern int XTestFakeMotionEvent(IntPtr d, int screen, int x, int y, IntPtr delay);
	[DllImport("libXtst.so.6")] internal static extern int XTestFakeButtonEvent(IntPtr d, uint button, bool press, IntPtr delay);
	/// <summary>
	/// Opened once when the type initialises; a null name makes Xlib use the DISPLAY environment
	/// variable, and every key, pointer and sync call in both test classes goes through this
	/// connection.
	/// </summary>
	internal static readonly IntPtr display = XOpenDisplay(IntPtr.Zero);
	/// <summary>
	/// Shared by all tests of the class; Run clears it at the start and asserts it is empty at the
	/// end, so an entry left by an earlier test does not fail this one.
	/// </summary>
	static readonly List<Exception> errors = new List<Exception>();
	/// <summary>
	/// Subscribed once in the static constructor, so repeated Run calls do not stack handlers; an
	/// exception thrown by a control's event handler inside the message loop is collected here
	/// instead of ending Application.Run.
	/// </summary>
	static ControlTests() { Application.ThreadException += (s, e) => errors.Add(e.Exception); }

	// Runs the form in Application.Run, as a program does, and takes one step per timer tick so the
	// input of a step has been handled when the next step looks at the result.
	static void Run(Control[] controls, params Action[] steps)
	{
		errors.Clear();
		// Holds the exception thrown by a step; it is rethrown only after the form and timer are
		// disposed.
		Exception failure = null;
		// -1 marks the focusing tick: with three steps the ticks run focus, step 0, step 1, step
		// 2, and that last tick also closes the form, four ticks in all.
		int i = -1;
		// Placed at the screen origin with a gray background, so screen captures see gray wherever
		// a control paints nothing.
		using (Form f = new Form { Width = 420, Height = 320, StartPosition = FormStartPosition.Manual, Location = Point.Empty, BackColor = Color.Gray })
		using (Timer t = new Timer { Interval = 200 })
		{
			f.Controls.AddRange(controls);
			t.Tick += (s, e) =>
			{
				try
				{
					// Revert mode 2 (RevertToParent) and time 0 (CurrentTime) give the form's X
					// window the keyboard, so key events from Type reach its focused control.
					if (i < 0) { XSetInputFocus(display, f.Handle, 2, IntPtr.Zero); XSync(display, false); }
					else steps[i]();
				}
				catch (Exception ex) { failure = ex; i = steps.Length; }
				// A failing step set i to steps.Length, so the increment passes the end and the
				// form closes at once instead of running the remaining steps.
				if (++i >= steps.Length) { t.Stop(); f.Close(); }
			};
			// The timer starts only once the form is shown, so the first tick finds a mapped
			// window to focus.
			f.Shown += (s, e) => t.Start();
			// Blocks until a tick closes the form; every step runs on this thread inside this
			// loop.
			Application.Run(f);
		}
		// ExceptionDispatchInfo rethrows the step's exception with its original stack trace, so an
		// Assert failure reads as it would in the test body.
		if (failure != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
		// Reached only when no step failed, since a failure was already thrown above.
		Assert.Empty(errors);
	}

	// Types text and keys as X key events: "12.5", "{Return}", "{Control_L+a}".
	static void Type(string keys)
	{
		// Each character is one key, except a braced group, which is one keysym name or several
		// joined by '+'; a '{' needs a matching '}'.
		for (int i = 0; i < keys.Length; i++)
		{
			string name = keys[i].ToString();
			// i jumps to the '}' so the loop resumes after the group; '{Return}' yields the name
			// Return.
			if (keys[i] == '{') { int j = keys.IndexOf('}', i); name = keys.Substring(i + 1, j - i - 1); i = j; }
			else if (keys[i] == '.') name = "period";
			else if (keys[i] == '-') name = "minus";
			// For '{Control_L+a}' parts is Control_L and a: both are pressed in order, then
			// released in reverse, so the modifier is held around the key.
			string[] parts = name.Split('+');
			// Each name goes keysym name to keysym to keycode on the display's keyboard map; a
			// single letter or digit is its own keysym name.
			foreach (string k in parts) XTestFakeKeyEvent(display, XKeysymToKeycode(display, XStringToKeysym(k)), true, IntPtr.Zero);
			for (int k = parts.Length - 1; k >= 0; k--) XTestFakeKeyEvent(display, XKeysymToKeycode(display, XStringToKeysym(parts[k])), false, IntPtr.Zero);
		}
		// XSync sends the queued fake events and waits for the server, so they are delivered
		// before the step returns.
		XSync(display, false);
	}

	static void Mouse(Control c, Point p, uint button, bool press)
	{
		// p is in the control's client coordinates; XTest moves the pointer in screen coordinates,
		// and screen -1 means the screen the pointer is on.
		Point s = c.PointToScreen(p);
		XTestFakeMotionEvent(display, -1, s.X, s.Y, IntPtr.Zero);
		XTestFakeButtonEvent(display, button, press, IntPtr.Zero);
		XSync(display, false);
	}

	/// <summary>
	/// Button 1 is pressed and released at the same point, each half followed by a sync.
	/// </summary>
	static void Click(Control c, Point p) { Mouse(c, p, 1, true); Mouse(c, p, 1, false); }

	// X buttons 4 and 5 are the wheel turned up and down.
	static void Wheel(Control c, bool up)
	{
		// The pointer is put in the control's middle so the wheel event goes to the window under
		// it.
		Point p = new Point(c.Width / 2, c.Height / 2);
		Mouse(c, p, up ? 4u : 5u, true);
		Mouse(c, p, up ? 4u : 5u, false);
	}

	static Bitmap Capture(Control c)
	{
		// Reads what is on the screen, not what the control would draw, so the form must be shown
		// and uncovered; the caller disposes the bitmap.
		Bitmap b = new Bitmap(c.Width, c.Height);
		using (Graphics g = Graphics.FromImage(b))
		{ g.CopyFromScreen(c.PointToScreen(Point.Empty), Point.Empty, b.Size); }
		return b;
	}

	[Fact]
	public void NumTextBox_FiltersClampsFormatsAndEnterMovesOn()
	{
		// MaxValue 500 bounds the typed value; the assertions expect two decimals by default and a
		// negative DataValue shown as 0.
		RNumTextBox num = new RNumTextBox { MaxValue = 500 };
		TextBox next = new TextBox { Top = 30 };
		// Traced: typing leaves 12.5, Return formats it to 12.50 and moves focus to next, then 987
		// replaces the selected value and is cut to 500.00.
		Run(new Control[] { num, next },
			() => num.Focus(),
			() => Type("1x2-.5"),                  // letters and '-' (IsMinus off) are dropped
			() => Assert.Equal("12.5", num.Text),
			() => Type("{Return}"),
			() => { Assert.Equal("12.50", num.Text); Assert.True(next.Focused); num.Focus(); },
			() => Type("987{Return}"),             // entering selected the whole value
			() => Assert.Equal("500.00", num.Text),
			() => { num.IsEnter = false; num.Focus(); },
			() => Type("-3{Shift_L+Return}"),
			() =>
			{
				// With IsEnter off, Shift+Return formats the value but leaves focus on the box;
				// the '-' was dropped, so -3 became 3.
				Assert.Equal("3.00", num.Text);
				Assert.True(num.Focused);
				num.NumberFormat = "#,##0";
				num.MaxValue = 5000;
				// The string setter parses and reformats: 1234.4 under '#,##0' rounds to 1234 and
				// gains a group separator, and the raised MaxValue 5000 lets it through.
				num.DataValueString = "1234.4";
				Assert.Equal("1,234", num.Text);
				Assert.Equal(1234, num.DataValue);
				num.DataValue = -3;
				Assert.Equal("0", num.Text);
			});
	}

	[Fact]
	public void TextBox_NumberModeEnterAndSelectAll()
	{
		// IsNumber makes the box drop non-digit keys, so 'a1b2' leaves 12.
		RTextBox text = new RTextBox { IsNumber = true };
		TextBox next = new TextBox { Top = 30 };
		// SelectionLength is zeroed before Ctrl+A so the later length 2 proves the shortcut
		// selected both digits; after IsNumber is turned off, focusing again selects the whole
		// text and 'a1' replaces it.
		Run(new Control[] { text, next },
			() => text.Focus(),
			() => Type("a1b2"),
			() => { Assert.Equal("12", text.Text); text.SelectionLength = 0; },
			() => Type("{Control_L+a}"),
			() => Assert.Equal(2, text.SelectionLength),
			() => Type("{Return}"),
			() => { Assert.True(next.Focused); text.IsNumber = false; text.Focus(); },
			() => { Assert.Equal(2, text.SelectionLength); Type("a1"); },
			() => Assert.Equal("a1", text.Text));
	}

	[Fact]
	public void ComboAndTrackBar_WheelRules()
	{
		RComboBox combo = new RComboBox();
		combo.Items.AddRange(new object[] { "a", "b", "c" });
		// Each wheel notch moves the value by SmallChange: up from 5 gives 7, two more give 9 and
		// then 11 cut to Maximum 10, and one down gives 8; Scroll is expected on each of the four
		// notches, the clamped one too.
		RTrackBar track = new RTrackBar { Top = 40, Maximum = 10, Value = 5, SmallChange = 2 };
		int scrolls = 0;
		track.Scroll += (s, e) => scrolls++;
		// The combo steps down one item on a wheel turn, then ignores the wheel once
		// IsDesabledMouseWheel is set.
		Run(new Control[] { combo, track },
			() => { combo.SelectedIndex = 1; combo.Focus(); },
			() => Wheel(combo, false),
			() => { Assert.Equal(2, combo.SelectedIndex); combo.IsDesabledMouseWheel = true; },
			() => Wheel(combo, true),
			() => { Assert.Equal(2, combo.SelectedIndex); track.Focus(); },
			() => Wheel(track, true),
			() => { Assert.Equal(7, track.Value); Wheel(track, true); Wheel(track, true); },
			() => { Assert.Equal(10, track.Value); Wheel(track, false); },   // clamped at Maximum
			() => { Assert.Equal(8, track.Value); Assert.Equal(4, scrolls); });
	}

	[Fact]
	public void NumComboBoxNumLabelAndDropDownLabel()
	{
		// The first item is expected in the text before any input, and a DataValue above MaxValue
		// 100 is cut to 100.00.
		RNumComboBox combo = new RNumComboBox { MaxValue = 100 };
		combo.Items.AddRange(new object[] { "10.00", "20.00" });
		RNumDropDownLabel drop = new RNumDropDownLabel { Top = 60, BorderStyle = BorderStyle.FixedSingle };
		drop.Items.AddRange(new object[] { "5", "50", "500" });
		// The list opens just below the label; its second item is clicked.
		Point item = new Point(10, drop.Height - 3 + new ListBox().ItemHeight * 3 / 2);
		// Typing after SelectAll replaces '10.00'; letters and '-' are dropped, leaving 25.5,
		// which Return formats as 25.50.
		Run(new Control[] { combo, drop },
			() => { Assert.Equal("10.00", combo.Text); combo.Focus(); combo.SelectAll(); },
			() => Type("2a5-.5{Return}"),
			() =>
			{
				Assert.Equal("25.50", combo.Text);
				combo.DataValue = 20;
				// DataValue 20 is expected to select the matching item '20.00' at index 1.
				Assert.Equal(1, combo.SelectedIndex);
				combo.DataValue = 300;
				Assert.Equal("100.00", combo.Text);
				// The drop-down label is used through its RNumLabel base; with no MaxValue set
				// there, 1234.5 is expected to show as 999.99.
				RNumLabel label = drop;
				label.DataValue = 1234.5;
				Assert.Equal("999.99", label.Text);
				label.NumberFormat = "0.0";
				Assert.Equal("1000.0", label.Text);   // 999.99 in the new format
			},
			() => Click(drop, new Point(5, 5)),
			() => Click(drop, item),
			() => Assert.Equal("50.0", drop.Text));
	}

	[Fact]
	public void CornerLabelGradientButtonAndPanel_Paint()
	{
		// The controls sit at tops 0, 50 and 100 on the gray form, so each capture covers only its
		// own control.
		RCornerLabel corner = new RCornerLabel { Text = "corner", BackColor = Color.Red, Width = 100, Height = 40, CornerR = 10 };
		RGradientButton button = new RGradientButton { Text = "button", Top = 50, Width = 120, Height = 40,
			StartColor = Color.Blue, EndColor = Color.Yellow, GradientMode = LinearGradientMode.Horizontal };
		// Vertical mode runs Lime at the top to White at the bottom; the top-left to bottom-right
		// diagonal of the 200 x 100 panel passes through its centre (100, 50), which is sampled
		// below.
		RGradientPanel panel = new RGradientPanel { Text = "panel", Top = 100, Width = 200, Height = 100,
			StartColor = Color.Lime, EndColor = Color.White, GradientMode = LinearGradientMode.Vertical,
			DiagonalTB = RGradientPanel.EnumLineStyle.Solid, LineSizeDiagonal = 1, LineColor = Color.Black };
		// Mono shapes the label by the Region its first paint sets only from the next paint on.
		Run(new Control[] { corner, button, panel }, () => corner.Invalidate(), () =>
		{
			using (Bitmap c = Capture(corner))
			{
				Assert.Equal(Color.Gray.ToArgb(), c.GetPixel(0, 0).ToArgb());    // outside the rounded corner
				Assert.Equal(Color.Red.ToArgb(), c.GetPixel(8, 20).ToArgb());
			}
			using (Bitmap b = Capture(button))
			{
				// Samples 5 px in from each side of the 120 px button; the channel bounds are
				// loose because a gradient is not exactly its end colour at those points.
				Color left = b.GetPixel(5, 5), right = b.GetPixel(114, 5);
				Assert.True(left.B > 200 && left.R < 60, left.ToString());
				Assert.True(right.R > 200 && right.G > 200 && right.B < 60, right.ToString());
			}
			using (Bitmap p = Capture(panel))
			{
				// Rows 2 and 97 of the 100 px panel lie near the top and bottom ends of the
				// vertical gradient.
				Color top = p.GetPixel(150, 2), bottom = p.GetPixel(150, 97);
				Assert.True(top.G > 200 && top.R < 60, top.ToString());
				Assert.True(bottom.R > 240 && bottom.B > 240, bottom.ToString());
				Assert.Equal(Color.Black.ToArgb(), p.GetPixel(100, 50).ToArgb());  // on the diagonal
			}
		});
	}

	[Fact]
	public void PictureBox_ZoomPanAndTransparency()
	{
		// Quadrants of 50 px: red top left, white top right, blue bottom left, yellow bottom
		// right.
		Bitmap img = new Bitmap(100, 100);
		using (Graphics g = Graphics.FromImage(img))
		{
			g.FillRectangle(Brushes.Red, 0, 0, 50, 50);
			g.FillRectangle(Brushes.White, 50, 0, 50, 50);
			g.FillRectangle(Brushes.Blue, 0, 50, 50, 50);
			g.FillRectangle(Brushes.Yellow, 50, 50, 50, 50);
		}
		// The Lime back colour tells transparent pixels apart from the white quadrant.
		RPictureBox pic = new RPictureBox { Width = 100, Height = 100, Image = img, BackColor = Color.Lime, IsResizeMoveDraw = true };
		// Zoomed to 200 x 200 about the centre, the 100 px view shows the image's middle half:
		// view pixel 10 maps to image pixel (10 + 50) / 2 = 30, red, and 90 maps to 70, yellow.
		Run(new Control[] { pic },
			() => { pic.DrawResizeImage(100, 100); pic.DrawResizeImage(200, 200); },  // zoomed about the centre
			() =>
			{
				using (Bitmap b = Capture(pic))
				{
					Assert.Equal(Color.Red.ToArgb(), b.GetPixel(10, 10).ToArgb());
					Assert.Equal(Color.Yellow.ToArgb(), b.GetPixel(90, 90).ToArgb());
				}
				// Button 1 stays down across the tick, so the next step's move is a drag.
				Mouse(pic, new Point(90, 90), 1, true);
			},
			() => Mouse(pic, new Point(10, 10), 1, true),   // dragged up and left, past the edge: the view stops at the bottom right
			() =>
			{
				// The -80 px drag would push the view offset from 50 past its limit of 100;
				// stopped there, view pixel 5 maps to image pixel (5 + 100) / 2 = 52, yellow.
				Mouse(pic, new Point(10, 10), 1, false);
				using (Bitmap b = Capture(pic)) { Assert.Equal(Color.Yellow.ToArgb(), b.GetPixel(5, 5).ToArgb()); }
				// Zoom-and-pan drawing is turned off first, so (75, 25) again lies in the unzoomed
				// white quadrant.
				pic.IsResizeMoveDraw = false;
				pic.IsTransparent = true;                   // the white key colour shows the back colour through
			},
			() =>
			{
				using (Bitmap b = Capture(pic))
				{
					Assert.Equal(Color.Lime.ToArgb(), b.GetPixel(75, 25).ToArgb());
					Assert.Equal(Color.Red.ToArgb(), b.GetPixel(25, 25).ToArgb());
				}
				// Turning transparency back off must repaint the white quadrant as white.
				pic.IsTransparent = false;
			},
			() => { using (Bitmap b = Capture(pic)) { Assert.Equal(Color.White.ToArgb(), b.GetPixel(75, 25).ToArgb()); } });
	}

	[Fact]
	public void FontAndPrinterCombos_ListInstalledOnes()
	{
		RFontComboBox fonts = new RFontComboBox();
		RPrinterComboBox printers = new RPrinterComboBox { Top = 30 };
		Run(new Control[] { fonts, printers }, () =>
		{
			// SetFontName fills the list from the installed families; the generic sans-serif
			// family's name must be among them.
			fonts.SetFontName();
			Assert.Contains(FontFamily.GenericSansSerif.Name, fonts.Items.OfType<string>());
			// The CUPS PDF printer (stand-ins.md §6) is the one installed and the default.
			Assert.Contains("PDF", printers.Items.OfType<string>());
			Assert.Equal("PDF", printers.SelectedItem);
		});
	}

	[Fact]
	public void DataGridView_SetGridFromListAndEnterMovesLikeTab()
	{
		RDataGridView grid = new RDataGridView { Width = 400, Height = 150, ShowRowNumber = true };
		// Mono's row style inherits nothing from the grid: the row numbers need the font and colour here.
		grid.RowTemplate.DefaultCellStyle.Font = grid.Font;
		grid.RowTemplate.DefaultCellStyle.ForeColor = Color.Black;
		Run(new Control[] { grid },
			() =>
			{
				// The first line gives the headers; on the second line the quotes keep the comma
				// inside the field and each doubled quote becomes one, giving b,"c"; the third
				// line's trailing comma gives an empty second field.
				grid.SetGridFromList(new List<string> { "Name,Note", "a,\"b,\"\"c\"\"\"", "x," }, ",", DataGridViewColumnSortMode.NotSortable);
				Assert.Equal(new[] { "Name", "Note" }, new[] { grid.Columns[0].HeaderText, grid.Columns[1].HeaderText });
				Assert.Equal("b,\"c\"", grid[1, 0].Value);
				Assert.Equal("", grid[1, 1].Value);
				grid.Focus();
				// Starting at column 0 lets Return and Shift+Return be seen to move one column
				// right and back, as Tab and Shift+Tab would.
				grid.CurrentCell = grid[0, 0];
			},
			() => Type("{Return}"),
			() => { Assert.Equal(1, grid.CurrentCell.ColumnIndex); Type("{Shift_L+Return}"); },
			() =>
			{
				Assert.Equal(0, grid.CurrentCell.ColumnIndex);
				// The new numeric column is column 2; its cell verifies values by default, cutting
				// 1234 to 999.99, and keeps the raw 1234 once IsValueVerify is off.
				grid.Columns.Add(new RNumTextBoxColumn());
				RNumTextBoxCell cell = (RNumTextBoxCell)grid[2, 0];
				cell.DataValue = 1234;
				Assert.Equal("999.99", cell.Value);
				cell.IsValueVerify = false;
				cell.DataValue = 1234;
				Assert.Equal("1234", cell.Value);
				// A clone keeps an empty cell empty.
				cell.Value = "";
				Assert.Equal("", ((RNumTextBoxCell)cell.Clone()).Value);
			});
	}
}
