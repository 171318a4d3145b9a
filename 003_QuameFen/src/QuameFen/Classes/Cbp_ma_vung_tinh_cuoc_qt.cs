/*
 * Sends a table of rows for a pair of codes, b_ma_pt and b_ma_vung, to PBP_MA_VUNG_TINH_CUOC_QT_NH
 * as XML. It also reads the related rows for the same pair from BP_MA_VUNG_TCQT_NUOC_XEM.
 */
using System.Data;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;
using System.IO;
using Cthuvien;

namespace QuameFen.Classes
{
    public class Cbp_ma_vung_tinh_cuoc_qt
    {
        public static void P_NHAP(string b_ma_pt, string b_ma_vung, DataTable b_dt)
        {
            // dbsql.Fxml_XML turns the whole table into one SqlXml value, which travels as a
            // single argument.
            System.Data.SqlTypes.SqlXml b_xml = dbsql.Fxml_XML(b_dt);
            dbsql.P_GOIHAM(new object[] {"N",b_ma_pt,b_ma_vung, b_xml}, "PBP_MA_VUNG_TINH_CUOC_QT_NH");
        }

        public static void P_XOA(string b_ma_pt, string b_ma_vung, DataTable b_dt)
        {
            StringWriter sw = new StringWriter();
            // Delete serialises the table itself with DataTable.WriteXml, without a schema, and
            // sends the resulting text as a plain string.
            b_dt.WriteXml(sw, XmlWriteMode.IgnoreSchema);
            dbsql.P_GOIHAM(new object[] { "X", b_ma_pt, b_ma_vung,sw.ToString()}, "PBP_MA_VUNG_TINH_CUOC_QT_NH");
        }

        public static DataTable P_LKE_PH(string b_ma_pt, string b_ma_vung)
        {
            return dbsql.Fdt_LKE(new object[]{ b_ma_pt, b_ma_vung }, "BP_MA_VUNG_TCQT_NUOC_XEM");
        }   
    }
}
