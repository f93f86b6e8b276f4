/*
 * Checks the options dialog end to end: what it loads from the saved settings, what its
 * owner-drawn previews paint, and what OK and Esc leave saved. xUnit makes a new instance for each
 * test, so the constructor puts the shared Settings.Default back to its defaults, on disk as well,
 * before every test. Tests find controls by name and act on them from the dialog's Shown event,
 * because ShowDialog blocks until the form closes. DrawItem calls the protected draw method
 * through reflection so that previews can be checked pixel by pixel. Saving is checked by
 * reloading the settings file once the dialog has closed.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Coordinator.Properties;
using Xunit;

namespace Coordinator.Tests
{
	public class OptionsTests
	{
		// Mono's Reset leaves the settings file alone, so the defaults are saved over it too.
		public OptionsTests()
		{
			Settings.Default.Reset();
			// Without this Save, Red from OkSavesAllOptionsForTheNextStart could still be in the
			// file when EscCancelsWithoutSaving reloads it and expects Black.
			Settings.Default.Save();
		}

		static T Find<T>(Form form, string name) where T : Control
		{
			// The search reaches into tab pages and group boxes. A missing name throws
			// IndexOutOfRangeException, and a control of another type throws InvalidCastException.
			return (T)form.Controls.Find(name, true)[0];
		}

		// Shows the dialog modally, runs act once it is on screen, and returns how it closed.
		static DialogResult ShowDialog(frmOptions form, Action act)
		{
			// Shown fires once, inside the modal loop. So act must close the form, or ShowDialog
			// never returns and the test hangs.
			form.Shown += delegate { act(); };
			return form.ShowDialog();
		}

		// Raises a list's owner-drawn DrawItem for one item on a blank bitmap.
		static Bitmap DrawItem(ComboBox list, int index)
		{
			Bitmap bitmap = new Bitmap(150, 21);
			using (Graphics g = Graphics.FromImage(bitmap))
			{
				// The bounds match the bitmap, and DrawItemState.None asks for the unselected
				// look. An index of -1 stands for no item.
				DrawItemEventArgs e = new DrawItemEventArgs(g, list.Font, new Rectangle(0, 0, 150, 21), index, DrawItemState.None);
				// OnDrawItem is protected, so it is called by reflection. It runs the form's
				// DrawItem handler without the list being shown or dropped down.
				typeof(ComboBox).GetMethod("OnDrawItem", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { e });
			}
			return bitmap;
		}

		static bool IsColor(Color pixel, Color expected)
		{
			// Colors are compared by ARGB, because Color equality also compares names, and a pixel
			// read back never equals a named colour such as Color.Red.
			return pixel.ToArgb() == expected.ToArgb();
		}

		[Fact]
		public void StartOpensTheOptionsDialogModallyWithItsIcon()
		{
			Form shown = null;
			bool modal = false;
			EventHandler idle = null;
			// Main blocks inside ShowDialog, so the check runs from Application.Idle once the
			// modal loop is pumping. The handler removes itself first so that it runs only once.
			// The Cancel click ends the loop so that Main can return.
			idle = delegate
			{
				Application.Idle -= idle;
				shown = Application.OpenForms["frmOptions"];
				modal = shown.Modal;
				Find<Button>(shown, "btnCancel").PerformClick();
			};
			Application.Idle += idle;

			// The parameterless entry point is Main, so the real startup path is run with no
			// arguments.
			typeof(frmOptions).Assembly.EntryPoint.Invoke(null, null);

			Assert.Equal("Coordinator Options", shown.Text);
			Assert.True(modal);
			Assert.Equal(new Size(16, 16), shown.Icon.Size);
		}

		[Fact]
		public void LoadShowsEverySavedOption()
		{
			// The values are set in memory and not saved. The assertions below run without Show,
			// so the constructor must fill every control from Settings.Default.
			Settings.Default.LineColor = "Red";
			Settings.Default.LineDashedStyle = "Dot";
			Settings.Default.LineStyle = "Double";
			Settings.Default.LineWeight = 2.5F;
			Settings.Default.GridColor = "Blue";
			Settings.Default.GridDashedStyle = "DashDot";
			Settings.Default.GridStyle = "Down";
			Settings.Default.GridWeight = 0.75F;
			Settings.Default.GridPrecision = "Every 3rd unit";
			Settings.Default.ShowCoordinates = true;
			Settings.Default.ShowDistances = true;
			Settings.Default.ShowNumbers = true;
			Settings.Default.ShowAreas = true;
			Settings.Default.PointTextColor = "Green";
			Settings.Default.LineTextColor = "Navy";
			Settings.Default.PolygonTextColor = "Maroon";

			using (frmOptions form = new frmOptions())
			{
				Assert.Equal("Red", Find<ComboBox>(form, "cmbLineColor").Text);
				Assert.Equal("Dot", Find<ComboBox>(form, "cmbLineDashed").Text);
				Assert.Equal("Double", Find<ComboBox>(form, "cmbLineStyle").Text);
				// NumericUpDown holds a decimal, so 2.5F shows as 2.5M. Both values are exact in
				// binary floating point.
				Assert.Equal(2.5M, Find<NumericUpDown>(form, "udLineWeight").Value);
				Assert.Equal("Blue", Find<ComboBox>(form, "cmbGridColor").Text);
				Assert.Equal("DashDot", Find<ComboBox>(form, "cmbGridDashed").Text);
				Assert.Equal("Down", Find<ComboBox>(form, "cmbGridStyle").Text);
				Assert.Equal(0.75M, Find<NumericUpDown>(form, "udGridWeight").Value);
				Assert.Equal("Every 3rd unit", Find<ComboBox>(form, "cmbGridPrecision").Text);
				Assert.True(Find<CheckBox>(form, "chkShowCoordinates").Checked);
				Assert.True(Find<CheckBox>(form, "chkShowDistances").Checked);
				Assert.True(Find<CheckBox>(form, "chkShowNumbers").Checked);
				Assert.True(Find<CheckBox>(form, "chkShowAreas").Checked);
				Assert.Equal("Green", Find<ComboBox>(form, "cmbPointTextColor").Text);
				Assert.Equal("Navy", Find<ComboBox>(form, "cmbLineTextColor").Text);
				Assert.Equal("Maroon", Find<ComboBox>(form, "cmbPolygonTextColor").Text);

				foreach (string name in new[] { "cmbLineColor", "cmbGridColor", "cmbPointTextColor", "cmbLineTextColor", "cmbPolygonTextColor" })
				{
					ComboBox list = Find<ComboBox>(form, name);
					// Items are KnownColor values, not strings. The count is the number of
					// KnownColor members minus Transparent's numeric value, so the test follows
					// where Transparent sits in the enum rather than a fixed number.
					Assert.Equal(KnownColor.AliceBlue, list.Items[0]);
					Assert.Equal(Enum.GetValues(typeof(KnownColor)).Length - (int)KnownColor.Transparent, list.Items.Count);
				}
			}
		}

		[Fact]
		public void SavedColourInNoListLeavesThatListEmptyAndTheDialogOpens()
		{
			// The name matches no list item, so no item can be selected for it.
			Settings.Default.LineColor = "NoSuchColor";

			using (frmOptions form = new frmOptions())
			{
				ComboBox list = Find<ComboBox>(form, "cmbLineColor");
				// A SelectedIndex of -1 means nothing is selected, yet the dialog must still open
				// and close by Cancel.
				Assert.Equal(-1, list.SelectedIndex);
				Assert.Equal(DialogResult.Cancel, ShowDialog(form, () => Find<Button>(form, "btnCancel").PerformClick()));

				// With no item to draw, the swatch handler paints nothing.
				Assert.Equal(0, DrawItem(list, -1).GetPixel(75, 10).A);
			}
		}

		[Fact]
		public void PreviewsDrawSwatchDashesAndStyles()
		{
			using (frmOptions form = new frmOptions())
			{
				ComboBox colors = Find<ComboBox>(form, "cmbLineColor");
				// IndexOf finds the boxed enum value through Equals, so the lookup uses
				// KnownColor.Red and not the text "Red".
				Bitmap swatch = DrawItem(colors, colors.Items.IndexOf(KnownColor.Red));
				// The centre of the 150x21 item is filled with the colour, while the pixel one
				// column in from the left edge is black.
				Assert.True(IsColor(swatch.GetPixel(75, 10), Color.Red));
				Assert.True(IsColor(swatch.GetPixel(1, 10), Color.Black));

				// Along the middle row a solid line is unbroken and a dashed one has gaps.
				ComboBox dashed = Find<ComboBox>(form, "cmbLineDashed");
				Bitmap solid = DrawItem(dashed, dashed.Items.IndexOf("Solid"));
				Bitmap dash = DrawItem(dashed, dashed.Items.IndexOf("Dash"));
				int solidDark = 0, dashDark = 0;
				// Columns 4 to 145 are 142 pixels, so 142 dark pixels means every column is inked.
				// The 4 px at each end are left out.
				for (int x = 4; x < 146; x++)
				{
					if (solid.GetPixel(x, 10).GetBrightness() < 0.5F) solidDark++;
					if (dash.GetPixel(x, 10).GetBrightness() < 0.5F) dashDark++;
				}
				Assert.Equal(142, solidDark);
				// A dashed line must be neither unbroken nor almost empty.
				Assert.InRange(dashDark, 20, 120);

				// A style preview is a 6 px band down the middle column, three times a dashed line's 2 px.
				// libgdiplus ignores a pen's CompoundArray, so under Mono every style draws as Single.
				ComboBox style = Find<ComboBox>(form, "cmbLineStyle");
				Bitmap single = DrawItem(style, style.Items.IndexOf("Single"));
				int band = 0;
				for (int y = 0; y < single.Height; y++)
				{
					if (single.GetPixel(75, y).GetBrightness() < 0.5F) band++;
				}
				// The Single style preview must be exactly 6 px tall at column 75.
				Assert.Equal(6, band);
			}
		}

		[Fact]
		public void PrecisionPreviewFollowsTheGridColourChosenNow()
		{
			using (frmOptions form = new frmOptions())
			{
				ComboBox gridColor = Find<ComboBox>(form, "cmbGridColor");
				ComboBox precision = Find<ComboBox>(form, "cmbGridPrecision");
				// Showing the form and pumping messages creates the window handles. Without a
				// handle, Invalidate raises no Invalidated event.
				form.Show();
				Application.DoEvents();
				bool redrawn = false;
				precision.Invalidated += delegate { redrawn = true; };

				// Setting Text selects the matching item, which runs the grid colour's change
				// handler.
				gridColor.Text = "Red";

				Assert.True(redrawn);
				// The preview uses the colour chosen in the dialog, not the saved setting, which
				// stays unchanged until OK.
				Assert.NotEqual("Red", Settings.Default.GridColor);
				Bitmap preview = DrawItem(precision, 0);
				bool red = false;
				for (int x = 0; x < preview.Width; x++)
				{
					// Only row 1 is scanned, and any red pixel across the width passes.
					red |= IsColor(preview.GetPixel(x, 1), Color.Red);
				}
				Assert.True(red);
				// The form was shown modelessly, so it is closed here before being disposed.
				form.Close();
			}
		}

		[Fact]
		public void ShowAreasTogglesTheWarningPicture()
		{
			using (frmOptions form = new frmOptions())
			{
				CheckBox showAreas = Find<CheckBox>(form, "chkShowAreas");
				PictureBox warning = Find<PictureBox>(form, "picWarning");
				bool ticked = false, unticked = true;
				ShowDialog(form, () =>
				{
					// The second tab is selected first, because Visible reads false for a control
					// whose parent tab page is hidden.
					Find<TabControl>(form, "tabOptions").SelectedIndex = 1;
					showAreas.Checked = true;
					ticked = warning.Visible;
					showAreas.Checked = false;
					unticked = warning.Visible;
					form.Close();
				});

				Assert.True(ticked);
				Assert.False(unticked);
				Assert.Equal(new Size(16, 16), warning.Image.Size);
				// The ToolTip is a private field, so it is read by reflection.
				ToolTip tip = (ToolTip)typeof(frmOptions).GetField("toolTip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
				Assert.NotEmpty(tip.GetToolTip(warning));
				// ToolTipTitle belongs to the whole ToolTip, not to the warning picture alone.
				Assert.Contains("self-intersects", tip.ToolTipTitle);
			}
		}

		[Fact]
		public void OkSavesAllOptionsForTheNextStart()
		{
			using (frmOptions form = new frmOptions())
			{
				DialogResult result = ShowDialog(form, () =>
				{
					Find<ComboBox>(form, "cmbLineColor").Text = "Red";
					Find<ComboBox>(form, "cmbLineDashed").Text = "Dash";
					Find<ComboBox>(form, "cmbLineStyle").Text = "Up";
					Find<NumericUpDown>(form, "udLineWeight").Value = 3.25M;
					Find<ComboBox>(form, "cmbGridColor").Text = "Blue";
					Find<ComboBox>(form, "cmbGridDashed").Text = "DashDotDot";
					Find<ComboBox>(form, "cmbGridStyle").Text = "Triple";
					Find<NumericUpDown>(form, "udGridWeight").Value = 0.5M;
					Find<ComboBox>(form, "cmbGridPrecision").Text = "Every 4th unit";
					Find<CheckBox>(form, "chkShowCoordinates").Checked = true;
					Find<CheckBox>(form, "chkShowDistances").Checked = true;
					Find<CheckBox>(form, "chkShowNumbers").Checked = true;
					Find<CheckBox>(form, "chkShowAreas").Checked = true;
					Find<ComboBox>(form, "cmbPointTextColor").Text = "Green";
					Find<ComboBox>(form, "cmbLineTextColor").Text = "Navy";
					Find<ComboBox>(form, "cmbPolygonTextColor").Text = "Maroon";
					// Clicking OK is what writes the settings. None of the changes above them are
					// saved before it.
					Find<Button>(form, "btnOk").PerformClick();
				});
				Assert.Equal(DialogResult.OK, result);
			}

			// Reload reads the user's settings file again, as the next start does.
			Settings.Default.Reload();
			Assert.Equal("Red", Settings.Default.LineColor);
			Assert.Equal("Dash", Settings.Default.LineDashedStyle);
			Assert.Equal("Up", Settings.Default.LineStyle);
			// An exact float comparison holds because 3.25 and 0.5 are exact in binary.
			Assert.Equal(3.25F, Settings.Default.LineWeight);
			Assert.Equal("Blue", Settings.Default.GridColor);
			Assert.Equal("DashDotDot", Settings.Default.GridDashedStyle);
			Assert.Equal("Triple", Settings.Default.GridStyle);
			Assert.Equal(0.5F, Settings.Default.GridWeight);
			Assert.Equal("Every 4th unit", Settings.Default.GridPrecision);
			Assert.True(Settings.Default.ShowCoordinates);
			Assert.True(Settings.Default.ShowDistances);
			Assert.True(Settings.Default.ShowNumbers);
			Assert.True(Settings.Default.ShowAreas);
			Assert.Equal("Green", Settings.Default.PointTextColor);
			Assert.Equal("Navy", Settings.Default.LineTextColor);
			Assert.Equal("Maroon", Settings.Default.PolygonTextColor);
		}

		[Fact]
		public void EscCancelsWithoutSaving()
		{
			using (frmOptions form = new frmOptions())
			{
				DialogResult result = ShowDialog(form, () =>
				{
					Find<ComboBox>(form, "cmbLineColor").Text = "Red";
					Find<CheckBox>(form, "chkShowAreas").Checked = true;
					// Form.ProcessDialogKey handles Escape by clicking the form's CancelButton,
					// just as a real key press would.
					typeof(Form).GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { Keys.Escape });
				});
				Assert.Equal(DialogResult.Cancel, result);
			}

			Settings.Default.Reload();
			// Black is the default that the constructor saved, so finding it proves Cancel wrote
			// nothing.
			Assert.Equal("Black", Settings.Default.LineColor);
			Assert.False(Settings.Default.ShowAreas);
		}

		[Fact]
		public void SectionHeadersShowTheirLabelThenALine()
		{
			using (frmOptions form = new frmOptions())
			{
				Assert.Equal("Lines", Find<LineSeparator>(form, "sepLines").Label);
				Assert.Equal("Grid", Find<LineSeparator>(form, "sepGrid").Label);
				LineSeparator header = Find<LineSeparator>(form, "sepText");
				Assert.Equal("Text Colors", header.Label);

				// DrawToBitmap renders the header through its own OnPaint at its laid-out size.
				Bitmap bitmap = new Bitmap(header.Width, header.Height);
				header.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
				// The width is measured without a Graphics, whereas OnPaint measures with one. A
				// small difference is tolerated because the line is checked two pixels further
				// right.
				int textWidth = TextRenderer.MeasureText(header.Label, header.Font).Width;
				Assert.True(HasInk(bitmap, 0, textWidth), "the label is drawn at the left");
				Assert.True(HasInk(bitmap, textWidth + 2, textWidth + 3), "a line follows the label");
				// The line is drawn to the full width, so the last columns carry ink.
				Assert.True(HasInk(bitmap, header.Width - 2, header.Width - 1), "the line reaches the right edge");
			}
		}

		// Whether any pixel between two columns differs from the background in the top right corner.
		static bool HasInk(Bitmap bitmap, int from, int to)
		{
			// The top right pixel is taken as the background, since the text sits at the left and
			// the line at mid height.
			Color background = bitmap.GetPixel(bitmap.Width - 1, 0);
			for (int x = from; x < to; x++)
				for (int y = 0; y < bitmap.Height; y++)
					if (bitmap.GetPixel(x, y) != background)
						return true;
			return false;
		}
	}
}
