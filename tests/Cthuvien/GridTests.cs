/*
 * Binds a three-row table to a GR_lke grid on a shown form through grid2, then reads the current
 * row, finds rows by value, writes a cell and copies the grid back to a table. The table stays
 * bound while the test runs, so rows added to it afterwards appear in the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using NUnit.Framework;
using Cthuvien;

namespace Tests
{
    // A table shown in the list grid (GR_lke) on a form, read and written through grid2.
    [TestFixture]
    public class GridTests
    {
        [Test]
        public void Table_shows_in_list_grid_and_cells_write_the_rows()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ma", typeof(string));
            dt.Columns.Add("ten", typeof(string));
            dt.Columns.Add("so_luong", typeof(int));
            dt.Rows.Add("A1", "Hop", 3);
            dt.Rows.Add("B2", "Tui", 5);
            dt.Rows.Add("C3", "Thung", 7);

            using (Form f = new Form())
            {
                GR_lke gr = new GR_lke { Name = "grLke", Dock = DockStyle.Fill };
                f.Controls.Add(gr);
                f.Show();
                // Besides binding, this renames the table "dt_" plus the control's name, as the
                // first assert checks.
                grid2.P_NHAN_BANG(dt, gr, 1);
                // Lets the form process pending messages so the inner DataGridView has built its
                // on-screen rows before they are counted.
                Application.DoEvents();

                Assert.AreEqual("dt_grLke", dt.TableName);
                Assert.AreEqual(3, gr.Rows.Count);
                Assert.AreEqual(3, ((DataGridView)gr.Controls[0]).Rows.Count, "rows shown on screen");
                Assert.AreEqual(1, grid2.Fi_TIM_ROW(gr));
                // The column is named "TEN" although the table's column is "ten", and the value
                // comes from the current row, index 1.
                Assert.AreEqual("Tui", grid2.Fobj_TIM_GTRI(gr, "TEN"));
                Assert.AreEqual(2, grid2.Fi_TIM_ROW(gr, "ma", "C3"));

                // Writes to the current row, so the bound table's second row changes from 5 to 9.
                grid2.P_GTRI_CELL(gr, "so_luong", 9);
                Assert.AreEqual(9, dt.Rows[1]["so_luong"]);

                dt.Rows.Add("D4", "Bao", 1);
                Assert.AreEqual(4, gr.Rows.Count);
                Assert.AreEqual("D4", gr.Rows[3].Cells["ma"].Text);

                DataTable back = grid2.Fdt_GRID_BANG(gr);
                Assert.AreEqual(4, back.Rows.Count);
                // Compared as text, so the check holds whatever type the copied column has.
                Assert.AreEqual("9", back.Rows[1]["SO_LUONG"].ToString());
            }
        }
    }
}
