using System;
using System.Data;
using Cthuvien;

namespace transporter.Classes
{
    /// <summary>
    /// Lookups the report forms share. No file of the program held this class; it is written from its
    /// callers (xem_bao_cao*, which also do the same lookup inline in xem_bao_cao_grid.9.cs).
    /// </summary>
    public class TRAN_KT
    {
        /// <summary>A province code mapped to its main post office code; an empty code passes through as empty.
        /// An undeclared province stops the caller with the message.</summary>
        public static string ma_tinh_bchinh(string ma_tinh)
        {
            if (ma_tinh == "") return "";
            DataTable dt = dbsql.Fdt_LKE((string)ma_tinh, "CPN_MA_TINH_MA_BCHINH");
            if (dt.Rows.Count == 0) throw new Exception("loi:tinh chua khai bao:loi");
            return dt.Rows[0][0].ToString();
        }
    }
}
