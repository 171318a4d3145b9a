/*
 * Stores database connection entries in an htdns.xml file in the application's startup folder,
 * using the lxml helpers. P_NHAP writes one entry with ten named fields, P_XOA removes the entry
 * whose "dns" field matches, Fdt_LKE reads every entry into a DataTable, and P_TIM looks up one
 * row by its "dns" value.
 */
using Cthuvien;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace QuameFen.Classes
{
    class Chtdns
    {
        public static void P_NHAP(string b_dns, string b_ten, string b_ma_dvi, string b_IP, string b_port, string b_db, string b_loai, string b_dbo, string b_nsd, string b_pas)
        {
            lxml.P_MA_NH_DNS(Application.StartupPath + @"\htdns.xml"
            , new string[] { "dns", "ten", "ma_dvi", "ip", "port", "db", "loai", "dbo", "nsd", "pas" }
            , new string[] { b_dns, b_ten, b_ma_dvi, b_IP, b_port, b_db, b_loai, b_dbo, b_nsd, b_pas });
        }
        public static void P_XOA(string b_ma)
        {
            lxml.P_MA_XOA(Application.StartupPath + @"\htdns.xml", "dns", b_ma);
        }
        public static DataTable Fdt_LKE(string b_ma)
        {
            return lxml.P_XmlLKe(Application.StartupPath + @"\htdns.xml");
        }
        public static System.Data.DataRow P_TIM(string b_ma)
        {
            System.Data.DataTable b_dt = Fdt_LKE(b_ma);
            int b_row = bang.Fi_TIM_ROW(b_dt, "dns", b_ma);
            // Returns null when bang.Fi_TIM_ROW gives an index outside the table's rows, for
            // example when no entry has that name.
            if (b_row >= 0 && b_row < b_dt.Rows.Count) return b_dt.Rows[b_row]; else return null;
        }
    }
}
