/*
 * Fills a grid with ten bound rows and turns mouse presses and releases into toggles of each row's
 * Selected check box, colouring rows by that flag. MouseDown records the pressed row in
 * previouseIndex and keeps an anchor pair of row and armed flag. MouseUp reads both to decide
 * between toggling one row, toggling a range, or unchecking every row when the press missed the
 * data cells. Both handlers clear the grid's selection and current row, because RowFormatting
 * drops its custom fill on selected rows. The handlers expect MouseDown to run before MouseUp for
 * the same click.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace testGridview260203
{
    public partial class RadForm1 : RadForm
    {
        /// <summary>
        /// Becomes the grid's DataSource in RadForm1_Load; the designer's columns read the
        /// LayerIndex, Name, Description and Selected fields of its items.
        /// </summary>
        public BindingList<TestClass> testData = new BindingList<TestClass>();
        /// <summary>
        /// Row index under the last press, or -1 after a press outside any data cell; MouseUp
        /// treats -1 as a click on empty space.
        /// </summary>
        private int previouseIndex = -1;
        /// <summary>
        /// Shift-range anchor: Key is the anchor row (-1 for none) and Value says whether it is
        /// armed. A press with no anchor sets it unarmed, the next press arms it, and a release
        /// resets an armed anchor. Example: click row 2, then Shift+click row 6, and rows 2 to 6
        /// are toggled together.
        /// </summary>
        private KeyValuePair<int, bool> previousePair = new KeyValuePair<int, bool>();
        public RadForm1()
        {
            InitializeComponent();
        }

        private void RadForm1_Load(object sender, EventArgs e)
        {
            for (int cnt = 0; cnt < 10; cnt++)
            {
                // Rows get LayerIndex 0 to 9 in order, so row n holds LayerIndex n, which the
                // single-row toggle in MouseUp relies on.
                testData.Add(new TestClass(cnt, "Item " + cnt.ToString(), "Description " + cnt.ToString(), false));
            }
            radGridViewMain.DataSource = testData;

            // Starts with no anchor so the first press can set one.
            previousePair = new KeyValuePair<int, bool>(-1, false);
        }

        /// <summary>
        /// Row elements are reused as the grid scrolls and repaints, so every branch either sets or
        /// locally resets all three of fill, gradient style and back colour; leaving one set would
        /// carry it to another row.
        /// </summary>
        private void radGridViewMain_RowFormatting(object sender, RowFormattingEventArgs e)
        {
            if (e != null && e.RowElement != null)
            {
                // Selected rows show the theme's own look, which is why the mouse handlers clear
                // the selection to reveal the check colour.
                if (e.RowElement.IsSelected)
                {
                    e.RowElement.ResetValue(VisualElement.BackColorProperty,
                        Telerik.WinControls.ValueResetFlags.Local);
                    e.RowElement.ResetValue(LightVisualElement.DrawFillProperty,
                        Telerik.WinControls.ValueResetFlags.Local);
                    e.RowElement.ResetValue(LightVisualElement.GradientStyleProperty,
                        Telerik.WinControls.ValueResetFlags.Local);
                }
                else
                {
                    // A null LayerIndex becomes -1 and falls through to the reset branch below.
                    int layerIndex = e.RowElement.RowInfo.Cells["LayerIndex"].Value != null ?
                        Convert.ToInt32(e.RowElement.RowInfo.Cells["LayerIndex"].Value) : -1;
                    bool selected = e.RowElement.RowInfo.Cells["Selected"].Value != null ?
                        Convert.ToBoolean(e.RowElement.RowInfo.Cells["Selected"].Value) : false;

                    if (0 <= layerIndex)
                    {
                        // LayerIndex 4 takes precedence over the Selected flag: that row keeps a
                        // partly transparent solid fill (alpha 100) whether checked or not.
                        if (4 == layerIndex)
                        {
                            e.RowElement.DrawFill = true;
                            e.RowElement.GradientStyle = GradientStyles.Solid;
                            e.RowElement.BackColor = Color.FromArgb(100, 242, 179, 69);
                        }
                        else if (selected)
                        {
                            e.RowElement.DrawFill = true;
                            e.RowElement.GradientStyle = GradientStyles.Solid;
                            e.RowElement.BackColor = Color.FromArgb(41, 188, 41);
                        }
                        else
                        {
                            e.RowElement.ResetValue(LightVisualElement.GradientStyleProperty,
                            Telerik.WinControls.ValueResetFlags.Local);
                            e.RowElement.ResetValue(VisualElement.BackColorProperty,
                                Telerik.WinControls.ValueResetFlags.Local);
                            e.RowElement.ResetValue(LightVisualElement.DrawFillProperty,
                                Telerik.WinControls.ValueResetFlags.Local);
                        }
                    }
                    else
                    {
                        e.RowElement.ResetValue(LightVisualElement.GradientStyleProperty,
                        Telerik.WinControls.ValueResetFlags.Local);
                        e.RowElement.ResetValue(VisualElement.BackColorProperty,
                            Telerik.WinControls.ValueResetFlags.Local);
                        e.RowElement.ResetValue(LightVisualElement.DrawFillProperty,
                            Telerik.WinControls.ValueResetFlags.Local);
                    }
                }
            }
        }

        private void radGridViewMain_MouseDown(object sender, MouseEventArgs e)
        {
            // Arming happens before the hit test, so a second press arms the anchor even if it
            // misses the data cells.
            if (previousePair.Key != -1 && !previousePair.Value)
            {
                previousePair = new KeyValuePair<int, bool>(previousePair.Key, true);
            }

            // Turned off at every press so a drag from one row to another is read by MouseUp as a
            // range toggle rather than a row move.
            radGridViewMain.AllowRowReorder = false;
            GridDataCellElement currentMouseDownCell =
            radGridViewMain.ElementTree.GetElementAtPoint(e.Location) as GridDataCellElement;

            if (currentMouseDownCell != null && currentMouseDownCell.RowInfo != null)
            {
                if (0 <= currentMouseDownCell.RowIndex)
                {
                    previouseIndex = currentMouseDownCell.RowIndex;
                    if (previousePair.Key == -1 && !previousePair.Value)
                    {
                        previousePair = new KeyValuePair<int, bool>(currentMouseDownCell.RowIndex, false);
                    }

                    // Clearing selection and current row keeps the pressed row from taking the
                    // selected look during the click.
                    radGridViewMain.ClearSelection();
                    if (radGridViewMain.CurrentRow != null)
                    {
                        radGridViewMain.CurrentRow = null;
                    }
                }
            }
            else
            {
                previouseIndex = -1;
            }
        }

        private void radGridViewMain_MouseUp(object sender, MouseEventArgs e)
        {
            bool isShiftKeyPressed =
                    (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
            bool checkAllFromLastCheked = false;

            // Stays -1 unless the release lands on a data cell.
            int rangeEndRowIndex = -1;
            if (0 <= previouseIndex)
            {
                GridDataCellElement movedTo = radGridViewMain.ElementTree.GetElementAtPoint(e.Location) as GridDataCellElement;
                if (movedTo != null && movedTo.RowInfo != null)
                {
                    rangeEndRowIndex = movedTo.RowIndex;
                    // A range is toggled when Shift is held with an armed anchor, from the anchor
                    // to the press row, or when the release lands on a different row than the
                    // press, from the press row to the release row. A release outside any data
                    // cell toggles nothing.
                    if (isShiftKeyPressed && previousePair.Key != -1 && previousePair.Value)
                    {
                        checkAllFromLastCheked = true;
                        rangeEndRowIndex = previousePair.Key;
                    }
                    else
                    {
                        if (0 <= movedTo.RowIndex)
                        {
                            // Press and release on the same row make a plain click, which is
                            // toggled singly below.
                            checkAllFromLastCheked = (movedTo.RowIndex == previouseIndex) ? false : true;
                        }
                    }
                }
            }
            else
            {
                // A press outside the data cells unchecks every row and drops an armed anchor; an
                // unarmed anchor is kept.
                foreach (GridViewRowInfo currentRow in radGridViewMain.Rows)
                {
                    currentRow.Cells["Selected"].Value = false;
                }

                if (previousePair.Key != -1 && previousePair.Value)
                {
                    previousePair = new KeyValuePair<int, bool>(-1, false);
                }

                radGridViewMain.ClearSelection();
                if (radGridViewMain.CurrentRow != null)
                {
                    radGridViewMain.CurrentRow = null;
                }

                return;
            }

            if (checkAllFromLastCheked)
            {
                // Ends true only if every untagged row in the range is checked; rows with a
                // non-null Tag are skipped in this test but are still set by the next loop.
                // Example: range 2 to 5 with row 3 unchecked stops at row 3 with false, so all
                // four rows become checked; had all four been checked, all would become unchecked.
                bool checkCur = true;
                for (int cntR = Math.Min(previouseIndex, rangeEndRowIndex); 
                     cntR <= Math.Max(previouseIndex, rangeEndRowIndex); cntR++)
                {
                    GridViewRowInfo curRow = radGridViewMain.Rows[cntR];

                    if (curRow.Tag != null)
                    {
                    }
                    else
                    {
                        // A null value yields a null string, which Convert.ToBoolean reads as
                        // false.
                        bool selected = Convert.ToBoolean(curRow.Cells["Selected"].Value?.ToString());

                        if (!selected)
                        {
                            checkCur = false;
                            break;
                        }
                    }

                }
                for (int cntR = Math.Min(previouseIndex, rangeEndRowIndex); 
                     cntR <= Math.Max(previouseIndex, rangeEndRowIndex); cntR++)
                {
                    GridViewRowInfo curRow = radGridViewMain.Rows[cntR];
                    curRow.Cells["Selected"].Value = !checkCur;
                }
            }
            else
            {
                GridDataCellElement currentMouseDownCell =
                radGridViewMain.ElementTree.GetElementAtPoint(e.Location) as GridDataCellElement;

                // A row with a non-null Tag is never toggled by a single click.
                if (currentMouseDownCell != null &&
                    currentMouseDownCell.RowInfo.Tag == null)
                    {
                        // LayerIndex is used as the position in Rows, which matches the load order
                        // where row n holds LayerIndex n.
                        int layerIndex = Convert.ToInt32(currentMouseDownCell.RowInfo.Cells["LayerIndex"].Value);
                        bool isSelected = Convert.ToBoolean(radGridViewMain.Rows[layerIndex].Cells["Selected"].Value?.ToString());

                        radGridViewMain.Rows[layerIndex].Cells["Selected"].Value = !isSelected;
                    }
            }

            // An armed anchor has been used or passed over by this click, so it is dropped and the
            // next press sets a fresh one.
            if (previousePair.Key != -1 && previousePair.Value)
            {
                previousePair = new KeyValuePair<int, bool>(-1, false);
            }

            // Without this the toggled rows would stay selected, and RowFormatting would show the
            // theme look instead of the check colour.
            radGridViewMain.ClearSelection();
            if (radGridViewMain.CurrentRow != null)
            {
                radGridViewMain.CurrentRow = null;
            }
        }
    }
}
