using System;
using System.Data;

namespace Cthuvien
{
    public class dulieu
    {
        //
        // <summary>
        // kiểm tra có bảng table đó không
        // </summary>
        // <param tên ="b_ds"></param>
        // <param tên ="b_ten"></param>
        //
        public static Boolean Fb_TIM(DataSet b_ds, String b_ten)
        {
            // Table names are compared case-insensitively. "Data" matches "DATA".
            b_ten = b_ten.ToUpper();
            for (Int32 i = 0; i < b_ds.Tables.Count; i++)
                if (b_ds.Tables[i].TableName.ToUpper() == b_ten) return true;

            return false;
        }

        //
        // <summary>
        // tìm vị trí bảng table, -1 nếu không có
        // </summary>
        // <param tên ="b_ds"></param>
        // <param tên ="b_ten"></param>
        //
        public static Int32 Fi_TIM(DataSet b_ds, String b_ten)
        {
            // This returns the first index whose name matches case-insensitively.
            b_ten = b_ten.ToUpper();
            for (Int32 i = 0; i < b_ds.Tables.Count; i++)
                if (b_ds.Tables[i].TableName.ToUpper() == b_ten) return i;

            return -1;
        }

        //
        // <summary>
        // trả về 1 bảng tạm
        // </summary>
        // <param tên ="b_ds"></param>
        // <param tên ="b_ten"></param>
        //
        public static DataTable Fdt_TRA(DataSet b_ds, String b_ten)
        {
            Int32 i = Fi_TIM(b_ds, b_ten);
            // The caller gets a copy, so changes to it never reach the dataset. The result is null
            // if the table is not found.
            if (i < 0) return null; else return b_ds.Tables[i].Copy();
        }

        //
        // <summary>
        // Xóa DataTable
        // </summary>
        // <param tên ="b_ds"></param>
        // <param tên ="b_ten"></param>
        //
        public static void P_XOA(ref DataSet b_ds, String b_ten)
        {
            //Xóa bảng Table
            Int32 i = Fi_TIM(b_ds, b_ten);
            if (i >= 0)
            {
                b_ds.Tables.RemoveAt(i);
                // AcceptChanges commits pending row edits in every remaining table, not just the
                // removed one.
                b_ds.AcceptChanges();
            }
        }

        //
        // <summary>
        // Xóa các DataTable có tên bắt đầu bằng khóa
        // </summary>
        // <param tên ="b_ds"></param>
        // <param tên ="b_ten"></param>
        //
        public static void P_XOA_GD(ref DataSet b_ds, String b_ten)
        {
            b_ten = b_ten.ToUpper();
            //Xóa bảng Table
            int b_i = b_ds.Tables.Count - 1;
            // The loop runs backwards, so RemoveAt does not shift tables that have not been
            // checked yet.
            for (Int32 i = b_i; i > -1; i--)
                if (b_ds.Tables[i].TableName.ToUpper().IndexOf(b_ten) == 0)
                    b_ds.Tables.RemoveAt(i);
            // This is a prefix match. An empty b_ten matches every table, so every table is
            // removed.
            b_ds.AcceptChanges();
        }

        //
        // <summary>
        // lưu DataTable vào dataset
        // </summary>
        // <param tên ="b_ds"></param>
        // <param tên ="b_dt"></param>
        //
        public static void P_LUU(ref DataSet b_ds, DataTable b_dt)
        {
            // Any table with the same name is removed first, so the dataset never holds two tables
            // with that name.
            P_XOA(ref b_ds, b_dt.TableName);
            // The table is copied because a DataTable can belong to only one DataSet. The original
            // stays where it was.
            DataTable dt1 = b_dt.Copy();
            dt1.TableName = b_dt.TableName;
            b_ds.Tables.Add(dt1);
            b_ds.AcceptChanges();

        }
    }
}
