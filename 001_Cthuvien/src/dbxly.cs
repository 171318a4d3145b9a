/*
 * Builds SQL text by string concatenation and runs it through DataHelper on the connection or
 * transaction held by a kenh.ckenh, for reads, counts, deletes, updates and inserts. Almost every
 * table operation first calls Fs_CTRUC, which reads the table's column names from an empty result
 * set. If that list contains ma_dvi, nsd or ngay_nh, the operation adds a filter or insert value
 * for them, taking the values from a new se.se_nsd and from DateTime.Now. Reads go through
 * Fobj_LKE, which takes the cell, row, table or set from the result according to b_loai. Writes go
 * through ExecuteNonQuery on b_kenh.tran. Two further helpers download a URL into memory and write
 * a stream to a file.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Velnevel.ApplicationBlocks.Data;
using Infragistics.Win.UltraWinGrid;
using System.Windows.Forms;
using System.Drawing;
using System.IO;  
using System.Net;  

using DevComponents.DotNetBar.Schedule;


using Newtonsoft.Json.Linq;

namespace Cthuvien
{
	/// <summary>
	/// Static helpers only; no state is held between calls, and each call re-reads the table
	/// structure through Fs_CTRUC.
	/// </summary>
	public class dbxly
	{
		#region LENH LKE - NHẬP
		/// <summary>
		/// Builds "select b_lke from dbo.b_bang", adds a ma_dvi filter when the table has that
		/// column, then appends b_xep as raw text. For example, with dbo "x" and b_xep "order by
		/// ma" the result is "select ... from x.b_bang where ma_dvi='…' order by ma".
		/// </summary>
		public static string Fs_LENH_LKE(kenh.ckenh b_kenh,string b_bang,string b_lke,string b_xep)
		{
			string cs=Fs_CTRUC(b_kenh, b_bang);
			string ls_lenh="select "+b_lke+" from "+b_kenh.dbo+"."+b_bang;
			// The ma_dvi value comes from a new se.se_nsd instance, so every matching statement is
			// scoped to that ma_dvi.
			if (kytu.Fb_MA_MA(cs, "ma_dvi")) ls_lenh+=" where ma_dvi='"+new se.se_nsd().ma_dvi+"'";
			ls_lenh+=" "+b_xep;
			return(ls_lenh);
		}

		/// <summary>
		/// Single-field variant: the ma_dvi condition, if any, is placed first, and dbtso.P_WH then
		/// extends ls_noi by reference with the b_truong/b_gtri condition.
		/// </summary>
		public static string Fs_LENH_LKE(kenh.ckenh b_kenh,string b_bang,string b_lke,string b_truong,Object b_gtri,string b_xep)
		{
			string cs=Fs_CTRUC(b_kenh, b_bang);
			string ls_noi="";
			if (kytu.Fb_MA_MA(cs, "ma_dvi")) ls_noi="ma_dvi='"+new se.se_nsd().ma_dvi+"'";
			dbtso.P_WH(ref ls_noi,b_truong,b_gtri);
			// " where " is written unconditionally here, so this text relies on ls_noi being
			// non-empty after P_WH.
			string ls_lenh="select "+b_lke+" from "+b_kenh.dbo+"."+b_bang+" where "+ls_noi+" "+b_xep;
			return(ls_lenh);
		}

		/// <summary>
		/// Same as the single-field variant, but P_WH receives parallel arrays of fields and
		/// values.
		/// </summary>
		public static string Fs_LENH_LKE(kenh.ckenh b_kenh,string b_bang,string b_lke,string[] a_truong,Object[] a_gtri,string b_xep)
		{
			string cs=Fs_CTRUC(b_kenh, b_bang);
			string ls_noi="";
			if (kytu.Fb_MA_MA(cs, "ma_dvi")) ls_noi="ma_dvi='"+new se.se_nsd().ma_dvi+"'";
			dbtso.P_WH(ref ls_noi,a_truong,a_gtri);
			string ls_lenh="select "+b_lke+" from "+b_kenh.dbo+"."+b_bang+" where "+ls_noi;
			ls_lenh+=" "+b_xep;
			return (ls_lenh);
		}

		/// <summary>
		/// Multi-table form. Each table in a_bang is listed in the FROM clause as "dbo.table
		/// alias", with the alias taken from khac.Fs_abc(li_i). The ma_dvi filter is added per
		/// table through the same alias, and b_noi carries the join conditions as raw text.
		/// </summary>
		public static string Fs_LENH_LKE(kenh.ckenh b_kenh,string[] a_bang,string b_lke,string b_noi,string b_xep)
		{
			string ls_tbang="";
			string ls_and="";
			for (int li_i=0;li_i<a_bang.Length;li_i++)
			{
				ls_tbang+=ls_and+b_kenh.dbo+"."+a_bang[li_i]+" "+khac.Fs_abc(li_i);
				ls_and=",";
			}
			string ls_sql = "select "+b_lke+" from "+ls_tbang;
			// ls_tbang and ls_and are reused. ls_tbang was the FROM list; from here on it
			// accumulates WHERE conditions joined by " and ".
			ls_tbang="";ls_and="";
			string cs;
			// The ma_dvi value is read once and shared by all tables, so every aliased table gets
			// the same value.
			string lu_dvi=new se.se_nsd().ma_dvi;
			for (int li_i=0;li_i<a_bang.Length;li_i++)
			{
				cs = Fs_CTRUC(b_kenh, a_bang[li_i]);
				if (kytu.Fb_MA_MA(cs, "ma_dvi"))
				{
					ls_tbang+=ls_and+khac.Fs_abc(li_i)+".ma_dvi='"+lu_dvi+"'";
					ls_and=" and ";
				}
			}
			// b_noi is added after the ma_dvi conditions. The " and " joiner is only inserted when
			// something precedes it.
			if (b_noi!="")
			{
				if (ls_tbang!="") ls_tbang+=" and ";
				ls_tbang+=b_noi;
			}
			// Unlike the single-table forms, " where " is only added when at least one condition
			// exists, so with no ma_dvi tables and an empty b_noi the statement has no WHERE.
			if (ls_tbang!="") ls_sql+=" where "+ls_tbang;
			ls_sql+=" "+b_xep;
			return(ls_sql);
		}

		/// <summary>
		/// Same as the previous multi-table form, plus one b_truong/b_gtri condition that P_WH
		/// appends after b_noi.
		/// </summary>
		public static string Fs_LENH_LKE(kenh.ckenh b_kenh,string[] a_bang,string b_lke,string b_noi,string b_truong,Object b_gtri,string b_xep)
		{
			string ls_tbang="";
			string ls_and="";
			for (int li_i=0;li_i<a_bang.Length;li_i++)
			{
				ls_tbang+=ls_and+b_kenh.dbo+"."+a_bang[li_i]+" "+khac.Fs_abc(li_i);
				ls_and=",";
			}
			string ls_sql = "select "+b_lke+" from "+ls_tbang;
			ls_tbang="";ls_and="";
			string cs;
			string lu_dvi=new se.se_nsd().ma_dvi;
			for (int li_i=0;li_i<a_bang.Length;li_i++)
			{
				cs = Fs_CTRUC(b_kenh, a_bang[li_i]);
				if (kytu.Fb_MA_MA(cs, "ma_dvi"))
				{
					ls_tbang+=ls_and+khac.Fs_abc(li_i)+".ma_dvi='"+lu_dvi+"'";
					ls_and=" and ";
				}
			}
			if (b_noi!="")
			{
				if (ls_tbang!="") ls_tbang+=" and ";
				ls_tbang+=b_noi;
			}
			dbtso.P_WH(ref ls_tbang, b_truong,b_gtri);
			if (ls_tbang!="") ls_sql+=" where "+ls_tbang;
			ls_sql+=" "+b_xep;
			return(ls_sql);
		}

		/// <summary>
		/// Same as the previous multi-table form, but P_WH appends conditions from the parallel
		/// a_truong/a_gtri arrays.
		/// </summary>
		public static string Fs_LENH_LKE(kenh.ckenh b_kenh,string[] a_bang,string b_lke,string b_noi,string[] a_truong,Object[] a_gtri,string b_xep)
		{
			string ls_tbang="";
			string ls_and="";
			for (int li_i=0;li_i<a_bang.Length;li_i++)
			{
				ls_tbang+=ls_and+b_kenh.dbo+"."+a_bang[li_i]+" "+khac.Fs_abc(li_i);
				ls_and=",";
			}
			string ls_sql = "select "+b_lke+" from "+ls_tbang;
			ls_tbang="";ls_and="";
			string cs;
			string lu_dvi=new se.se_nsd().ma_dvi;
			for (int li_i=0;li_i<a_bang.Length;li_i++)
			{
				cs = Fs_CTRUC(b_kenh, a_bang[li_i]);
				if (kytu.Fb_MA_MA(cs, "ma_dvi"))
				{
					ls_tbang+=ls_and+khac.Fs_abc(li_i)+".ma_dvi='"+lu_dvi+"'";
					ls_and=" and ";
				}
			}
			if (b_noi!="")
			{
				if (ls_tbang!="") ls_tbang+=" and ";
				ls_tbang+=b_noi;
			}
			dbtso.P_WH(ref ls_tbang, a_truong,a_gtri);
			if (ls_tbang!="") ls_sql+=" where "+ls_tbang;
			ls_sql+=" "+b_xep;
			return(ls_sql);
		}


        /// <summary>
        /// Returns the table's column names as one comma-joined string, e.g. columns ma, ten,
        /// ma_dvi give "ma,ten,ma_dvi". The other methods test this string for ma_dvi, nsd and
        /// ngay_nh.
        /// </summary>
        public static string Fs_CTRUC(kenh.ckenh b_kenh, string b_bang)
		{
			// "where 1=0" returns no rows but still yields the column schema, so only the
			// structure is fetched.
			string t_loi="select * from "+b_kenh.dbo+"."+b_bang+" where 1=0";
			string ls_and="";string ls_lenh="";
			// Type 3 asks Fobj_LKE for the first DataTable of the result.
			DataTable dt = (DataTable)Fobj_LKE(b_kenh, 3, t_loi);
			for(int li_i=0; li_i<dt.Columns.Count; li_i++)
			{
				ls_lenh+=ls_and+dt.Columns[li_i].ColumnName;
				ls_and=",";
			}
			return(ls_lenh);
		}

        /// <summary>
        /// Same as the previous Fs_CTRUC, but a column is left out when kytu.Fb_MA_MA matches its
        /// name against b_bo.
        /// </summary>
        public static string Fs_CTRUC(kenh.ckenh b_kenh, string b_bang, string b_bo)
		{
			string t_loi="select * from "+b_kenh.dbo+"."+b_bang+" where 1=0";
			string ls_and="";string ls_lenh="";
			DataTable dt = (DataTable)Fobj_LKE(b_kenh, 3, t_loi);
			for(int li_i=0; li_i<dt.Columns.Count; li_i++)
			{
				string t_ten=dt.Columns[li_i].ColumnName;
				if (kytu.Fb_MA_MA(b_bo, t_ten)==false)
				{
					ls_lenh+=ls_and+t_ten;
					ls_and=",";
				}
			}
			return(ls_lenh);
		}
		#endregion
		#region LKE - LẤY
		/// <summary>
		/// Runs b_lenh and picks part of the result by b_loai: 1 the first cell, 2 the first row, 3
		/// the first table, 4 the whole DataSet. Any other value returns null.
		/// </summary>
		public static Object Fobj_LKE(kenh.ckenh b_kenh, int b_loai, string b_lenh) 
		{
			Object t_obj=null;
			DataSet ds;
			// Uses the open transaction when one is set, otherwise the plain connection, so reads
			// work outside a transaction too.
			if (b_kenh.tran==null)
				ds = DataHelper.ExecuteDataset(b_kenh.cnn,CommandType.Text,b_lenh); 
			else
				ds = DataHelper.ExecuteDataset(b_kenh.tran,CommandType.Text,b_lenh);
			
			// Only the picking is guarded. An empty result, such as no rows for type 1 or 2, makes
			// the indexer throw and is returned as null, while errors from executing the query
			// itself still propagate.
			try
			{
				if (b_loai==1) t_obj=ds.Tables[0].Rows[0][0];
				else if (b_loai==2) t_obj=ds.Tables[0].Rows[0];
				else if (b_loai==3) t_obj=ds.Tables[0];
				else if (b_loai==4) t_obj=ds;
			}
			catch{t_obj=null;}
			return(t_obj);
		}

		/// <summary>
		/// Builds the text with the matching Fs_LENH_LKE overload and runs it through the b_loai
		/// selector above. The overloads below follow the same pattern.
		/// </summary>
		public static Object Fobj_LKE(kenh.ckenh b_kenh,string b_bang,int b_loai,string b_lke,string b_xep)
		{
			string ls_lenh=dbxly.Fs_LENH_LKE(b_kenh, b_bang, b_lke, b_xep);
			return(Fobj_LKE(b_kenh,b_loai,ls_lenh));
		}

		public static Object Fobj_LKE(kenh.ckenh b_kenh, string b_bang, int b_loai, string b_lke, string b_truong, Object b_gtri, string b_xep)
		{
			string ls_lenh=dbxly.Fs_LENH_LKE(b_kenh, b_bang, b_lke, b_truong, b_gtri, b_xep);
			return(Fobj_LKE(b_kenh,b_loai, ls_lenh));
		}

		public static Object Fobj_LKE(kenh.ckenh b_kenh, string b_bang, int b_loai, string b_lke, string[] a_truong, Object[] a_gtri, string b_xep)
		{
			string ls_lenh=dbxly.Fs_LENH_LKE(b_kenh, b_bang, b_lke, a_truong, a_gtri, b_xep);
			return(Fobj_LKE(b_kenh,b_loai,ls_lenh));
		}

		public static Object Fobj_LKE(kenh.ckenh b_kenh, string[] a_bang, int b_loai, string b_lke, string b_noi, string b_xep)
		{
			string ls_lenh=dbxly.Fs_LENH_LKE(b_kenh, a_bang, b_lke, b_noi, b_xep);
			return(Fobj_LKE(b_kenh,b_loai, ls_lenh));
		}

		public static Object Fobj_LKE(kenh.ckenh b_kenh, string[] a_bang, int b_loai, string b_lke, string b_noi, string b_truong, Object b_gtri, string b_xep)
		{
			string ls_lenh=dbxly.Fs_LENH_LKE(b_kenh, a_bang, b_lke, b_noi, b_truong, b_gtri, b_xep);
			return(Fobj_LKE(b_kenh,b_loai, ls_lenh));
		}

		public static Object Fobj_LKE(kenh.ckenh b_kenh, string[] a_bang, int b_loai, string b_lke, string b_noi, string[] a_truong, Object[] a_gtri, string b_xep)
		{
			string ls_lenh=dbxly.Fs_LENH_LKE(b_kenh, a_bang, b_lke, b_noi, a_truong, a_gtri, b_xep);
			return(Fobj_LKE(b_kenh,b_loai,ls_lenh));
		}
		#endregion
		#region LENH - SỬA
		/// <summary>
		/// Runs arbitrary statement text on b_kenh.tran. Like all the write methods below, it has
		/// no fallback to cnn, so a transaction must be set before calling.
		/// </summary>
		public static void P_LENH(kenh.ckenh b_kenh, string b_lenh)
		{
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,b_lenh);
		}
		#endregion
		#region SỬA - SỬA
		/// <summary>
		/// Deletes every row of the table, or only the rows with the current ma_dvi when the table
		/// has that column.
		/// </summary>
		public static void P_XOA(kenh.ckenh b_kenh, string b_bang)
		{
			string cs=Fs_CTRUC(b_kenh, b_bang);
			string ls_lenh="";
			if (kytu.Fb_MA_MA(cs, "ma_dvi")) ls_lenh=" where ma_dvi='"+new se.se_nsd().ma_dvi+"'";
			ls_lenh="delete "+b_kenh.dbo+"."+b_bang+ls_lenh;
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_lenh); 
		}

		/// <summary>
		/// Deletes the rows that match one field/value condition, ANDed by P_WH with the ma_dvi
		/// filter when that filter applies.
		/// </summary>
		public static void P_XOA(kenh.ckenh b_kenh, string b_bang, string b_truong, Object b_ma)
		{
			string cs=Fs_CTRUC(b_kenh, b_bang);
			string ls_noi="";
			if (kytu.Fb_MA_MA(cs, "ma_dvi")) ls_noi="ma_dvi='"+new se.se_nsd().ma_dvi+"'";
			dbtso.P_WH(ref ls_noi,b_truong,b_ma);
			string ls_lenh="delete "+b_kenh.dbo+"."+b_bang+" where "+ls_noi;
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_lenh); 
		}

		/// <summary>
		/// Deletes the rows that match all of the field/value pairs in the parallel arrays, plus
		/// the ma_dvi filter when the table has that column.
		/// </summary>
		public static void P_XOA(kenh.ckenh b_kenh, string b_bang, string[] a_truong, Object[] a_ma)
		{
			string cs=Fs_CTRUC(b_kenh, b_bang);
			string ls_noi="";
			if (kytu.Fb_MA_MA(cs, "ma_dvi")) ls_noi="ma_dvi='"+new se.se_nsd().ma_dvi+"'";
			dbtso.P_WH(ref ls_noi,a_truong,a_ma);
			string ls_lenh="delete "+b_kenh.dbo+"."+b_bang+" where "+ls_noi;
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_lenh); 
		}

		/// <summary>
		/// b_up is the raw SET clause text, e.g. "ten='A',so=1". Without a ma_dvi column, the
		/// update applies to every row.
		/// </summary>
		public static void P_SUA(kenh.ckenh b_kenh, string b_bang, string b_up)
		{
			string ls_loi;
			string ls_noi="";
			string cs=Fs_CTRUC(b_kenh, b_bang);
			if (kytu.Fb_MA_MA(cs, "ma_dvi")) ls_noi=" where ma_dvi='"+new se.se_nsd().ma_dvi+"'";
			ls_loi="update "+b_kenh.dbo+"."+b_bang+" set "+b_up+ls_noi; 
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_loi); 
		}

		/// <summary>
		/// Raw SET text with one WHERE field/value pair.
		/// </summary>
		public static void P_SUA(kenh.ckenh b_kenh, string b_bang, string b_up, string b_tr_wh, Object b_ma_wh)
		{
			string ls_loi;
			string ls_noi="";
			string cs=Fs_CTRUC(b_kenh, b_bang);
			if (kytu.Fb_MA_MA(cs, "ma_dvi")) ls_noi="ma_dvi='"+new se.se_nsd().ma_dvi+"'";
			dbtso.P_WH(ref ls_noi,b_tr_wh,b_ma_wh);
			ls_loi="update "+b_kenh.dbo+"."+b_bang+" set "+b_up+" where "+ls_noi;
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_loi); 
		}
		/// <summary>
		/// Raw SET text with WHERE conditions from the parallel arrays.
		/// </summary>
		public static void P_SUA(kenh.ckenh b_kenh, string b_bang, string b_up, string[] a_tr_wh, Object[] a_ma_wh)
		{
			string ls_loi;
			string ls_noi="";
			string cs=Fs_CTRUC(b_kenh, b_bang);
			if (kytu.Fb_MA_MA(cs, "ma_dvi")) ls_noi="ma_dvi='"+new se.se_nsd().ma_dvi+"'";
			dbtso.P_WH(ref ls_noi,a_tr_wh,a_ma_wh);
			ls_loi="update "+b_kenh.dbo+"."+b_bang+" set "+b_up+" where "+ls_noi;
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_loi); 
		}

		/// <summary>
		/// Builds both clauses through dbtso: P_WH for the WHERE part, seeded with ma_dvi, and P_UP
		/// for the SET part, which starts empty.
		/// </summary>
		public static void P_SUA(kenh.ckenh b_kenh, string b_bang, string b_tr_up, Object b_ma_up, 
			string b_tr_wh, Object b_ma_wh)
		{
			string ls_loi;string ls_up="";string ls_wh="";
			string cs=Fs_CTRUC(b_kenh, b_bang);
			if (kytu.Fb_MA_MA(cs, "ma_dvi")) ls_wh="ma_dvi='"+new se.se_nsd().ma_dvi+"'";
			dbtso.P_WH(ref ls_wh,b_tr_wh,b_ma_wh);
			dbtso.P_UP(ref ls_up,b_tr_up,b_ma_up);
			ls_loi="update "+b_kenh.dbo+"."+b_bang+" set "+ls_up+" where "+ls_wh;
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_loi);
		}

		/// <summary>
		/// One SET field/value pair, with WHERE conditions from arrays.
		/// </summary>
		public static void P_SUA(kenh.ckenh b_kenh, string b_bang, string b_tr_up, Object b_ma_up, 
			string[] a_tr_wh, Object[] a_ma_wh)
		{
			string ls_loi;string ls_up="";string ls_wh="";
			string cs=Fs_CTRUC(b_kenh, b_bang);
			if (kytu.Fb_MA_MA(cs, "ma_dvi")) ls_wh="ma_dvi='"+new se.se_nsd().ma_dvi+"'";
			dbtso.P_WH(ref ls_wh,a_tr_wh,a_ma_wh);
			dbtso.P_UP(ref ls_up,b_tr_up,b_ma_up);
			ls_loi="update "+b_kenh.dbo+"."+b_bang+" set "+ls_up+" where "+ls_wh;
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_loi);
		}
	
		/// <summary>
		/// SET conditions from arrays, with one WHERE field/value pair.
		/// </summary>
		public static void P_SUA(kenh.ckenh b_kenh, string b_bang, string[] a_tr_up, Object[] a_ma_up, 
			string b_tr_wh, Object b_ma_wh)
		{
			string ls_loi;string ls_up="";string ls_wh="";
			string cs=Fs_CTRUC(b_kenh, b_bang);
			if (kytu.Fb_MA_MA(cs, "ma_dvi")) ls_wh="ma_dvi='"+new se.se_nsd().ma_dvi+"'";
			dbtso.P_WH(ref ls_wh,b_tr_wh,b_ma_wh);
			dbtso.P_UP(ref ls_up,a_tr_up,a_ma_up);
			ls_loi="update "+b_kenh.dbo+"."+b_bang+" set "+ls_up+" where "+ls_wh;
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_loi);
		}

		/// <summary>
		/// Both the SET and WHERE parts come from parallel arrays.
		/// </summary>
		public static void P_SUA(kenh.ckenh b_kenh, string b_bang, string[] a_tr_up, Object[] a_ma_up, 
			string[] a_tr_wh, Object[] a_ma_wh)
		{
			string ls_loi;string ls_up="";string ls_wh="";
			string cs=Fs_CTRUC(b_kenh, b_bang);
			if (kytu.Fb_MA_MA(cs, "ma_dvi")) ls_wh="ma_dvi='"+new se.se_nsd().ma_dvi+"'";
			dbtso.P_WH(ref ls_wh,a_tr_wh,a_ma_wh);
			dbtso.P_UP(ref ls_up,a_tr_up,a_ma_up);
			ls_loi="update "+b_kenh.dbo+"."+b_bang+" set "+ls_up+" where "+ls_wh;
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_loi);
		}
		#endregion
		#region NHAP - SỬA
		/// <summary>
		/// Inserts every row of b_dt, one INSERT statement per row; an empty DataTable produces no
		/// statements. Missing ma_dvi, nsd and ngay_nh columns are first added to b_dt when the
		/// target table has them.
		/// </summary>
		public static void P_NH(kenh.ckenh b_kenh, string b_bang, DataTable b_dt)
		{
			se.se_nsd l_ses=new se.se_nsd();
			string cs=Fs_CTRUC(b_kenh, b_bang);
			if (kytu.Fb_MA_MA(cs, "ma_dvi"))
			{
				// Fi_TIM_COL below 0 means the column is absent, so a value the caller already
				// supplied is never overwritten.
				if (bang.Fi_TIM_COL(b_dt,"ma_dvi")<0) bang.P_THEM_COL(ref b_dt, "ma_dvi", l_ses.ma_dvi);
			}
			if (kytu.Fb_MA_MA(cs, "nsd"))
			{
				if (bang.Fi_TIM_COL(b_dt,"nsd")<0) bang.P_THEM_COL(ref b_dt, "nsd", l_ses.nsd);
			}
			if (kytu.Fb_MA_MA(cs, "ngay_nh"))
			{
				if (bang.Fi_TIM_COL(b_dt,"ngay_nh")<0) bang.P_THEM_COL(ref b_dt, "ngay_nh",DateTime.Now);
			}

			string ls_tbang="";
			string ls_and="";
			string t_ten;
			// Only DataTable columns that also exist in the table are listed, in DataTable order.
			// Extra columns in b_dt are skipped.
			for(int li_i=0; li_i<b_dt.Columns.Count; li_i++)
			{
				t_ten=b_dt.Columns[li_i].ColumnName;
				if (kytu.Fb_MA_MA(cs, t_ten))
				{
					ls_tbang+=ls_and+t_ten;
					ls_and=",";
				}
			}
			ls_tbang="insert into "+b_kenh.dbo+"."+b_bang+"("+ls_tbang+") values(";
			string ls_tu;
			for (int li_i=0; li_i<b_dt.Rows.Count; li_i++)
			{
				ls_tu="";
				// The same name filter and the same column order are applied to each row's values,
				// which keeps the VALUES list aligned with the column list built above.
				for(int li_j=0; li_j<b_dt.Columns.Count; li_j++)
				{
					t_ten=b_dt.Columns[li_j].ColumnName;
					if (kytu.Fb_MA_MA(cs, t_ten)) dbtso.P_IN(ref ls_tu,b_dt.Rows[li_i][li_j]);
				}
				DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_tbang+ls_tu+")");
			}
		}

		/// <summary>
		/// Inserts one row from a column list and a value array, both in the same order. ma_dvi,
		/// nsd and ngay_nh are added when the table has them and b_lke does not name them.
		/// </summary>
		public static void P_NH(kenh.ckenh b_kenh, string b_bang, string b_lke, Object[] a_gtri)
		{
			se.se_nsd l_ses=new se.se_nsd();
			string cs=Fs_CTRUC(b_kenh, b_bang);
			if (kytu.Fb_MA_MA(cs, "ma_dvi"))
				if (kytu.Fb_MA_MA(b_lke, "ma_dvi")==false)
				{
					// The column name goes at the end of b_lke, and its value is passed to
					// mang.P_MO on a_gtri. The two lists must stay in the same order for the
					// insert to line up.
					b_lke+=",ma_dvi";
					mang.P_MO(ref a_gtri, 1, (Object)l_ses.ma_dvi);
				}
			if (kytu.Fb_MA_MA(cs, "nsd"))
				if (kytu.Fb_MA_MA(b_lke, "nsd")==false)
				{
					b_lke+=",nsd";
					mang.P_MO(ref a_gtri, 1, (Object)l_ses.nsd);
				}
			if (kytu.Fb_MA_MA(cs, "ngay_nh"))
				if (kytu.Fb_MA_MA(b_lke, "ngay_nh")==false)
				{
					b_lke+=",ngay_nh";
					mang.P_MO(ref a_gtri, 1, (Object)DateTime.Now);
				}

			string ls_sql="";
			// P_IN turns the whole value array into the VALUES text.
			dbtso.P_IN(ref ls_sql, a_gtri);
			ls_sql="insert into "+b_kenh.dbo+"."+b_bang+"("+b_lke+") values("+ls_sql+")";
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_sql);
		}

		/// <summary>
		/// b_lenh is raw text that follows the column list, for example a select or a values(...)
		/// clause.
		/// </summary>
		public static void P_NH(kenh.ckenh b_kenh, string b_bang, string b_truong, string b_lenh)
		{
			string ls_lenh="insert into "+b_kenh.dbo+"."+b_bang+"("+b_truong+") "+b_lenh;
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_lenh);
		}

        /// <summary>
        /// Copies rows with INSERT … SELECT. The ma_dvi/nsd check is made against the destination
        /// table b_bang_nhan, while the source filter is left to Fs_LENH_LKE on b_bang. ngay_nh is
        /// not filled here.
        /// </summary>
        public static void P_NH(kenh.ckenh b_kenh, string b_bang_nhan, string b_truong_nhan, string b_bang, string b_lke, string b_xep)
        {
            se.se_nsd l_ses = new se.se_nsd();
            string cs = Fs_CTRUC(b_kenh, b_bang_nhan);
            if (kytu.Fb_MA_MA(cs, "ma_dvi"))
                if (kytu.Fb_MA_MA(b_truong_nhan, "ma_dvi") == false)
                {
                    // ma_dvi is put first in both lists, as a quoted literal on the select side.
                    // E.g. "ma,ten" and "ma,ten" with ma_dvi X become "ma_dvi,ma,ten" and
                    // "'X',ma,ten".
                    b_truong_nhan = "ma_dvi," + b_truong_nhan;
                    b_lke = "'" + l_ses.ma_dvi + "'," + b_lke;
                }
            if (kytu.Fb_MA_MA(cs, "nsd"))
                if (kytu.Fb_MA_MA(b_truong_nhan, "nsd") == false)
                {
                    // nsd is appended at the end of both lists, so the column positions still
                    // match.
                    b_truong_nhan += ",nsd";
                    b_lke += ",'" + l_ses.nsd + "'";
                }
            string ls_lenh = Fs_LENH_LKE(b_kenh, b_bang, b_lke, b_xep);
            ls_lenh = "insert into " + b_kenh.dbo + "." + b_bang_nhan + "(" + b_truong_nhan + ") " + ls_lenh;
            DataHelper.ExecuteNonQuery(b_kenh.tran, CommandType.Text, ls_lenh);
        }

		/// <summary>
		/// Insert-select with one source filter pair; the ma_dvi and nsd handling is as in the
		/// previous overload.
		/// </summary>
		public static void P_NH(kenh.ckenh b_kenh, string b_bang_nhan, string b_truong_nhan, string b_bang, string b_lke, string b_truong, Object b_gtri, string b_xep)
		{
			se.se_nsd l_ses=new se.se_nsd();
			string cs=Fs_CTRUC(b_kenh, b_bang_nhan);
			if (kytu.Fb_MA_MA(cs, "ma_dvi"))
				if (kytu.Fb_MA_MA(b_truong_nhan, "ma_dvi")==false)
				{
					b_truong_nhan="ma_dvi,"+b_truong_nhan;
					b_lke="'"+l_ses.ma_dvi+"',"+b_lke;
				}
			if (kytu.Fb_MA_MA(cs, "nsd"))
				if (kytu.Fb_MA_MA(b_truong_nhan, "nsd")==false)
				{
					b_truong_nhan+=",nsd";
					b_lke+=",'"+l_ses.nsd+"'";
				}
			string ls_lenh=Fs_LENH_LKE(b_kenh, b_bang, b_lke, b_truong, b_gtri, b_xep);
			ls_lenh="insert into "+b_kenh.dbo+"."+b_bang_nhan+"("+b_truong_nhan+") "+ls_lenh;
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_lenh);
		}
	
		/// <summary>
		/// Insert-select with source filters from parallel arrays.
		/// </summary>
		public static void P_NH(kenh.ckenh b_kenh, string b_bang_nhan, string b_truong_nhan, string b_bang, string b_lke, string[] a_truong, Object[] a_gtri, string b_xep)
		{
			se.se_nsd l_ses=new se.se_nsd();
			string cs=Fs_CTRUC(b_kenh, b_bang_nhan);
			if (kytu.Fb_MA_MA(cs, "ma_dvi"))
				if (kytu.Fb_MA_MA(b_truong_nhan, "ma_dvi")==false)
				{
					b_truong_nhan="ma_dvi,"+b_truong_nhan;
					b_lke="'"+l_ses.ma_dvi+"',"+b_lke;
				}
			if (kytu.Fb_MA_MA(cs, "nsd"))
				if (kytu.Fb_MA_MA(b_truong_nhan, "nsd")==false)
				{
					b_truong_nhan+=",nsd";
					b_lke+=",'"+l_ses.nsd+"'";
				}
			string ls_lenh=Fs_LENH_LKE(b_kenh, b_bang, b_lke, a_truong, a_gtri, b_xep);
			ls_lenh="insert into "+b_kenh.dbo+"."+b_bang_nhan+"("+b_truong_nhan+") "+ls_lenh;
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_lenh);
		}
	
		/// <summary>
		/// Insert-select from a multi-table join, with b_noi holding the join conditions.
		/// </summary>
		public static void P_NH(kenh.ckenh b_kenh, string b_bang_nhan, string b_truong_nhan, string[] a_bang, string b_lke, string b_noi, string b_xep)
		{
			se.se_nsd l_ses=new se.se_nsd();
			string cs=Fs_CTRUC(b_kenh, b_bang_nhan);
			if (kytu.Fb_MA_MA(cs, "ma_dvi"))
				if (kytu.Fb_MA_MA(b_truong_nhan, "ma_dvi")==false)
				{
					b_truong_nhan="ma_dvi,"+b_truong_nhan;
					b_lke="'"+l_ses.ma_dvi+"',"+b_lke;
				}
			if (kytu.Fb_MA_MA(cs, "nsd"))
				if (kytu.Fb_MA_MA(b_truong_nhan, "nsd")==false)
				{
					b_truong_nhan+=",nsd";
					b_lke+=",'"+l_ses.nsd+"'";
				}
			string ls_lenh=Fs_LENH_LKE(b_kenh, a_bang, b_lke, b_noi, b_xep);
			ls_lenh="insert into "+b_kenh.dbo+"."+b_bang_nhan+"("+b_truong_nhan+") "+ls_lenh;
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_lenh);
		}
	
		/// <summary>
		/// Multi-table insert-select with one extra field/value filter.
		/// </summary>
		public static void P_NH(kenh.ckenh b_kenh, string b_bang_nhan, string b_truong_nhan, string[] a_bang, string b_lke, string b_noi, string b_truong, Object b_gtri, string b_xep)
		{
			se.se_nsd l_ses=new se.se_nsd();
			string cs=Fs_CTRUC(b_kenh, b_bang_nhan);
			if (kytu.Fb_MA_MA(cs, "ma_dvi"))
				if (kytu.Fb_MA_MA(b_truong_nhan, "ma_dvi")==false)
				{
					b_truong_nhan="ma_dvi,"+b_truong_nhan;
					b_lke="'"+l_ses.ma_dvi+"',"+b_lke;
				}
			if (kytu.Fb_MA_MA(cs, "nsd"))
				if (kytu.Fb_MA_MA(b_truong_nhan, "nsd")==false)
				{
					b_truong_nhan+=",nsd";
					b_lke+=",'"+l_ses.nsd+"'";
				}
			string ls_lenh=Fs_LENH_LKE(b_kenh, a_bang, b_lke, b_noi, b_truong, b_gtri, b_xep);
			ls_lenh="insert into "+b_kenh.dbo+"."+b_bang_nhan+"("+b_truong_nhan+") "+ls_lenh;
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_lenh);
		}
	
		/// <summary>
		/// Multi-table insert-select with filter arrays.
		/// </summary>
		public static void P_NH(kenh.ckenh b_kenh, string b_bang_nhan, string b_truong_nhan, string[] a_bang, string b_lke, string b_noi, string[] a_truong, Object[] a_gtri, string b_xep)
		{
			se.se_nsd l_ses=new se.se_nsd();
			string cs=Fs_CTRUC(b_kenh, b_bang_nhan);
			if (kytu.Fb_MA_MA(cs, "ma_dvi"))
				if (kytu.Fb_MA_MA(b_truong_nhan, "ma_dvi")==false)
				{
					b_truong_nhan="ma_dvi,"+b_truong_nhan;
					b_lke="'"+l_ses.ma_dvi+"',"+b_lke;
				}
			if (kytu.Fb_MA_MA(cs, "nsd"))
				if (kytu.Fb_MA_MA(b_truong_nhan, "nsd")==false)
				{
					b_truong_nhan+=",nsd";
					b_lke+=",'"+l_ses.nsd+"'";
				}
			string ls_lenh=Fs_LENH_LKE(b_kenh, a_bang, b_lke, b_noi, a_truong, a_gtri, b_xep);
			ls_lenh="insert into "+b_kenh.dbo+"."+b_bang_nhan+"("+b_truong_nhan+") "+ls_lenh;
			DataHelper.ExecuteNonQuery(b_kenh.tran,CommandType.Text,ls_lenh);
		}
		#endregion
		#region KTRA
		/// <summary>
		/// Counts rows through count(*) with type 1, so a single cell is always read. chuyen.OBJ_I
		/// converts it to int.
		/// </summary>
		public static int Fi_KTRA(kenh.ckenh b_kenh, string b_bang)
		{
			return(chuyen.OBJ_I(Fobj_LKE(b_kenh, b_bang, 1, "count(*)", "")));
		}
		public static int Fi_KTRA(kenh.ckenh b_kenh, string b_bang, string b_truong, Object b_gtri)
		{
			return(chuyen.OBJ_I(Fobj_LKE(b_kenh, b_bang, 1, "count(*)", b_truong, b_gtri, "")));
		}
        public static int Fi_KTRA(kenh.ckenh b_kenh, string b_bang, string[] a_truong, Object[] a_gtri)
		{
			return(chuyen.OBJ_I(Fobj_LKE(b_kenh, b_bang, 1, "count(*)", a_truong, a_gtri, "")));
		}
		/// <summary>
		/// Returns true as soon as any non-empty comma-separated entry of b_ktra gives a non-zero
		/// count. Empty entries are skipped, and a null b_ktra passes through kytu.C_NVL first.
		/// </summary>
		public static bool Fb_KTRA(kenh.ckenh b_kenh, string b_bang, string b_truong, string b_ktra)
		{
			int li_dem;
			string[] ls_ktra=kytu.C_NVL(b_ktra).Split(',');
			for (int li_i=0; li_i<ls_ktra.Length; li_i++)
			{
				if (ls_ktra[li_i]!="")
				{
					// The field is given a trailing " like " and the value a trailing "%", so each
					// entry is tested as a prefix, e.g. "01" counts rows where the field starts
					// with "01".
					li_dem=chuyen.OBJ_I(Fobj_LKE(b_kenh, b_bang, 1, "count(*)", b_truong+" like ", (Object)(ls_ktra[li_i]+"%"), ""));
					if (li_dem>0) return(true);
				}
			}
			return(false);
		}
		#endregion
		#region TÊN
		/// <summary>
		/// Returns the first cell of b_kq for the matching row. No match gives null, through the
		/// caught indexer in Fobj_LKE.
		/// </summary>
		public static Object Fobj_TEN(kenh.ckenh b_kenh,string b_bang,string b_kq,string b_truong,Object b_ma)
		{
			return(Fobj_LKE(b_kenh,b_bang,1,b_kq,b_truong,b_ma,""));
		}

		public static Object Fobj_TEN(kenh.ckenh b_kenh,string b_bang,string b_kq,string[] a_truong,Object[] a_ma)
		{
			return(Fobj_LKE(b_kenh,b_bang,1,b_kq,a_truong,a_ma,""));
		}
		#endregion

        #region DOWNLOAD
        /// <summary>
        /// Downloads the whole URL body into memory. Any failure is swallowed and returns null, so
        /// callers must test for null.
        /// </summary>
        public static MemoryStream GetStreamFromUrl(string url)
        {
            byte[] imageData = null;
            MemoryStream ms = null;
            try
            {
                using (var wc = new WebClient())
                    imageData = wc.DownloadData(url);
                ms = new MemoryStream(imageData);
            }
            catch (Exception)
            {
            }
            return ms;
        }

        /// <summary>
        /// A zero-length stream returns before File.Create, so no file is created or overwritten in
        /// that case.
        /// </summary>
        public static void SaveStreamToFile(string fileFullPath, Stream stream)
        {
            if (stream.Length == 0) return;

            using (FileStream fs = File.Create(fileFullPath, (int)stream.Length))
            {
                // Size of the buffer
                byte[] bytesInStream = new byte[stream.Length];
                // Reads from the stream's current position, so a stream that has already been read
                // should be rewound first.
                stream.Read(bytesInStream, 0, bytesInStream.Length);

                // Write the buffer directly to a file
                fs.Write(bytesInStream, 0, bytesInStream.Length);
            }
        }
        #endregion
    }
}
