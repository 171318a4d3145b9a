// Stand-in for Infragistics (Infragistics.Win.UltraWinGrid.ExcelExport.UltraGridExcelExporter), written from the callers in this repo.
// Writes the grid's visible columns and rows, as shown, to an .xlsx file through ClosedXML.
using System.Collections.Generic;
using System.ComponentModel;
using ClosedXML.Excel;

namespace Infragistics.Win.UltraWinGrid.ExcelExport
{
    public class UltraGridExcelExporter : Component
    {
        public UltraGridExcelExporter() { }
        public UltraGridExcelExporter(IContainer container) { if (container != null) container.Add(this); }

        public void Export(UltraGrid grid, string fileName)
        {
            List<UltraGridColumn> cols = new List<UltraGridColumn>();
            foreach (UltraGridColumn c in grid.DisplayLayout.Bands[0].Columns) if (!c.Hidden) cols.Add(c);
            using (XLWorkbook wb = new XLWorkbook())
            {
                IXLWorksheet ws = wb.Worksheets.Add("Sheet1");
                for (int j = 0; j < cols.Count; j++) ws.Cell(1, j + 1).Value = cols[j].Header.Caption;
                for (int i = 0; i < grid.Rows.Count; i++)
                    for (int j = 0; j < cols.Count; j++) ws.Cell(i + 2, j + 1).Value = grid.Rows[i].Cells[cols[j]].Text;
                wb.SaveAs(fileName);
            }
        }
    }
}
