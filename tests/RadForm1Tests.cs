/*
 * Drives RadForm1 end to end. Start shows the form and pumps messages, and Drag and ShiftClick
 * send presses and releases at row centres that RowY computes. Xdotool waits for each command
 * while the form handles the input. Checks then reads the Selected flag of each item in
 * form.testData as a string of 0s and 1s, and Fills reads colours back from a fresh paint of the
 * grid. The expectations pin down the behaviour: a click toggles one row, a drag checks or
 * unchecks the rows from press to release, a shift-click toggles from the row clicked before it,
 * and a press off the rows clears every check.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Xunit;

namespace testGridview260203.Tests
{
    /// <summary>
    /// Opens RadForm1 as Program does and works it with real clicks on the Xvfb display (xdotool).
    /// </summary>
    public class RadForm1Tests
    {
        /// <summary>
        /// RowY(-1) is 24*0+12 = 12, the middle of the header line above row 0.
        /// </summary>
        private const int Header = -1;
        /// <summary>
        /// RowY(14) is 24*15+12 = 372, below the tenth row, which ends at y 264.
        /// </summary>
        private const int BelowTheRows = 14;
        /// <summary>
        /// Fills rebuilds each sampled pixel with Color.FromArgb, so it compares equal to these
        /// colours, which are built the same way; a named colour such as Color.White would not be
        /// equal.
        /// </summary>
        private static readonly Color White = Color.FromArgb(255, 255, 255);
        private static readonly Color Green = Color.FromArgb(41, 188, 41);
        private static readonly Color Amber = Color.FromArgb(249, 225, 182);

        [Fact]
        public void StartShowsTheTenItemsOfLoad()
        {
            using (RadForm1 form = Start())
            {
                RadGridView grid = Grid(form);
                Assert.Equal(10, grid.Rows.Count);
                for (int row = 0; row < 10; row++)
                {
                    Assert.Equal(row, grid.Rows[row].Cells["LayerIndex"].Value);
                    Assert.Equal("Item " + row, grid.Rows[row].Cells["Name"].Value);
                    Assert.Equal("Description " + row, grid.Rows[row].Cells["Description"].Value);
                    Assert.Equal(false, grid.Rows[row].Cells["Selected"].Value);
                }
            }
        }

        [Fact]
        public void RowFormattingPaintsAmberGreenAndTheResetColour()
        {
            using (RadForm1 form = Start())
            {
                RadGridView grid = Grid(form);
                // The cell writes through to the item and invalidates the grid, so the next Fills
                // paint sees the new flag.
                grid.Rows[2].Cells["Selected"].Value = true;
                grid.Rows[4].Cells["Selected"].Value = true;
                Assert.Equal(new[] { White, Green, Amber }, Fills(grid, 1, 2, 4));

                // Row 2 must turn white again, so the row element reused on this paint must lose
                // the colour it was given on the earlier one.
                grid.Rows[2].Cells["Selected"].Value = false;
                Assert.Equal(new[] { White, Amber }, Fills(grid, 2, 4));
            }
        }

        [Fact]
        public void ClickTogglesOneRow()
        {
            using (RadForm1 form = Start())
            {
                Drag(form, 2, 2);
                // Position n of the string is row n: one click on row 2 checks only that row.
                Assert.Equal("0010000000", Checks(form));
                Assert.Equal(new[] { Green }, Fills(Grid(form), 2));

                // A second click on row 2 unchecks it, and the click on row 4 checks row 4 alone.
                Drag(form, 2, 2);
                Drag(form, 4, 4);
                Assert.Equal("0000100000", Checks(form));
                Assert.Equal(new[] { White, Amber }, Fills(Grid(form), 2, 4));
            }
        }

        [Fact]
        public void DragTogglesFromThePressRowToTheReleaseRow()
        {
            using (RadForm1 form = Start())
            {
                Drag(form, 2, 6);
                // Rows 2 through 6 are both ends included; the same drag again unchecks all of
                // them.
                Assert.Equal("0011111000", Checks(form));
                Drag(form, 2, 6);
                Assert.Equal("0000000000", Checks(form));

                Drag(form, 6, 2);
                Drag(form, 4, 4);
                // After 6 to 2 and then 4 to 4, rows 2, 3, 5 and 6 are checked and row 4 is not; a
                // drag over this mixed range checks all five rows.
                Drag(form, 2, 6);
                Assert.Equal("0011111000", Checks(form));
            }
        }

        [Fact]
        public void ShiftClickTogglesFromTheAnchorForOneMoreClick()
        {
            using (RadForm1 form = Start())
            {
                Drag(form, 1, 1);
                ShiftClick(form, 4);
                // Row 1 was checked by the click; the shift-click adds rows 2 to 4.
                Assert.Equal("0111100000", Checks(form));

                ShiftClick(form, 7);
                // The anchor serves only one shift-click, so this one toggles row 7 alone.
                Assert.Equal("0111100100", Checks(form));
            }
        }

        [Fact]
        public void PressOutsideTheRowsClearsEveryCheckAndTheAnchor()
        {
            using (RadForm1 form = Start())
            {
                Drag(form, 1, 3);
                Drag(form, Header, Header);
                Assert.Equal("0000000000", Checks(form));

                Drag(form, 5, 5);
                // The press below the rows also drops the anchor set by the click on row 5, so the
                // shift-click that follows toggles only row 7.
                Drag(form, BelowTheRows, BelowTheRows);
                ShiftClick(form, 7);
                Assert.Equal("0000000100", Checks(form));
            }
        }

        [Fact]
        public void RangeRules()
        {
            using (RadForm1 form = Start())
            {
                RadGridView grid = Grid(form);
                foreach (int row in new[] { 2, 4, 5, 6 })
                {
                    grid.Rows[row].Cells["Selected"].Value = true;
                }
                // Row 3 is tagged, so its empty check does not count: every other row is checked.
                grid.Rows[3].Tag = "tagged";
                Drag(form, 2, 6);
                Assert.Equal("0000000000", Checks(form));

                // A release outside the cells toggles nothing.
                Drag(form, 2, Header);
                Drag(form, 5, BelowTheRows);
                Assert.Equal("0000000000", Checks(form));
            }
        }

        private static RadForm1 Start()
        {
            RadForm1 form = new RadForm1();
            // Showing the form and pumping gives it a handle, its layout and a first paint before
            // any screen click lands on it.
            form.Show();
            Pump();
            return form;
        }

        private static RadGridView Grid(RadForm1 form)
        {
            // This relies on the grid being the form's first control.
            return (RadGridView)form.Controls[0];
        }

        private static string Checks(RadForm1 form)
        {
            return string.Concat(form.testData.Select(item => item.Selected ? "1" : "0"));
        }

        /// <summary>The painted colour at the right end of each row.</summary>
        private static Color[] Fills(RadGridView grid, params int[] rows)
        {
            using (Bitmap bitmap = new Bitmap(grid.Width, grid.Height))
            {
                // DrawToBitmap makes the grid paint again, so RowFormatting runs for the current
                // state.
                grid.DrawToBitmap(bitmap, new Rectangle(Point.Empty, grid.Size));
                // x at Width - 5 samples the fill at the far right of each row, away from the text
                // drawn in the cells.
                return rows.Select(row => Color.FromArgb(bitmap.GetPixel(grid.Width - 5, RowY(row)).ToArgb())).ToArray();
            }
        }

        private static int RowY(int row)
        {
            // 24 is the grid's line height, and the header takes the first line. Row n is centred
            // at 24(n+1)+12, so row 0 is at 36.
            return 24 * (row + 1) + 12;
        }

        private static string MoveTo(RadForm1 form, int row)
        {
            // x 100 is inside the grid, and PointToScreen gives the screen coordinates that
            // xdotool moves to.
            Point point = Grid(form).PointToScreen(new Point(100, RowY(row)));
            return $"mousemove {point.X} {point.Y}";
        }

        private static void Drag(RadForm1 form, int pressRow, int releaseRow)
        {
            // Move, press, move and release go in one xdotool call, so press and release can fall
            // on different rows.
            Xdotool($"{MoveTo(form, pressRow)} mousedown 1 {MoveTo(form, releaseRow)} mouseup 1");
        }

        private static void ShiftClick(RadForm1 form, int row)
        {
            Xdotool("keydown shift");
            // Shift stays held across both the press and the release.
            Drag(form, row, row);
            Xdotool("keyup shift");
        }

        private static void Xdotool(string commands)
        {
            using (Process xdotool = Process.Start(new ProcessStartInfo("xdotool", commands) { UseShellExecute = false }))
            {
                // Messages are pumped while xdotool runs, so the form on this thread handles the
                // input as it arrives.
                while (!xdotool.HasExited)
                {
                    Application.DoEvents();
                }
            }
            Pump();
        }

        private static void Pump()
        {
            // Pending messages are processed for 200 ms of wall time, so clicks and repaints have
            // settled before any assertion.
            for (DateTime until = DateTime.Now.AddMilliseconds(200); DateTime.Now < until;)
            {
                Application.DoEvents();
            }
        }
    }
}
