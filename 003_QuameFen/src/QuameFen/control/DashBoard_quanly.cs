// Written from its callers (fMain) because no file of the program held this class.
using System;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.control
{
    /// <summary>
    /// Manager dashboard fMain shows behind its child forms: the rows of cpn_dashboard for the
    /// user's unit, one grid per returned table.
    /// </summary>
    public class DashBoard_quanly : UserControl
    {
        public DashBoard_quanly()
        {
            Load += (s, e) => P_LKE();
        }

        private void P_LKE()
        {
            try
            {
                System.Data.DataSet ds = dbsql.Fds_LKE(se.Fse_KTRA().ma_dvi, "cpn_dashboard");
                for (int i = ds.Tables.Count - 1; i >= 0; i--)
                {
                    DataGridView gr = new DataGridView { Dock = ds.Tables.Count == 1 ? DockStyle.Fill : DockStyle.Top, Height = 220, ReadOnly = true, AllowUserToAddRows = false, AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
                    gr.DataSource = ds.Tables[i];
                    Controls.Add(gr);
                }
            }
            catch (Exception ex) { Controls.Add(new Label { Dock = DockStyle.Top, Text = ex.Message }); }
        }
    }
}
