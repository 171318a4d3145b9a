// Stand-in for Crystal Reports' CrystalDecisions.Windows.Forms.CrystalReportViewer, written from the callers in this
// repo (the BC_KT* report forms): a real control that shows the report's parameters and the rows of its first table.
using System.Drawing;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
    public class CrystalReportViewer : UserControl
    {
        private readonly DataGridView _grid = new DataGridView();
        private readonly Label _head = new Label();
        private object _source;

        public CrystalReportViewer()
        {
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.DisplayedCells;
            _head.Dock = DockStyle.Top;
            _head.AutoSize = true;
            _head.Padding = new Padding(4);
            Controls.Add(_grid);
            Controls.Add(_head);
        }

        public int ActiveViewIndex { get; set; } = -1;
        public bool ShowGroupTreeButton { get; set; } = true;
        public string SelectionFormula { get; set; } = "";
        public string ViewTimeSelectionFormula { get; set; } = "";

        /// <summary>A ReportDocument, or the path of a report file.</summary>
        public object ReportSource
        {
            get { return _source; }
            set
            {
                if (value is string)
                {
                    ReportDocument doc = new ReportDocument();
                    doc.Load((string)value);
                    value = doc;
                }
                _source = value;
                RefreshReport();
            }
        }

        public void RefreshReport()
        {
            ReportDocument doc = _source as ReportDocument;
            // Shows the first table's rows in a plain grid, with the file name and parameter
            // values above it, instead of the formatted pages Crystal Reports renders.
            // SelectionFormula and ShowGroupTreeButton are only stored.
            _grid.DataSource = doc == null ? null : doc.FirstTable;
            if (doc == null) { _head.Text = ""; return; }
            System.Collections.Generic.List<string> head = new System.Collections.Generic.List<string>();
            if (doc.FileName != "") head.Add(System.IO.Path.GetFileNameWithoutExtension(doc.FileName));
            foreach (CrystalDecisions.Shared.ParameterField p in doc.ParameterFields)
                head.Add(p.Name + ": " + CrystalDecisions.Shared.PlainReport.Text(p.CurrentValue));
            _head.Text = string.Join("\n", head);
        }
    }
}
