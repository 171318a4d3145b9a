/*
 * Reads one worksheet of an Excel workbook into a DataTable that the caller supplies, through the
 * Jet OLE DB provider obtained from DbProviderFactories. HDR=YES treats the first sheet row as
 * column names, and IMEX=1 reads columns that mix types as text.
 */
using Cthuvien;
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace QuameFen.Classes
{
    public class Excel
    {
        public static void P_DOC_EXCEL(string b_file_temp, ref DataTable b_dt, string b_ten_sheet)
        {
            string connectionString = string.Format(
                "Provider=Microsoft.Jet.OLEDB.4.0;" +
                "Data Source={0};Extended Properties=\"Excel 8.0;" +
                "HDR=YES;IMEX=1\"", b_file_temp);
            DbProviderFactory factory =
                DbProviderFactories.GetFactory("System.Data.OleDb");
            using (DbConnection connection = factory.CreateConnection())
            {
                connection.ConnectionString = connectionString;
                using (DbCommand command = connection.CreateCommand())
                {
                    try
                    {
                        connection.Open();
                        // The sheet name is trimmed and any "]" is doubled so the name cannot end
                        // the bracketed identifier early; the "$" suffix selects the whole
                        // worksheet.
                        command.CommandText = string.Format("SELECT * FROM [{0}$]", b_ten_sheet.Trim().Replace("]", "]]"));
                        DbDataReader dr = command.ExecuteReader();

                        // Load merges the reader's columns and rows into the caller's existing
                        // table instead of replacing it.
                        b_dt.Load(dr);
                    }
                    catch
                    {
                        throw;
                    }
                    finally
                    {
                        // Runs whether opening or reading succeeds or throws, and exceptions pass
                        // to the caller unchanged.
                        connection.Close();
                    }
                }
            }
        }
    }
}
