/*
 * Static helpers for ADO.NET DataTable: they find columns and rows by name and value, filter and
 * copy rows between tables, add, drop, rename and reorder columns and rows, replace values in
 * bulk, and export to an Infragistics UltraDataSource, to Excel through COM interop and to XML
 * text. Cell values are compared through their chuyen.OBJ_S or ToString text, so matching is
 * textual and ordering uses string CompareTo. Most methods that change a table take it by ref and
 * end with AcceptChanges, so they leave no pending row states behind. Several methods build on
 * others, for example P_XEP on Fi_TIM_COL, P_THEM_COL and its own overloads, and P_DOI_VTRI on
 * P_CH_GTRI and P_DOI_TENCOL.
 */
using System;
using System.Data;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win;
using System.IO;

namespace Cthuvien
{
	/// <summary>
	/// Every member is static and the class keeps no fields, so calls share state only through the
	/// tables passed to them.
	/// </summary>
	public class bang
	{
		/// <summary>
		/// Compares upper-cased names and returns the ordinal of the first match, or -1; the rest
		/// of this class treats -1 as "column absent". Example: with columns "Ma" and "TEN", a
		/// search for "ten" returns 1.
		/// </summary>
		public static int Fi_TIM_COL(DataTable b_dt, string b_ten)
		//==============================================
		{
			b_ten=b_ten.ToUpper();
			for (int i=0; i<b_dt.Columns.Count;i++)
			{
				if (b_dt.Columns[i].ColumnName.ToUpper()==b_ten) return i;
			}
			return -1;
		}

		/// <summary>
		/// Scans rows in order and returns the index of the first row whose b_ten cell has the same
		/// OBJ_S text as b_gtri, or -1 when no row matches or the table has no rows.
		/// </summary>
		public static int Fi_TIM_ROW(DataTable b_dt, string b_ten, object b_gtri)
		//======================================================
		{
		string i_gtri;
			i_gtri=chuyen.OBJ_S(b_gtri);
			for (int i=0; i<b_dt.Rows.Count;i++)
			{
				// DBNull cells are skipped before conversion, so they never count as a match.
				if (!(b_dt.Rows[i][b_ten] is DBNull))
					if (chuyen.OBJ_S(b_dt.Rows[i][b_ten])==i_gtri) return i;
			}
			return -1;
		}

		/// <summary>
		/// A row matches only when every column in a_ten is non-null and its text equals the value
		/// at the same index of a_gtri. The values are converted to text once, before the scan.
		/// With an empty a_ten the first row matches, so the result is 0 whenever the table has
		/// rows.
		/// </summary>
		public static int Fi_TIM_ROW(DataTable b_dt, string[] a_ten, object[] a_gtri)
		//===================================================================
		{
			bool thay;
			string[] a_gtri_s=new string[a_gtri.Length];
			for (int i=0; i<a_gtri.Length;i++) a_gtri_s[i]=chuyen.OBJ_S(a_gtri[i]);
			for (int i=0; i<b_dt.Rows.Count;i++)
			{
				thay=true;
				for (int k=0; k<a_ten.Length;k++) 
					if (b_dt.Rows[i][a_ten[k]] is DBNull || chuyen.OBJ_S(b_dt.Rows[i][a_ten[k]])!=a_gtri_s[k]) 
					{
						thay=false;
						break;
					}
				if (thay) return i;
			}
			return -1;
		}

		/// <summary>
		/// b_dk is a set of operator characters. A row matches when the outcome of comparing its
		/// text with b_gtri's text appears in that set. Example: cell "B", value "C": CompareTo is
		/// negative, the outcome is "&lt;", and b_dk "&lt;=" contains it, so the row matches; b_dk
		/// "&gt;" would not. DBNull cells are compared here, not skipped.
		/// </summary>
		public static int Fi_TIM_ROW(DataTable b_dt, string b_ten, object b_gtri, string b_dk)
		//==================================================================
		{
		int ss;
		string i_gtri,dk_ss;
			i_gtri=chuyen.OBJ_S(b_gtri);
			for (int i=0; i<b_dt.Rows.Count;i++)
			{
				// The outcome starts as "=" and becomes "<" or ">" according to the sign of
				// CompareTo.
				dk_ss="=";
				ss=chuyen.OBJ_S(b_dt.Rows[i][b_ten]).CompareTo(i_gtri);
				if (ss<0) dk_ss="<";
				else if (ss>0) dk_ss=">";
				if (b_dk.IndexOf(dk_ss)>-1) return i;
			}
			return -1;
		}

		/// <summary>
		/// This is the comparison match over several columns. Column k uses a_gtri[k] and a_dk[k],
		/// and the row is returned only if every column's outcome appears in its own operator
		/// string.
		/// </summary>
		public static int Fi_TIM_ROW(DataTable b_dt, string[] a_ten, object[] a_gtri, string[] a_dk)
		//========================================================================
		{
			bool thay;
			string dk_ss;
			int ss;
			string[] a_gtri_s=new string[a_ten.Length];
			for (int i=0; i<a_gtri.Length;i++) a_gtri_s[i]=chuyen.OBJ_S(a_gtri[i]);
			for (int i=0; i<b_dt.Rows.Count;i++)
			{
				thay=true;
				for (int k=0; k<a_ten.Length;k++) 
				{
					dk_ss="=";
					ss=chuyen.OBJ_S(b_dt.Rows[i][a_ten[k]]).CompareTo(a_gtri_s[k]);
					if (ss<0) dk_ss="<";
					else if (ss>0) dk_ss=">";
					if (a_dk[k].IndexOf(dk_ss)<0) 
					{
						thay=false;
						break;
					}
				}
				if (thay) return i;
			}
			return -1;
		}

		/// <summary>
		/// Returns the index of the row with the greatest text in b_ten. Only a strictly greater
		/// value replaces the current best, so ties keep the earliest row. Returns -1 for a null or
		/// empty table. Example: values "10", "9", "10" give index 1, because "9" sorts above "10"
		/// as text.
		/// </summary>
		public static int Fi_TIM_ROW(DataTable b_dt, string b_ten)
		//===========================================
		{
		int i_tim;
		string i_gtri;
			if (b_dt==null || b_dt.Rows.Count==0) return -1;
			i_tim=0;
			i_gtri=chuyen.OBJ_S(b_dt.Rows[0][b_ten]);
			for (int i=1; i<b_dt.Rows.Count;i++)
				if (chuyen.OBJ_S(b_dt.Rows[i][b_ten]).CompareTo(i_gtri)>0)
				{
					i_tim=i;
					i_gtri=chuyen.OBJ_S(b_dt.Rows[i][b_ten]);
				}
			return i_tim;
		}

		/// <summary>
		/// Starts from 1, keeps the largest numeric cell value below 20000000, then adds one. A
		/// null or empty table gives 1 and any other table gives at least 2. Example: if the
		/// scanned values are 5, 7 and 25000000, the last is ignored and 8 is returned.
		/// </summary>
		public static double Fi_TIM_SO_TT(DataTable b_dt, string b_ten)
		//==============================================
		{
		double i_tim,i_gtri;
			if (b_dt==null || b_dt.Rows.Count==0) return 1;
			i_tim=1;
			for (int i=1; i<b_dt.Rows.Count;i++)
			{
				i_gtri=chuyen.OBJ_N(b_dt.Rows[i][b_ten]);
				if (i_gtri>i_tim && i_gtri<20000000) i_tim=i_gtri;
			}
			i_tim++;
			return i_tim;

		}

		/// <summary>
		/// Adds the numeric form of the column over all rows; a null or empty table gives 0.
		/// </summary>
		public static double Fn_TIM_TONG(DataTable b_dt, string b_ten)
		//============================================
		{
		double i_tim;
			if (b_dt==null || b_dt.Rows.Count==0) return 0;
			i_tim=0;
			for (int i=0; i<b_dt.Rows.Count;i++) i_tim+=chuyen.OBJ_N(b_dt.Rows[i][b_ten]);
			return i_tim;
		}

		//cong tong cot 
		public static double[] Fn_TIM_TONG(DataTable b_dt, string[] a_ten)
		//============================================
		{
			// Returns one total per name, paired by position with a_ten; the array is all zeros
			// when the table is null or empty.
			double[] i_tim=new double[a_ten.Length];
			int j;
			for (j=0; j<a_ten.Length;j++) i_tim[j]=0;
			if (b_dt==null || b_dt.Rows.Count==0) return i_tim;
			for (int i=1; i<b_dt.Rows.Count;i+=1) 
				for (j=0; j<a_ten.Length;j++) i_tim[j]+=chuyen.OBJ_N(b_dt.Rows[i][a_ten[j]]);
			return i_tim;
		}

		/// <summary>
		/// Works on a copy, so the caller's table is left as it was, and keeps only rows whose b_ma
		/// text equals b_gtri exactly. Deleting backwards keeps the indices of rows not yet visited
		/// valid, and AcceptChanges then drops the deleted rows for good.
		/// </summary>
		public static DataTable Fdt_LOC(DataTable b_dt, string b_ma, string b_gtri)
		//==================================================================
		{
		DataTable dt_tra;
			dt_tra=b_dt.Copy();
			for (int i=dt_tra.Rows.Count-1;i>=0;i--)
				if (chuyen.OBJ_S(dt_tra.Rows[i][b_ma])!=b_gtri) dt_tra.Rows[i].Delete();
			dt_tra.AcceptChanges();
			return(dt_tra);
		}

		//------lọc bảng like
		public static DataTable Fdt_LOC_LIKE(DataTable b_dt, string b_ma, string b_gtri)
		//==================================================================
		{
			// Keeps rows whose b_ma text contains b_gtri, using case-sensitive string.Contains. An
			// empty b_gtri keeps every row, because every string contains the empty string.
			DataTable dt_tra=b_dt.Copy();
			for (int i=dt_tra.Rows.Count-1;i>=0;i--)
				if (!chuyen.OBJ_S(dt_tra.Rows[i][b_ma]).Contains(b_gtri)) dt_tra.Rows[i].Delete();
			dt_tra.AcceptChanges();
			return(dt_tra);
		}

		//================================================
		public static string[] Fs_COL_MANG(DataTable b_dt, string b_cot)
		//===========================================
		{
			// Returns the column's text values in row order, one slot per row; the overloads below
			// do the same with number, int, date and raw object conversions.
			string[] a_str=new string[b_dt.Rows.Count];
			for (int i=0; i<b_dt.Rows.Count;i++) a_str[i]=chuyen.OBJ_S(b_dt.Rows[i][b_cot]);
			return a_str;
		}
		public static double[] Fn_COL_MANG(DataTable b_dt, string b_cot)
		//===========================================
		{
			double[] a_str=new double[b_dt.Rows.Count];
			for (int i=0; i<b_dt.Rows.Count;i++) a_str[i]=chuyen.OBJ_N(b_dt.Rows[i][b_cot]);
			return a_str;
		}
		public static int[] Fi_COL_MANG(DataTable b_dt, string b_cot)
		//===========================================
		{
			int[] a_str=new int[b_dt.Rows.Count];
			for (int i=0; i<b_dt.Rows.Count;i++) a_str[i]=chuyen.OBJ_I(b_dt.Rows[i][b_cot]);
			return a_str;
		}
		public static DateTime[] Fd_COL_MANG(DataTable b_dt, string b_cot)
		//===========================================
		{
			DateTime[] a_str=new DateTime[b_dt.Rows.Count];
			for (int i=0; i<b_dt.Rows.Count;i++) a_str[i]=chuyen.OBJ_D(b_dt.Rows[i][b_cot]);
			return a_str;
		}
		/// <summary>
		/// Cells go into the array as they are, so DBNull entries stay DBNull.
		/// </summary>
		public static object[] Fobj_COL_MANG(DataTable b_dt, string b_cot)
		//================================================
		{
			object[] a_str=new object[b_dt.Rows.Count];
			for (int i=0; i<b_dt.Rows.Count;i++) a_str[i]=b_dt.Rows[i][b_cot];
			return a_str;
		}
		/// <summary>
		/// Applies chuyen.CNG_SO to each cell's text; the object[] variant below holds the same
		/// results boxed.
		/// </summary>
		public static int[] Fi_COL_NGAY(DataTable b_dt, string b_cot)
		//================================================
		{
			int[] a_str=new int[b_dt.Rows.Count];
			for (int i=0; i<b_dt.Rows.Count;i++) a_str[i]=chuyen.CNG_SO(chuyen.OBJ_S(b_dt.Rows[i][b_cot]));
			return a_str;
		}
		public static object[] Fobj_COL_NGAY(DataTable b_dt, string b_cot)
		//================================================
		{
			object[] a_str=new object[b_dt.Rows.Count];
			for (int i=0; i<b_dt.Rows.Count;i++) a_str[i]=chuyen.CNG_SO(chuyen.OBJ_S(b_dt.Rows[i][b_cot]));
			return a_str;
		}

		/// <summary>
		/// Clone copies only the schema, so the result starts empty and receives, in source order,
		/// copies of the rows whose b_cot text equals b_gtri's. Unlike Fdt_LOC, it builds the
		/// result up instead of deleting from a copy.
		/// </summary>
		public static DataTable Fdt_COL_BANG(DataTable b_dt, string b_cot, object b_gtri)
		//================================================
		{
		DataTable ntra;
		string i_gtri;
		int dong;

			i_gtri=chuyen.OBJ_S(b_gtri);
			ntra=b_dt.Clone();
			foreach (DataRow dr in b_dt.Rows)
				if (chuyen.OBJ_S(dr[b_cot])==i_gtri) 
				{
					dong=ntra.Rows.Count;
					// Rows.Add() appends a default row whose ItemArray is then overwritten with
					// all of the source row's values by position.
					ntra.Rows.Add();
					ntra.Rows[dong].ItemArray=dr.ItemArray;
				}
			ntra.AcceptChanges();
			return ntra;
		}

		/// <summary>
		/// Starts a new Excel instance and a new workbook, writes column names on sheet row 1 and
		/// data from row 2, then makes Excel visible and leaves it open and unsaved for the user.
		/// Excel cell indices start at 1.
		/// </summary>
		public static void Excel_FromDataTable(DataTable dt)
		//============================================
		{
		int soj=0;
		Microsoft.Office.Interop.Excel.Application excel_obj;
			excel_obj = new Microsoft.Office.Interop.Excel.Application();
			Microsoft.Office.Interop.Excel.Workbook wb = excel_obj.Application.Workbooks.
			Add(true);
			int col_index = 0;
			foreach (DataColumn dc in dt.Columns)
			{
				col_index++;
				excel_obj.Cells[1,col_index]=dc.ColumnName;
			} 
			int li1;
			foreach (DataRow drow in dt.Rows)
			{
				soj++; li1=0;
				foreach (DataColumn col in dt.Columns)
				{
					li1++;
					// soj counts data rows, so data row r lands on sheet row r+1, below the
					// header. The leading apostrophe makes Excel keep the value as text.
					excel_obj.Cells[soj+1,li1]="'"+drow[col.ColumnName].ToString();
				} 
			} 
			excel_obj.Visible = true;
			Microsoft.Office.Interop.Excel.Worksheet sheet;
			sheet=(Microsoft.Office.Interop.Excel.Worksheet)excel_obj.ActiveSheet;
			sheet.Activate();
		}

		/// <summary>
		/// For each source row, appends a new row to b_dt_i. Each target column is filled from the
		/// first source column with the same name, ignoring case. Target columns with no match keep
		/// the new row's defaults, and source columns missing from the target are ignored.
		/// </summary>
		public static void P_CH_COL(DataTable b_dt_o, ref DataTable b_dt_i)
		//===============================================
		{
		DataRow kq;
			for (int j_o=0; j_o<b_dt_o.Rows.Count;j_o++)
			{
				kq=b_dt_i.NewRow();
				for (int i_i=0; i_i<b_dt_i.Columns.Count;i_i++)
				for (int i_o=0; i_o<b_dt_o.Columns.Count;i_o++)
				if (b_dt_i.Columns[i_i].ColumnName.ToUpper()==b_dt_o.Columns[i_o].ColumnName.ToUpper()) 
				{	
					kq[i_i]=b_dt_o.Rows[j_o][i_o];
					break;
				}
				b_dt_i.Rows.Add(kq);
			}
			b_dt_i.AcceptChanges();
		}

		//==============================================
		public static void P_CH_COL(DataTable b_dt_o, int b_row_o, ref DataTable b_dt_i, int b_row_i)
		//==============================================
		{
			// Builds one row from source row b_row_o, matching columns by name without case, as
			// the overload above does.
			DataRow kq;

			kq=b_dt_i.NewRow();
			for (int i_i=0; i_i<b_dt_i.Columns.Count;i_i++)
				for (int i_o=0; i_o<b_dt_o.Columns.Count;i_o++)
					if (b_dt_i.Columns[i_i].ColumnName.ToUpper()==b_dt_o.Columns[i_o].ColumnName.ToUpper()) 
					{	
						kq[i_i]=b_dt_o.Rows[b_row_o][i_o];
						break;
					}
			// A negative b_row_i appends the row. Otherwise ItemArray replaces every column of row
			// b_row_i, so target columns with no source match get the new row's defaults, not
			// their old values.
			if (b_row_i<0) 
			{
				b_dt_i.Rows.Add(kq);
				b_row_i=b_dt_i.Rows.Count-1;
			}

			else b_dt_i.Rows[b_row_i].ItemArray=kq.ItemArray;
			b_dt_i.AcceptChanges();
		}

		//=================luu bang dong--------------------
		public static void P_CH_COL(DataTable b_dt_o, int b_row_o, ref DataTable b_dt_i, int b_row_i, string b_truong, object b_gtri)
		//==============================================
		{
			P_CH_COL(b_dt_o,  b_row_o, ref b_dt_i,  b_row_i);
			// b_row_i is passed by value, so for an appended row the index is taken again here as
			// the last row.
			if (b_row_i<0) b_row_i=b_dt_i.Rows.Count-1;
			b_dt_i.Rows[b_row_i][b_truong]=b_gtri;
			b_dt_i.AcceptChanges();
		}

		//==============================================
		public static void P_CH_COL(DataTable b_dt_o, int b_row_o, ref DataTable b_dt_i, int b_row_i, string[] a_truong, object[] a_gtri)
		//==============================================
		{
			// Copies the row as the overload above does, then sets each a_truong field to the
			// a_gtri value at the same position.
			P_CH_COL(b_dt_o,  b_row_o, ref b_dt_i,  b_row_i);
			if (b_row_i<0) b_row_i=b_dt_i.Rows.Count-1;
			for (int i=0; i<a_truong.Length;i++) b_dt_i.Rows[b_row_i][a_truong[i]]=a_gtri[i];
			b_dt_i.AcceptChanges();
		}


        /// <summary>
        /// Swaps row b_hang with the row above it, using a temporary row from NewRow that is never
        /// added and only holds values. Returns false when there are fewer than two rows or b_hang
        /// is below 1. Example: A, B, C with b_hang 2 becomes A, C, B.
        /// </summary>
        public static bool Fb_CH_LEN(ref DataTable b_dt, int b_hang)
		//======================================
		{
		DataRow drTempo;

			if(b_dt.Rows.Count<2|| b_hang<1) return false;
			drTempo = b_dt.NewRow();
			drTempo.ItemArray=b_dt.Rows[b_hang].ItemArray;
			b_dt.Rows[b_hang].ItemArray = b_dt.Rows[b_hang-1].ItemArray;
			b_dt.Rows[b_hang-1].ItemArray=drTempo.ItemArray;
			b_dt.AcceptChanges();
			return true;
		}
		//-----------------------
		public static bool Fb_CH_XUONG(ref DataTable b_dt, int b_hang)
		//======================================
		{
		// Swaps row b_hang with the row below it. Returns false unless b_hang is in 0..Count-2, so
		// the last row cannot move down. Example: A, B, C with b_hang 0 becomes B, A, C.
		DataRow drTempo;
			if(b_hang<0 || b_hang>b_dt.Rows.Count-2) return false;
			drTempo = b_dt.NewRow();
			drTempo.ItemArray=b_dt.Rows[b_hang].ItemArray;
			b_dt.Rows[b_hang].ItemArray = b_dt.Rows[b_hang+1].ItemArray;
			b_dt.Rows[b_hang+1].ItemArray=drTempo.ItemArray;
			b_dt.AcceptChanges();
			return true;
		}

		//-------dtable to ultradatasource-------
		public static void bang_ultra(ref UltraDataSource b_datasource, DataTable b_dt)
		//============================================
		{
		// Empties the data source, then appends each table row as an array of cell strings taken
		// by column position. Any exception from clearing, converting a cell or adding a row is
		// ignored and the copy goes on.
		int sotruong, sodong;
		object[] dulieu;
			try
			{b_datasource.Rows.Clear();}
			catch(System.Exception) {  }

			// Removes the tui_so column from the caller's own table, not from a copy; when the
			// column is absent the exception is ignored.
			try
			{ b_dt.Columns.Remove("tui_so");}
			catch{}
			sotruong=b_dt.Columns.Count;
			sodong=b_dt.Rows.Count;
			dulieu=new object[sotruong];
			for (int i=0;i<sodong;i++)
			{
				for (int j=0;j<sotruong;j++) 
				{
					try
					{dulieu[j]=b_dt.Rows[i][j].ToString();}
					catch(System.Exception) {  }
				}
				try
				{b_datasource.Rows.Add(dulieu);}
				catch(System.Exception) {  }
			}
		}

		/// <summary>
		/// b_them 0 clears the data source first and any other value appends. The tui_so, ma_nt and
		/// ma_tke columns are removed from the caller's table, in that order, inside one try block
		/// whose exceptions are ignored. Unlike the first overload, Rows.Add is not guarded here,
		/// so a failure to add a row propagates.
		/// </summary>
		public static void bang_ultra(ref UltraDataSource b_datasource, DataTable b_dt, int b_them)
		//============================================
		{
			int sotruong, sodong;
			object[] dulieu;
			try
			{
				b_dt.Columns.Remove("tui_so");
				b_dt.Columns.Remove("ma_nt");
				b_dt.Columns.Remove("ma_tke");
			}
			catch{}
			if(b_them==0)
			{
				b_datasource.Rows.Clear();
			}
			sotruong=b_dt.Columns.Count;
			sodong=b_dt.Rows.Count;
			dulieu=new object[sotruong];
			for (int i=0;i<sodong;i++)
			{
				for (int j=0;j<sotruong;j++) 
				{
					try
					{dulieu[j]=b_dt.Rows[i][j].ToString();}
					catch(System.Exception) {  }
				}
				b_datasource.Rows.Add(dulieu);
			}
		}


		/// <summary>
		/// Copies every column, with no columns removed. By default b_them is 0, which clears the
		/// data source before the rows are appended.
		/// </summary>
		public static void bang_ultra_all(ref UltraDataSource b_datasource, DataTable b_dt, int b_them = 0)
		//============================================
		{
			if(b_them==0)
			{
				b_datasource.Rows.Clear();
			}
			int sotruong, sodong;
			object[] dulieu;
			sotruong=b_dt.Columns.Count;
			sodong=b_dt.Rows.Count;
			dulieu=new object[sotruong];
			for (int i=0;i<sodong;i++)
			{
				for (int j=0;j<sotruong;j++) 
				{
					try
					{dulieu[j]=b_dt.Rows[i][j].ToString();}
					catch(System.Exception) {  }
				}
				b_datasource.Rows.Add(dulieu);
			}
		}


		/// <summary>
		/// Reads the grid's contents into a table with grid2.Fdt_GRID_BANG before the data source
		/// is cleared. It then appends b_dt's rows followed by the grid table's rows. Both tables
		/// go through the appending overload, so the column removals there apply to each. A null
		/// grid table is skipped, and exceptions from that second append are ignored.
		/// </summary>
		public static void bang_ultra(ref UltraDataSource b_datasource, DataTable b_dt, UltraGrid b_gr)
		//============================================
		{
		DataTable b_dt_tonghop;
			b_dt_tonghop=grid2.Fdt_GRID_BANG(b_gr);
			b_datasource.Rows.Clear();
			bang_ultra(ref b_datasource,b_dt,1);
			try
			{
				if (b_dt_tonghop!=null) 
				{
					bang_ultra(ref b_datasource,b_dt_tonghop,1);
				}
			}
			catch {}
		}
		//=================kt=========
		//------------------------------------ 
		public static  void bang_to_excel(DataSet ds, string b_ten, ref string b_out)
		//======================================
		{
			// Opens a fixed workbook under the application's startup folder and returns its path
			// through b_out. It adds one worksheet per DataSet table, named after TableName, and
			// writes the headers and the cell strings. It then saves the workbook in place, closes
			// it and quits Excel. Sheet names must be valid for Excel and unique within the
			// workbook.
			Microsoft.Office.Interop.Excel.Application exApp;
			exApp = new Microsoft.Office.Interop.Excel.Application();
			b_out=System.Windows.Forms.Application.StartupPath+@"\bc\BKE_CT.xlsx";
			Microsoft.Office.Interop.Excel.Workbook wbook=exApp.Workbooks.Open(b_out,
				Type.Missing, Type.Missing, Type.Missing, Type.Missing,
				Type.Missing, Type.Missing, Type.Missing, Type.Missing,
				Type.Missing, Type.Missing, Type.Missing, Type.Missing,
				Type.Missing, Type.Missing);
			foreach (DataTable dt in ds.Tables)
			{
				// Add worksheet to multiple sheets  
				Microsoft.Office.Interop.Excel.Worksheet worksheet = wbook.Sheets.Add(Type.Missing,Type.Missing,Type.Missing,Type.Missing) as Microsoft.Office.Interop.Excel.Worksheet;
				worksheet.Name = dt.TableName;
				// Column headings  
				for (int i = 1; i < dt.Columns.Count + 1; i++)
				{
					worksheet.Cells[1, i] = dt.Columns[i - 1].ColumnName;
				}
				// Rows  
				for (int i = 0; i < dt.Rows.Count; i++)
				{
					for (int j = 0; j < dt.Columns.Count; j++)
					{
						// i + 2 skips the header on row 1, and j + 1 turns the 0-based column into
						// Excel's 1-based column.
						worksheet.Cells[i + 2, j + 1] = dt.Rows[i].ItemArray[j].ToString();
					}
				}
			}
			wbook.Save();
			wbook.Close();
			exApp.Quit();
		}
		//---------------------------------------
		public static string bang_xml(DataTable dt)
		//============================================
		{
		// Serializes the rows as XML without a schema and removes CRLF pairs so the text is on one
		// line, then passes it to lxml.LamSachXML. WriteXml leaves out elements for DBNull cells.
		StringWriter sw;
		string tmp;

			sw=new StringWriter();
			dt.WriteXml(sw,XmlWriteMode.IgnoreSchema);
			tmp=sw.ToString();
			tmp=tmp.Replace("\r\n","");
			tmp=lxml.LamSachXML(tmp);
			return tmp;
		}

		/// <summary>
		/// Unlike bang_xml, first converts nulls to empty strings, so every column appears as an
		/// element in every row. It does not call LamSachXML.
		/// </summary>
		public static string bang_xml_full(DataTable dt_goc)
		//============================================
		{
			DataTable dt=GetNullFilledDataTableForXML(dt_goc);
			StringWriter sw=new StringWriter();
			dt.WriteXml(sw,XmlWriteMode.IgnoreSchema);
			string tmp=sw.ToString();
			tmp=tmp.Replace("\r\n","");
			return tmp;
		}
		/// <summary>
		/// The clone has no rows, which is what allows every column's DataType to be switched to
		/// string. Each source row is then copied by ItemArray, which stores every value as text,
		/// and any DBNull is replaced by String.Empty.
		/// </summary>
		private static DataTable  GetNullFilledDataTableForXML(DataTable dtSource)
		//============================ grid c 
		{
		double solon;
			DataTable toAddsTable = dtSource.Clone();
			foreach(DataColumn col in toAddsTable.Columns) col.DataType = typeof(string);
			solon=toAddsTable.Columns.Count;
			foreach (DataRow row in dtSource.Rows)
			{
				DataRow newRow = toAddsTable.NewRow();
				newRow.ItemArray = row.ItemArray;

				for(int i=0;i<solon;i++)
				{
					if(newRow[i]==DBNull.Value) newRow[i]=String.Empty;
				}
				toAddsTable.Rows.Add(newRow);
			} 
			return toAddsTable;
		}//=======kt be tinh hinh rut gon
		/// <summary>
		/// Sorts b_dt in place by the DataView sort expression b_ma, which may name several columns
		/// or add DESC. It sorts a view over a copy and writes each sorted row's values back into
		/// b_dt's existing rows by index.
		/// </summary>
		public static void P_XEP(ref DataTable b_dt, string b_ma)
		//======================================
		{
			if (b_dt.Rows.Count<0) return;
			// The view is taken over a copy because writing into rows that the view itself sorts
			// would reorder it during the loop.
			DataTable b_dt_c=b_dt.Copy();
			DataView myView=new DataView(b_dt_c);
			myView.Sort=b_ma;
			for (int i=0;i<b_dt_c.Rows.Count;i++) b_dt.Rows[i].ItemArray=myView[i].Row.ItemArray;
			b_dt.AcceptChanges();
		}

		/// <summary>
		/// Arranges rows as a tree in which b_ma_ct holds the parent's b_ma and an empty b_ma_ct
		/// marks a top-level row. Each parent is followed by its children in ascending b_ma order.
		/// A helper column xxx gets the b_ma text prefixed by two dashes per level. Example:
		/// A(parent ""), B(A), C(""), D(B) becomes A, --B, ----D, C. A row is placed only when its
		/// parent has already been placed or its parent value is empty.
		/// </summary>
		public static void P_XEP(ref DataTable b_dt, string b_ma, string b_ma_ct)
		//======================================
		{
			if (b_dt.Rows.Count<0) return;
			// xxx is added as an empty string column when missing; the b_ma column itself is left
			// unchanged.
			int b_cot=Fi_TIM_COL(b_dt,"xxx");
			if (b_cot<0) P_THEM_COL(ref b_dt,"xxx","");
			string b_ma_cu, thut;
			DataTable b_dt_c;
			DataRow ndong;
			DataView myView;
			int j;
			for (int i=0;i<b_dt.Rows.Count;i++)
			{
				// The parent column is rewritten with its own text so that the RowFilter
				// comparison below is textual.
				b_dt.Rows[i][b_ma_ct]=chuyen.OBJ_S(b_dt.Rows[i][b_ma_ct]);
				b_dt.Rows[i]["xxx"]=chuyen.OBJ_S(b_dt.Rows[i][b_ma]);
			}
			b_ma_cu="";
			thut="";
			b_cot=-1;
			// From here on, sorting and parent lookups use the indented copy in xxx.
			b_ma="xxx";
			b_dt_c=b_dt.Copy();
			// The rows are rebuilt from the copy b_dt_c; deleting from its view removes each row
			// from the copy once it is placed.
			b_dt.Clear();
			myView=new DataView(b_dt_c);
			// The view sorts descending and every sibling is inserted at the same position, so the
			// siblings end up in ascending order.
			myView.Sort=b_ma+" DESC";
			j=Fi_TIM_COL(b_dt,b_ma);
			while (b_dt_c.Rows.Count>0)
			{
				// The parent's xxx value carries its indentation, so leading dashes are trimmed to
				// get back the plain code for the filter.
				myView.RowFilter=b_ma_ct+"='" + b_ma_cu.TrimStart('-') + "'";
				if (myView.Count>0)
				{
					// The child prefix is the "--" set below plus the parent's own dash count. For
					// top-level rows both b_ma_cu and thut are empty, so no prefix is added.
					thut += new string('-',b_ma_cu.Length-b_ma_cu.TrimStart('-').Length);
					while (myView.Count>0)
					{
						ndong=b_dt.NewRow();
						ndong.ItemArray=myView[0].Row.ItemArray;
						ndong[j]=thut + chuyen.OBJ_S(ndong[j]);
						// Children go straight after the parent's position b_cot. At the start
						// b_cot is -1, so top-level rows are inserted from index 0.
						b_dt.Rows.InsertAt(ndong,b_cot+1);
						myView.Delete(0);
					}
					b_dt_c.AcceptChanges();
				}
								
				// The method then moves to the next placed row, which becomes the next parent
				// candidate, so children are expanded depth-first.
				b_cot++;
				thut="--";
				b_ma_cu=chuyen.OBJ_S(b_dt.Rows[b_cot][b_ma]);
			}
			b_dt.AcceptChanges();
		}

		/// <summary>
		/// Groups rows by the text of b_nhom, with groups in ascending order. It tree-orders each
		/// group with the three-argument overload and appends the groups one after another to b_dt.
		/// </summary>
		public static void P_XEP(ref DataTable b_dt, string b_nhom, string b_ma, string b_ma_ct)
		//======================================
		{
			if (b_dt.Rows.Count<0) return;
			DataTable b_dt_danh_sach=new DataTable();
			// A one-column string table collects each distinct group value once, found through
			// Fi_TIM_ROW.
			P_THEM_COL(ref b_dt_danh_sach,b_nhom,"");
			string nh;
			int vitri;
			for (int i=0;i<b_dt.Rows.Count;i++)
			{
				nh=chuyen.OBJ_S(b_dt.Rows[i][b_nhom]);
				vitri=Fi_TIM_ROW(b_dt_danh_sach,b_nhom,nh);
				if (vitri < 0) b_dt_danh_sach.Rows.Add(new object[]{nh});
			}
			b_dt_danh_sach.AcceptChanges();
			vitri=Fi_TIM_COL(b_dt,"xxx");
			// xxx is added before the snapshot and the clear, so every b_dt_tam cloned from b_dt
			// already has it and the inner call reuses it.
			if (vitri<0) P_THEM_COL(ref b_dt,"xxx","");
            DataTable edt_goc = b_dt.Copy();
			DataTable b_dt_tam;
			b_dt.Clear();
			DataView myView=new DataView(b_dt_danh_sach);
			myView.Sort=b_nhom;
			DataRow ndong;
			DataView myView_tam;
			for (int i=0;i<myView.Count;i++)
			{
				b_dt_tam=b_dt.Clone();
				myView_tam=new DataView(edt_goc);
				// The view filter picks the group's rows from the snapshot edt_goc. Deleting each
				// row from the view removes it from the snapshot, and that is what ends the while
				// loop.
				myView_tam.RowFilter=b_nhom+"='"+ chuyen.OBJ_S(myView[i][0]) +"'";
				while (myView_tam.Count > 0) 
				{
					ndong=b_dt_tam.NewRow();
					ndong.ItemArray=myView_tam[0].Row.ItemArray;
					b_dt_tam.Rows.Add(ndong);
					myView_tam.Delete(0);
				}
				// Each group is ordered on its own before it is appended, so parent lookups never
				// cross groups.
				P_XEP(ref b_dt_tam,b_ma,b_ma_ct);
				for (int j=0;j<b_dt_tam.Rows.Count;j++)
				{
					ndong=b_dt.NewRow();
					ndong.ItemArray=b_dt_tam.Rows[j].ItemArray;
					b_dt.Rows.Add(ndong);
				}
			}
			b_dt.AcceptChanges();
		}


		//============================
		


		//===================================
		//-----------------KIEU----------------------
		public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong, string b_kieu)
        {
			// b_kieu gives one type character per name, mapped by khac.F_KIEU. If the mapping
			// throws, or b_kieu is shorter than a_truong so the character index throws, that
			// column is added as string.
			char[] i_kieu=b_kieu.ToCharArray();
			for (int i=0;i<a_truong.Length;i++)
			{
				try
				{b_dt.Columns.Add(a_truong[i], khac.F_KIEU(i_kieu[i]));}
				catch
				{b_dt.Columns.Add(a_truong[i],typeof(string));}
			}
			b_dt.AcceptChanges();
		}
		/// <summary>
		/// Adds one column of the given type; existing rows get the column's default.
		/// </summary>
		public static void P_THEM_COL(ref DataTable b_dt, string b_truong, Type b_ty)
		//===========================================
		{
			b_dt.Columns.Add(b_truong,b_ty);
			b_dt.AcceptChanges();
		}

		/// <summary>
		/// a_truong and a_ty are paired by position.
		/// </summary>
		public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong, Type[] a_ty)
		//===========================================
		{
			for (int i=0;i<a_truong.Length;i++) b_dt.Columns.Add(a_truong[i],a_ty[i]);
			b_dt.AcceptChanges();
		}

		public static void P_THEM_COL(ref DataTable b_dt, string b_truong)
		//=================================
		{
			b_dt.Columns.Add(b_truong,typeof(int));
			// Fills the new int column with each row's current index, 0 to n-1. Reordering rows
			// later does not renumber it.
			for (int i=0; i<b_dt.Rows.Count;i++) b_dt.Rows[i][b_truong]=i;
			b_dt.AcceptChanges();
		}

		public static void P_THEM_COL(ref DataTable b_dt, string b_truong, string b_gtri)
		//===========================================
		{
			// The column type is the value's runtime type, here string, and every existing row is
			// set to b_gtri. Passing "" gives an empty string column, the form used for the helper
			// columns in this class.
			b_dt.Columns.Add(b_truong,b_gtri.GetType());
			for (int i=0; i<b_dt.Rows.Count;i++) b_dt.Rows[i][b_truong]=b_gtri;
			b_dt.AcceptChanges();
		}
		public static void P_THEM_COL(ref DataTable b_dt, string b_truong, int b_gtri)
		//===========================================
		{
			b_dt.Columns.Add(b_truong,b_gtri.GetType());
			for (int i=0; i<b_dt.Rows.Count;i++) b_dt.Rows[i][b_truong]=b_gtri;
			b_dt.AcceptChanges();
		}
		public static void P_THEM_COL(ref DataTable b_dt, string b_truong, double b_gtri)
		//===========================================
		{
			b_dt.Columns.Add(b_truong,b_gtri.GetType());
			for (int i=0; i<b_dt.Rows.Count;i++) b_dt.Rows[i][b_truong]=b_gtri;
			b_dt.AcceptChanges();
		}
		public static void P_THEM_COL(ref DataTable b_dt, string b_truong, DateTime b_gtri)
		//===========================================
		{
			b_dt.Columns.Add(b_truong,b_gtri.GetType());
			for (int i=0; i<b_dt.Rows.Count;i++) b_dt.Rows[i][b_truong]=b_gtri;
			b_dt.AcceptChanges();
		}
		public static void P_THEM_COL(ref DataTable b_dt, string b_truong, bool b_gtri)
		//===========================================
		{
			b_dt.Columns.Add(b_truong,b_gtri.GetType());
			for (int i=0; i<b_dt.Rows.Count;i++) b_dt.Rows[i][b_truong]=b_gtri;
			b_dt.AcceptChanges();
		}
		/// <summary>
		/// The column type comes from the value's runtime type, so a boxed int gives an int column.
		/// </summary>
		public static void P_THEM_COL(ref DataTable b_dt, string b_truong, object b_gtri)
		//===========================================
		{
			b_dt.Columns.Add(b_truong,b_gtri.GetType());
			for (int i=0; i<b_dt.Rows.Count;i++) b_dt.Rows[i][b_truong]=b_gtri;
			b_dt.AcceptChanges();
		}
		public static void P_THEM_COL(ref DataTable b_dt, params string[] a_truong)
		//=======================
		{
			// Each name becomes an empty string column. A call with exactly two string arguments
			// binds to the (name, value) overload instead, so it adds one column filled with the
			// second string.
			for (int i=0; i<a_truong.Length;i++) P_THEM_COL(ref b_dt,a_truong[i],"");
			b_dt.AcceptChanges();
		}
		public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong, string[] a_gtri)
		//========================================
		{
			for (int i=0; i<a_truong.Length;i++) P_THEM_COL(ref b_dt, a_truong[i], a_gtri[i]);
			b_dt.AcceptChanges();
		}
		public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong, int[] a_gtri)
		//========================================
		{
			for (int i=0; i<a_truong.Length;i++) P_THEM_COL(ref b_dt, a_truong[i], a_gtri[i]);
			b_dt.AcceptChanges();
		}
		public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong, double[] a_gtri)
		//========================================
		{
			for (int i=0; i<a_truong.Length;i++) P_THEM_COL(ref b_dt, a_truong[i], a_gtri[i]);
			b_dt.AcceptChanges();
		}
		public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong, DateTime[] a_gtri)
		//========================================
		{
			for (int i=0; i<a_truong.Length;i++) P_THEM_COL(ref b_dt, a_truong[i], a_gtri[i]);
			b_dt.AcceptChanges();
		}
		public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong, bool[] a_gtri)
		//========================================
		{
			for (int i=0; i<a_truong.Length;i++) P_THEM_COL(ref b_dt, a_truong[i], a_gtri[i]);
			b_dt.AcceptChanges();
		}
		public static void P_THEM_COL(ref DataTable b_dt, string[] a_truong, object[] a_gtri)
		//========================================
		{
			for (int i=0; i<a_truong.Length;i++) P_THEM_COL(ref b_dt, a_truong[i], a_gtri[i]);
			b_dt.AcceptChanges();
		}
		//-------------
		public static void P_THEM_COL(ref DataTable b_dt_m, DataTable b_dt_c)
		//===============================================
		{
			// Adds to b_dt_m every column of b_dt_c whose name is missing, ignoring case, with the
			// same data type and no values. A null b_dt_c does nothing.
			if (b_dt_c==null) return;
            foreach (DataColumn b_col in b_dt_c.Columns)
			{
				if (Fi_TIM_COL(b_dt_m,b_col.ColumnName)<0) P_THEM_COL(ref b_dt_m,b_col.ColumnName,b_col.DataType);
			}
			b_dt_m.AcceptChanges();
		}
        public static void P_THEM_COL(ref DataTable b_dt_m, DataTable b_dt_c, int b_hang)
		//===============================================
		{
			if (b_dt_c==null) return;
			for (int i=0;i<b_dt_c.Columns.Count;i++)
			{
				if (Fi_TIM_COL(b_dt_m,b_dt_c.Columns[i].ColumnName)<0) 
				{
					// Missing columns are added with the value from source row b_hang filled into
					// every row. DBNull becomes "", which makes that column a string column.
					object kq=b_dt_c.Rows[b_hang][i] is DBNull ? "" : b_dt_c.Rows[b_hang][i];
					P_THEM_COL(ref b_dt_m,b_dt_c.Columns[i].ColumnName, kq);
				}
			}
			b_dt_m.AcceptChanges();
		}
		//-----------------HANG-------------------------------------
		public static void P_THEM_TRANG(ref DataTable b_dt,int b_dong)
		//======================================
		{
			// Appends b_dong rows with default values. There is no AcceptChanges, so the rows stay
			// in the Added state, and a count of zero or less adds nothing.
			for (int i=0;i<b_dong;i++)	b_dt.Rows.Add(b_dt.NewRow());
		}

		public static void P_THEM_HANG(ref DataTable b_dt, int b_hang, int b_cot)
		/// <summary>
		/// Hàm này thêm 1 hàng mới vào vị trí bắt đầu từ cột
		/// vị trí cột bắt đầu tính là 0
		/// </summary>
		//=================================================
		{
		System.Type i_ki;
		// Runs only when b_hang is an existing row index, so this method cannot append after the
		// last row.
		if (b_hang>=0 && b_hang<=b_dt.Rows.Count-1 && b_cot<=b_dt.Columns.Count-1)
			{
				DataRow i_ds = b_dt.NewRow();
				for (int i=0;i<b_dt.Columns.Count;i++)
				{
					i_ki=b_dt.Columns[i].DataType;
					// Defaults by type: false, "", the year-3000 date that P_DON and P_DON_DK
					// treat as empty, and 0 for any other type.
					if (i_ki==typeof(bool)) i_ds[i]=false;
					else if (i_ki==typeof(string)) i_ds[i]="";
					else if (i_ki==typeof(DateTime)) i_ds[i]=new DateTime(3000,1,1);
					else i_ds[i]=0;
				}
				b_dt.Rows.InsertAt(i_ds, b_hang);
				// The row that was at b_hang is now at b_hang+1, and its first b_cot columns are
				// copied up into the new row.
				for (int i=0; i<b_cot;i++) b_dt.Rows[b_hang][i]=b_dt.Rows[b_hang+1][i];
				b_dt.AcceptChanges();
			}
		}
		//===============================
		public static void P_THEM_HANG(ref DataTable b_dt_m, DataTable b_dt_c, int b_bdau,  int b_hang)
		//==============================================
		{
			// Appends source rows b_bdau to b_bdau+b_hang-1, capped at the end of the source.
			// Values are copied by column position. Example: b_bdau 3 and b_hang 5 with 6 source
			// rows copy rows 3, 4 and 5.
			int i_den=b_bdau+b_hang;
			if (i_den>b_dt_c.Rows.Count) i_den=b_dt_c.Rows.Count;
			for (int i=b_bdau; i<i_den;i++)
			{
				b_dt_m.Rows.Add();
				b_hang=b_dt_m.Rows.Count-1;
				b_dt_m.Rows[b_hang].ItemArray=b_dt_c.Rows[i].ItemArray;
			}
			b_dt_m.AcceptChanges();
		}

		//-----noi bang_tu bang goc vao dau 
		public static void P_THEM_HANG(ref DataTable b_dt_m, DataTable b_dt_c)
		//===========================
		{
			// Appends every source row, mapping columns by name without case. Source columns
			// missing from b_dt_m are dropped, and b_dt_m columns with no source column keep their
			// defaults.
			int i_cot;
			DataRow ds;
			for (int j=0;j<b_dt_c.Rows.Count;j++)
			{
				ds=b_dt_m.NewRow();
				for (int i=0;i<b_dt_c.Columns.Count;i++)
				{
					i_cot=Fi_TIM_COL(b_dt_m,b_dt_c.Columns[i].ColumnName);
					if (i_cot>-1) ds[i_cot]=b_dt_c.Rows[j][i];
				}
				b_dt_m.Rows.Add(ds);
			}
			b_dt_m.AcceptChanges();
		}

		/// <summary>
		/// Appends copies of the source rows whose b_ten text equals b_gtri's, skipping DBNull
		/// cells. ItemArray copies by position, so the two schemas must line up column for column.
		/// </summary>
		public static void P_THEM_HANG(ref DataTable b_dt_m, DataTable b_dt_c, string b_ten, object b_gtri)
		//==================================================
		{
		int dong;
		string i_gtri=chuyen.OBJ_S(b_gtri);
			for (int i=0; i<b_dt_c.Rows.Count;i++)
				if (!(b_dt_c.Rows[i][b_ten] is DBNull))
				if (chuyen.OBJ_S(b_dt_c.Rows[i][b_ten])==i_gtri) 
				{
					b_dt_m.Rows.Add();
					dong=b_dt_m.Rows.Count-1;
					b_dt_m.Rows[dong].ItemArray=b_dt_c.Rows[i].ItemArray;
				}
			b_dt_m.AcceptChanges();
		}


		/// <summary>
		/// A row is considered only when its first column is non-null. Every a_ten column must then
		/// match its paired value as text, and the row is copied by position.
		/// </summary>
		public static void P_THEM_HANG(ref DataTable b_dt_m, DataTable b_dt_c, string[] a_ten, object[] a_gtri)
		//==================================================
		{
		int dong;
		bool thay;
		string[] a_gtri_s=new string[a_gtri.Length];
			for (int i=0; i<a_gtri.Length;i++) a_gtri_s[i]=chuyen.OBJ_S(a_gtri[i]);
			for (int i=0; i<b_dt_c.Rows.Count;i++)
				if (!(b_dt_c.Rows[i][0] is DBNull))
				{
					thay=true;
					for (int j=0; j<a_ten.Length;j++)
						if (chuyen.OBJ_S(b_dt_c.Rows[i][a_ten[j]])!=a_gtri_s[j]) 
						{
							thay=false;
							break;
						}
					if (thay)
					{
						b_dt_m.Rows.Add();
						dong=b_dt_m.Rows.Count-1;
						b_dt_m.Rows[dong].ItemArray=b_dt_c.Rows[i].ItemArray;
					}
				}
			b_dt_m.AcceptChanges();
		}

		/// <summary>
		/// Same operator-set test as the comparison Fi_TIM_ROW, but every matching row is copied
		/// into b_dt_m instead of only the first index being returned.
		/// </summary>
		public static void P_THEM_HANG(ref DataTable b_dt_m, DataTable b_dt_c, string b_ten, object b_gtri, string b_dk)
		//===============================================================
		{
		int dong, ss;
		string i_gtri=chuyen.OBJ_S(b_gtri);
		string dk_ss;
			for (int i=0; i<b_dt_c.Rows.Count;i++)
				if (!(b_dt_c.Rows[i][b_ten] is DBNull))
				{
					dk_ss="=";
					ss=chuyen.OBJ_S(b_dt_c.Rows[i][b_ten]).CompareTo(i_gtri);
					if (ss<0) dk_ss="<";
					else if (ss>0) dk_ss=">";

					if (b_dk.IndexOf(dk_ss)>-1) 
					{
						b_dt_m.Rows.Add();
						dong=b_dt_m.Rows.Count-1;
						b_dt_m.Rows[dong].ItemArray=b_dt_c.Rows[i].ItemArray;
					}
				}
			b_dt_m.AcceptChanges();
		}

		/// <summary>
		/// The row is copied only when each column k's comparison outcome appears in a_dk[k]. As in
		/// the overload above, rows with DBNull in the first column are skipped.
		/// </summary>
		public static void P_THEM_HANG(ref DataTable b_dt_m, DataTable b_dt_c, string[] a_ten, object[] a_gtri, string[] a_dk)
		//===============================================================
		{
			int dong, ss;
			bool thay;
			string dk_ss;
			string[] a_gtri_s=new string[a_gtri.Length];
			for (int i=0; i<a_gtri.Length;i++) a_gtri_s[i]=chuyen.OBJ_S(a_gtri[i]);
			for (int i=0; i<b_dt_c.Rows.Count;i++)
				if (!(b_dt_c.Rows[i][0] is DBNull))
				{
					thay=true;
					for (int j=0; j<a_ten.Length;j++)
					{
						dk_ss="=";
						ss=chuyen.OBJ_S(b_dt_c.Rows[i][a_ten[j]]).CompareTo(a_gtri_s[j]);
						if (ss<0) dk_ss="<";
						else if (ss>0) dk_ss=">";
						if (a_dk[j].IndexOf(dk_ss)<0) 
						{
							thay=false;
							break;
						}
					}
					if (thay) 
					{
						b_dt_m.Rows.Add();
						dong=b_dt_m.Rows.Count-1;
						b_dt_m.Rows[dong].ItemArray=b_dt_c.Rows[i].ItemArray;
					}
				}
			b_dt_m.AcceptChanges();
		}

		public static void P_THEM_HANG(ref DataTable b_dt, string b_truong, object b_gtri)
		//===============================================================
		{
		DataRow ndong;
			// Only b_truong is set; every other column keeps the new row's default.
			ndong=b_dt.NewRow();
			ndong[b_truong]=b_gtri;
			b_dt.Rows.Add(ndong);
			b_dt.AcceptChanges();
		}

		public static void P_THEM_HANG(ref DataTable b_dt, object[] a_gtri)
		//===============================================================
		{
		DataRow ndong;
			ndong=b_dt.NewRow();
			// Values fill columns from index 0 by position, so a_gtri may be shorter than the
			// column list but not longer.
			for (int i=0;i<a_gtri.Length;i++) ndong[i]=a_gtri[i];
			b_dt.Rows.Add(ndong);
			b_dt.AcceptChanges();
		}
		public static void P_THEM_HANG(ref DataTable b_dt, object[] a_gtri, int b_hang)
		//===============================================================
		{
		DataRow ndong;
			ndong=b_dt.NewRow();
			for (int i=0;i<a_gtri.Length;i++) ndong[i]=a_gtri[i];
			// The new row is inserted at b_hang, and rows from there on shift down one place.
			b_dt.Rows.InsertAt(ndong,b_hang);
			b_dt.AcceptChanges();
		}

		public static void P_THEM_HANG(ref DataTable b_dt, string[] a_truong, object[] a_gtri)
		//===============================================================
		{
		DataRow ndong;
			ndong=b_dt.NewRow();
			for (int i=0;i<a_truong.Length;i++) ndong[a_truong[i]]=a_gtri[i];
			b_dt.Rows.Add(ndong);
			b_dt.AcceptChanges();
		}
		//chen chuoi
		public static void P_THEM_TEXT(ref DataTable b_dt, string b_truong, string b_gtri)
		//===============================================================
		{
			// Puts b_gtri in front of each cell's text, so the column must accept strings.
			for (int i=0; i<b_dt.Rows.Count;i++) b_dt.Rows[i][b_truong]=b_gtri+chuyen.OBJ_S(b_dt.Rows[i][b_truong]);
			b_dt.AcceptChanges();
		}
		//chen chuoi
		public static void P_THEM_TEXT(ref DataTable b_dt, string[] a_truong, string[] a_gtri)
		//==========================================
		{
			// Each a_truong column gets the prefix at the same index of a_gtri.
			for (int i=0; i<b_dt.Rows.Count;i++)
				for (int k=0;k<a_truong.Length;k++)
					b_dt.Rows[i][a_truong[k]]=a_gtri[k]+chuyen.OBJ_S(b_dt.Rows[i][a_truong[k]]);
			b_dt.AcceptChanges();
		}
		//========================
		public static void P_CHEN_HANG(ref DataTable b_dt_m, DataTable b_dt_c, int b_hang = 0)
		//======================================
		{
		// Inserts the source rows into b_dt_m at b_hang, moving the position forward after each
		// insert so the source order is kept. Columns are matched by name without case. Example:
		// master A, B, source X, Y and b_hang 1 give A, X, Y, B. The default 0 puts them at the
		// top.
		int cot_tri;
		DataRow ds;
			for (int j=0;j<b_dt_c.Rows.Count;j++)
			{
				ds=b_dt_m.NewRow();
				for (int i=0;i<b_dt_c.Columns.Count;i++)
				{
					cot_tri=Fi_TIM_COL(b_dt_m,b_dt_c.Columns[i].ColumnName);
					if (cot_tri>-1) ds[cot_tri]=b_dt_c.Rows[j][i];
				}
				b_dt_m.Rows.InsertAt(ds, b_hang); b_hang+=1;
			}
			b_dt_m.AcceptChanges();
		}
		//-----------------BO------------------
		public static void P_BO_COT(ref DataTable b_dt, string b_ten)
		//=========================================
		{
			// The match ignores case, and a missing column is a silent no-op. Only the schema
			// changes, so no AcceptChanges is needed.
			int i=Fi_TIM_COL(b_dt,b_ten);
			if (i!=-1) b_dt.Columns.RemoveAt(i);
		}
		public static void P_BO_COT(ref DataTable b_dt, params string[] a_ten)
		//=========================================
		{
			for (int i=0; i<a_ten.Length;i++)  P_BO_COT(ref b_dt,a_ten[i]);
		}

		/// <summary>
		/// This overload keeps columns instead of removing them: a column stays only if its
		/// upper-cased name is a substring of upper-cased b_ten. Example: b_ten "ma,ten" keeps MA
		/// and TEN and drops SO; a column named "A" would also stay, because "ma" contains it.
		/// </summary>
		public static void P_BO_COT(ref DataTable b_dt, string b_ten, int b_xoa)
		//=========================================
		{
			for (int i=0; i<b_dt.Columns.Count;i++)
			{
				if (!(b_ten.ToUpper().Contains(b_dt.Columns[i].ColumnName.ToUpper())))
				{
					P_BO_COT(ref b_dt, b_dt.Columns[i].ColumnName);
					// A removal moves the following columns back one place, so the index is
					// stepped back to check the column that now sits there.
					i--;
				}
			}
		}

		/// <summary>
		/// Keeps a column only if some entry of b_ten contains its name. Unlike the single-string
		/// overload, this test is case-sensitive.
		/// </summary>
		public static void P_BO_COT(ref DataTable b_dt, string[] b_ten, int b_xoa)
		//=========================================
		{
			for (int i=0; i<b_dt.Columns.Count;i++)
			{
				bool co=false;
				for (int j=0;j<b_ten.Length;j++)
				{
					if(b_ten[j].Contains(b_dt.Columns[i].ColumnName))
					{
						co= true;
					}
				}if(!co)
				{
					P_BO_COT(ref b_dt, b_dt.Columns[i].ColumnName);
					i--;
				}
			}
		}

		public static void P_BO_COT(ref DataTable b_dt, DataTable b_dt_bo)
		//=========================================
		{
			// Removes every column whose name appears in b_dt_bo; the rows of b_dt_bo are not
			// read.
			for (int i=0; i<b_dt_bo.Columns.Count;i++)  P_BO_COT(ref b_dt,b_dt_bo.Columns[i].ColumnName);
		}

		public static void P_BO_HANG(ref  DataTable b_dt,  string b_ten, object b_gtri)
		//=================================================
		{
			int dong=b_dt.Rows.Count-1;
			string i_gtri=chuyen.OBJ_S(b_gtri);
			if (dong<0) return;
			// Walks backwards because RemoveAt removes the row at once and shifts the later rows.
			// DBNull cells never match.
			for (int i=dong;i>-1;i--)
				if (!(b_dt.Rows[i][b_ten] is DBNull))
					if (chuyen.OBJ_S(b_dt.Rows[i][b_ten])==i_gtri) b_dt.Rows.RemoveAt(i);
			b_dt.AcceptChanges();
		}

		public static void P_BO_HANG(ref  DataTable b_dt,  string b_ten, DataTable b_dt_t, string b_ten_t)
		//=================================================
		{
			// Removes the rows matching each value of column b_ten_t in b_dt_t, one pass per row
			// of b_dt_t.
			foreach( DataRow dr  in b_dt_t.Rows)  P_BO_HANG(ref b_dt, b_ten, dr[b_ten_t]);
		}

		public static void P_BO_HANG(ref  DataTable b_dt,  string b_ten)
		//=================================================
		{
			System.Collections.Generic.HashSet<string> a_gtri=new System.Collections.Generic.HashSet<string>();
			// Keeps the first row for each b_ten text. HashSet.Add returns false for a repeat, and
			// that row is removed. Example: A, B, A, A becomes A, B.
			for (int i=0;i<b_dt.Rows.Count;i++)
				if (!a_gtri.Add(chuyen.OBJ_S(b_dt.Rows[i][b_ten]))) { b_dt.Rows.RemoveAt(i); i--; }
			b_dt.AcceptChanges();
		}

		public static void P_BO_BCAO(ref DataTable b_dt, string b_ma, string b_ma_ct)
		//========================================================
		{
			// Removes every row whose b_ma value appears as some row's b_ma_ct, so only rows with
			// no children remain. The check runs against a snapshot taken before any removal, so a
			// parent removed earlier still counts. Example: A(parent ""), B(parent A) leaves only
			// B.
			int dong=b_dt.Rows.Count-1;
			if (dong<0) return;
			DataTable b_dt_tam=b_dt.Copy();
			for (int i=dong;i>-1;i--)
				if (Fi_TIM_ROW(b_dt_tam,b_ma_ct,b_dt.Rows[i][b_ma])!=-1) 
					b_dt.Rows.RemoveAt(i);
			b_dt.AcceptChanges();
		}
	    //-----------------MAT KHAC----------------
		public static void P_DON(ref DataTable b_dt, string b_ten)
		//============================================
		{
		// Removes rows whose b_ten cell is empty for its type: DBNull, a "" string, a date whose
		// year is above 2999, or a double, int or decimal equal to 0. Cells of other types, such
		// as bool, always keep the row. Non-empty strings are written back in their OBJ_S form.
		DataRow ndong;
		string tgtri;
			int dong=b_dt.Rows.Count-1;
			if (dong<0) return;
			for (int i=dong; i>-1; i--)
			{
				ndong=b_dt.Rows[i];
				if (ndong[b_ten] is DBNull) b_dt.Rows.RemoveAt(i);
				else if (ndong[b_ten] is string)
				{
					tgtri=chuyen.OBJ_S(ndong[b_ten]);
					if (tgtri=="") b_dt.Rows.RemoveAt(i);
					else b_dt.Rows[i][b_ten]=tgtri;
				}
				else if (ndong[b_ten] is DateTime)
				{
					if (chuyen.OBJ_D(ndong[b_ten]).Year>2999) b_dt.Rows.RemoveAt(i);
				}
				else if (ndong[b_ten] is double || ndong[b_ten] is int || ndong[b_ten] is decimal)
				{
					if (chuyen.OBJ_N(ndong[b_ten])==0) b_dt.Rows.RemoveAt(i);
				}
			}
			b_dt.AcceptChanges();
		}

		public static void P_DON(ref DataTable b_dt, string[] a_ten)
		//============================================
		{
			// The columns are cleaned one after another, so a row is removed if any one of the
			// listed columns is empty.
			for (int i=0; i<a_ten.Length;i++) P_DON(ref b_dt, a_ten[i]);
		}

		/// <summary>
		/// Removes a row only when the listed columns are empty. The columns are checked in order,
		/// and the row survives as soon as one of them holds a non-empty string, a year below 3000
		/// or a non-zero number. Reaching a DBNull stops the check with the row still marked for
		/// removal, so later columns are not examined.
		/// </summary>
		public static void P_DON_DK(ref DataTable b_dt, string[] a_ten)
		//============================================
		{
		DataRow ndong;
		bool xoa;
			int dong=b_dt.Rows.Count-1;
			if (dong<0) return;
			for (int i=dong; i>-1; i--)
			{
				ndong=b_dt.Rows[i];
				xoa=true;
				for (int j=0;j<a_ten.Length;j++)
				{
					if (ndong[a_ten[j]] is DBNull) break;
					else if (ndong[a_ten[j]] is string)
					{
						if (chuyen.OBJ_S(ndong[a_ten[j]])!="") { xoa=false; break;}
					}
					else if (ndong[a_ten[j]] is DateTime)
					{
						if (chuyen.OBJ_D(ndong[a_ten[j]]).Year<3000) {xoa=false; break;}
					}
					else if (ndong[a_ten[j]] is double || ndong[a_ten[j]] is int || ndong[a_ten[j]] is decimal)
					{
						if (chuyen.OBJ_N(ndong[a_ten[j]])!=0) {xoa=false; break;}
					}
				}
				if( xoa) b_dt.Rows.RemoveAt(i);
			}
			b_dt.AcceptChanges();
		}

		public static void P_DON(ref DataTable b_dt)
		//============================================
		{
		 string ten;
			for (int i=0; i<b_dt.Columns.Count;i++)
			{
				ten=b_dt.Columns[i].ColumnName;
				// Only columns whose name equals its upper-case form are cleaned; names with no
				// letters also pass this test.
				if (ten==ten.ToUpper()) P_DON(ref b_dt, ten);
			}
		}
		//====================
		public static DataTable Fdt_TAO_BANG(string[] a_ten, string b_kieu)
		//===============================
		{
		// Builds an empty table whose columns are typed by the characters of b_kieu, through the
		// string[]/type-string P_THEM_COL overload.
		DataTable b_dt;

			b_dt=new DataTable();
            P_THEM_COL(ref b_dt,a_ten,b_kieu);
			b_dt.AcceptChanges();
			return b_dt;
		}
		//-------------------------THONG THUONG----------------------------
		// thay doi o ten o trong bang-------------
		public static void P_DOI_TENCOL(ref DataTable b_dt, string b_ten_c, string b_ten_m)
		//===========================
		{
		 int cot_c, cot_m;
			cot_c=Fi_TIM_COL(b_dt,b_ten_c);
			cot_m=Fi_TIM_COL(b_dt,b_ten_m);
			// Renames only when the old name exists and the new one does not, ignoring case;
			// otherwise it silently does nothing. Example: "ma" to "MA" finds the same column as
			// the target and does nothing.
			if (cot_c<0 || cot_m>-1) return;
			b_dt.Columns[cot_c].ColumnName=b_ten_m;
			b_dt.AcceptChanges();
		}
		public static void P_DOI_VTRI(ref DataTable b_dt, string b_cot_1,string b_cot_2)
		//==============================================================
		{
			// Swaps two columns' values through a TEMP string column, then swaps their names
			// through TEMP_1, so each name ends up at the other's ordinal with its original data.
			// Data types stay at their ordinals, and values pass through text in TEMP. There must
			// be no existing column called TEMP or TEMP_1.
			b_dt.Columns.Add("TEMP");
			P_CH_GTRI(ref b_dt,b_cot_1,"TEMP");
			P_CH_GTRI(ref b_dt,b_cot_2,b_cot_1);
			P_CH_GTRI(ref b_dt,"TEMP",b_cot_2);
			P_DOI_TENCOL(ref b_dt,b_cot_1,"TEMP_1");
			P_DOI_TENCOL(ref b_dt,b_cot_2,b_cot_1);
			P_DOI_TENCOL(ref b_dt,"TEMP_1",b_cot_2);
			b_dt.Columns.Remove("TEMP");
		}

		public static void P_DOI_TENCOL(ref DataTable b_dt, string[] a_ten_c, string[] a_ten_m)
		//================================================
		{
			for (int i=0; i<a_ten_c.Length;i++)P_DOI_TENCOL(ref b_dt, a_ten_c[i], a_ten_m[i]);
			b_dt.AcceptChanges();
		}
		//-----thay o gtri
		public static void P_THAY_GTRI(ref DataTable b_dt, string b_ten, object b_gtri_c, object b_gtri_m)
		//================================================
		{
			// Compares ToString text. DBNull gives "", so b_gtri_c "" also replaces null cells.
			foreach (DataRow dr in b_dt.Rows)
				if (dr[b_ten].ToString()==b_gtri_c.ToString()) dr[b_ten]=b_gtri_m;
			b_dt.AcceptChanges();
		}

		public static void P_THAY_GTRI(ref DataTable b_dt, string[] a_ten, object[] a_gtri_c, object[] a_gtri_m)
		//================================================
		{
			// Each column in a_ten is checked and replaced on its own against its paired old and
			// new values.
			foreach (DataRow dr in b_dt.Rows)
			{
				for (int i=0; i<a_ten.Length;i++)
					if (dr[a_ten[i]].ToString()==a_gtri_c[i].ToString()) dr[a_ten[i]]=a_gtri_m[i];
			}
			b_dt.AcceptChanges();
		}

		public static void P_THAY_GTRI(ref DataTable b_dt, string b_ten, object b_gtri_m, string b_ten_c, object b_gtri_c)
		//============================================================================
		{
			// Sets b_ten to b_gtri_m in every row whose b_ten_c text equals b_gtri_c's.
			foreach (DataRow dr in b_dt.Rows)
				if (dr[b_ten_c].ToString()==b_gtri_c.ToString()) dr[b_ten]=b_gtri_m;
			b_dt.AcceptChanges();
		}

		public static void P_THAY_GTRI(ref DataTable b_dt, string[] a_ten, object[] a_gtri_m, string b_ten_c, object b_gtri_c)
		//============================================================================
		{
			foreach (DataRow dr in b_dt.Rows)
			{
				// When the single condition holds, all the a_ten fields are set to their paired
				// values.
				if (dr[b_ten_c].ToString()==b_gtri_c.ToString()) 
				{
					for (int i=0; i<a_ten.Length;i++) dr[a_ten[i]]=a_gtri_m[i];
				}
			}
			b_dt.AcceptChanges();
		}

		public static void P_THAY_GTRI(ref DataTable b_dt, string[] a_ten, object[] a_gtri_m, string[] a_ten_c, object[] a_gtri_c)
		//============================================================================
		{
		bool thay;
			foreach (DataRow dr in b_dt.Rows)
			{
				// All the condition columns must match as text before any a_ten field is written.
				thay=true;
				for (int i=0; i<a_ten_c.Length;i++)
					if (dr[a_ten_c[i]].ToString()!=a_gtri_c[i].ToString()) 
					{
						thay=false;
						break;
					}
				if (thay)
				{
					for (int i=0; i<a_ten.Length;i++) dr[a_ten[i]]=a_gtri_m[i];
				}
			}
			b_dt.AcceptChanges();
		}

		// thay o bang mua so bang ban------
		public static void P_THAY_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, string b_ten)
		//===============================================================
		{
		// For each child row, every master row whose b_ten text is equal gets all of the child's
		// other columns, found in b_dt_m by name without case. Columns missing from the master are
		// skipped. When several child rows share a key, the later one wins.
		int vi_tri_m;
		string ten_c;
			for (int i=0; i<b_dt_c.Rows.Count;i++)// chay dong bang con
			{
				for (int j=0; j<b_dt_m.Rows.Count;j++)// chay dong bang me
					if (b_dt_m.Rows[j][b_ten].ToString()==b_dt_c.Rows[i][b_ten].ToString())
					{
						for (int k=0;k<b_dt_c.Columns.Count;k++)
						{
							ten_c=b_dt_c.Columns[k].ColumnName;
							if (ten_c!=b_ten)
							{
							vi_tri_m=Fi_TIM_COL(b_dt_m,ten_c);
							if (vi_tri_m>-1) b_dt_m.Rows[j][vi_tri_m]=b_dt_c.Rows[i][k];
							}
						}
					}
			}
			b_dt_m.AcceptChanges();
		}

		/// <summary>
		/// Same merge with a composite key: every a_ten column must match as text, and the key
		/// columns themselves are not copied.
		/// </summary>
		public static void P_THAY_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, string[] a_ten)
		//===============================================================
		{
			int vi_tri_m;
			string ten_c;
			bool ok;

			for (int i=0; i<b_dt_c.Rows.Count;i++)// chay dong bang con
			{
				for (int j=0; j<b_dt_m.Rows.Count;j++)// chay dong bang me
				{
					ok=true;
					for (int k=0; k<a_ten.Length;k++)
						if (b_dt_m.Rows[j][a_ten[k]].ToString()!=b_dt_c.Rows[i][a_ten[k]].ToString())
						{
							ok=false;
							break;
						}
					if (ok)
					{
						for (int k=0;k<b_dt_c.Columns.Count;k++)
						{
							ten_c=b_dt_c.Columns[k].ColumnName;
							ok=true;
							for (int k2=0;k2<a_ten.Length;k2++)
								if (ten_c==a_ten[k2]) 
								{
									ok=false;
									break;
								}
							if (ok)
							{
								vi_tri_m=Fi_TIM_COL(b_dt_m,ten_c);
								if (vi_tri_m>-1) b_dt_m.Rows[j][vi_tri_m]=b_dt_c.Rows[i][k];
							}
						}
					}
				}
			}
			b_dt_m.AcceptChanges();
		}

		public static void P_THAY_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, string b_ten, string[] a_cot)
		//===================================================================
		{
			// Copies only the a_cot columns, by exact name. Both tables must have them.
			for (int i=0; i<b_dt_c.Rows.Count;i++)// chay dong bang con
			{
				for (int j=0; j<b_dt_m.Rows.Count;j++)// chay dong bang me
					if (b_dt_m.Rows[j][b_ten].ToString()==b_dt_c.Rows[i][b_ten].ToString())
					{
						for (int k=0;k<a_cot.Length;k++) b_dt_m.Rows[j][a_cot[k]]=b_dt_c.Rows[i][a_cot[k]];
					}
			}
			b_dt_m.AcceptChanges();
		}

		public static void P_THAY_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, string[] a_ten, string[] a_cot)
		//=====================================================================
		{
			bool ok;
			// Composite-key version of the a_cot copy: the a_ten columns must all match as text
			// before the a_cot values are copied.
			for (int i=0; i<b_dt_c.Rows.Count;i++)// chay dong bang con
			{
				for (int j=0; j<b_dt_m.Rows.Count;j++)// chay dong bang me
				{
					ok=true;
					for (int k=0; k<a_ten.Length;k++)
						if (b_dt_m.Rows[j][a_ten[k]].ToString()!=b_dt_c.Rows[i][a_ten[k]].ToString())
						{
							ok=false;
							break;
						}
					if (ok)
					{
						for (int k=0;k<a_cot.Length;k++) b_dt_m.Rows[j][a_cot[k]]=b_dt_c.Rows[i][a_cot[k]];
					}
				}
			}
			b_dt_m.AcceptChanges();
		}
		//--------dien gia tri
		public static void P_DAT_GTRI(ref DataTable b_dt, string b_ten, object b_gtri)
		//========================================
		{
			// Writes the same value into one column of every row.
			for (int i=0; i<b_dt.Rows.Count;i++) b_dt.Rows[i][b_ten]=b_gtri;
			b_dt.AcceptChanges();
		}

		public static void P_DAT_GTRI(ref DataTable b_dt, string[] a_ten, object[] a_gtri)
		//==========================================
		{
			// Every row gets all the a_ten fields set to their paired values.
			for (int i=0; i<b_dt.Rows.Count;i++)
			{
				for (int j=0; j<a_ten.Length;j++) b_dt.Rows[i][a_ten[j]]=a_gtri[j];
			}
			b_dt.AcceptChanges();
		}

		public static void P_DAT_GTRI(ref DataTable b_dt, string b_ten, object b_gtri, int b_hang)
		//=========================================
		{
			// Sets one cell; b_hang must be an existing row index.
			b_dt.Rows[b_hang][b_ten]=b_gtri;
			b_dt.AcceptChanges();
		}

		public static void P_DAT_GTRI(ref DataTable b_dt, string[] a_ten, object[] a_gtri, int b_hang)
		//===========================================
		{
			// Sets several fields of row b_hang, paired by position.
			for (int i=0; i<a_ten.Length;i++) b_dt.Rows[b_hang][a_ten[i]]=a_gtri[i];
			b_dt.AcceptChanges();
		}

		public static void P_DAT_GTRI(ref DataTable b_dt_m, DataTable b_dt_c)
		//========================================
		{
		int dong;
			for (int i=0; i<b_dt_c.Columns.Count;i++)
			{
				// Copies b_dt_c's first row into every b_dt_m row for each column name the two
				// share, ignoring case. b_dt_c must have a row whenever a name matches and b_dt_m
				// has rows.
				dong=Fi_TIM_COL(b_dt_m,b_dt_c.Columns[i].ColumnName);
				if (dong>-1)
					for (int j=0; j<b_dt_m.Rows.Count;j++) b_dt_m.Rows[j][dong]=b_dt_c.Rows[0][i];
			}
			b_dt_m.AcceptChanges();
		}

		public static void P_DAT_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, int b_hang)
		//========================================
		{
		int dong;
			for (int i=0; i<b_dt_c.Columns.Count;i++)
			{
				// Copies b_dt_c's first row into row b_hang only, for each shared column name.
				dong=Fi_TIM_COL(b_dt_m,b_dt_c.Columns[i].ColumnName);
				if (dong>-1)
					b_dt_m.Rows[b_hang][dong]=b_dt_c.Rows[0][i];
			}
			b_dt_m.AcceptChanges();
		}

		public static void P_DAT_GTRI(ref DataTable b_dt_m, DataTable b_dt_c, string b_ten)
		//===============================================================
		{
		// Performs the same key-based merge as the single-key P_THAY_GTRI(b_dt_m, b_dt_c, b_ten)
		// overload.
		int vi_tri_m;
		string ten_c;
			for (int i=0; i<b_dt_c.Rows.Count;i++)// chay dong bang con
			{
				for (int j=0; j<b_dt_m.Rows.Count;j++)// chay dong bang me
					if (b_dt_m.Rows[j][b_ten].ToString()==b_dt_c.Rows[i][b_ten].ToString())
					{
						for (int k=0;k<b_dt_c.Columns.Count;k++)
						{
							ten_c=b_dt_c.Columns[k].ColumnName;
							if (ten_c!=b_ten)
							{
								vi_tri_m=Fi_TIM_COL(b_dt_m,ten_c);
								if (vi_tri_m>-1) b_dt_m.Rows[j][vi_tri_m]=b_dt_c.Rows[i][k];
							}
						}
					}
			}
			b_dt_m.AcceptChanges();
		}

		//------------chep cot
		public static void P_CH_GTRI(ref DataTable b_dt, string b_ten, string b_khac)
		//=========================================
		{
			// Copies column b_ten into b_khac row by row; P_DOI_VTRI uses it for its swap.
			foreach (DataRow dr in b_dt.Rows) dr[b_khac]=dr[b_ten];
			b_dt.AcceptChanges();
		}

		// thay o chu ------------
		public static void P_CH_CHU(ref DataTable b_dt, string b_cot)
		//========================================
		{
		// Adds the prefix N' to non-empty values that do not already start with it, so running it
		// again changes nothing; DBNull becomes "". Example: "abc" becomes "N'abc", and "N'abc"
		// stays as it is.
		string gia_tri;
			foreach (DataRow dr in b_dt.Rows)
			{
				if (dr[b_cot] is DBNull) dr[b_cot]="";
				else
				{
					gia_tri=chuyen.OBJ_S(dr[b_cot]);
					if (gia_tri!="" && gia_tri.IndexOf("N'")!=0)
						dr[b_cot]="N'"+gia_tri;
				}
			}
			b_dt.AcceptChanges();
		}

		public static void P_CH_CHU(ref DataTable b_dt, string[] a_cot)
		//========================================
		{
			// Applies the single-column version to each name in turn.
			for (int i=0; i<a_cot.Length;i++)  P_CH_CHU(ref b_dt,a_cot[i]);
			b_dt.AcceptChanges();
		}

		// thay o blank ------------
		public static void P_CH_BLANK(ref DataTable b_dt, string b_cot)
		//=========================================
		{
			// DBNull becomes a single space; other values are rewritten through chuyen.OBJ_S with
			// " " as its second argument.
			foreach (DataRow dr in b_dt.Rows)
			{
				if (dr[b_cot] is DBNull) dr[b_cot]=" ";
				else dr[b_cot]=chuyen.OBJ_S(dr[b_cot]," ");
			}
			b_dt.AcceptChanges();
		}

		public static void P_CH_BLANK(ref DataTable b_dt, string[] a_cot)
		//=========================================
		{
			for (int i=0; i<a_cot.Length;i++)  P_CH_BLANK(ref b_dt,a_cot[i]);
			b_dt.AcceptChanges();
		}

		public static void P_CH_BLANK(ref DataTable b_dt, string b_cot, string b_gtri)
		//=========================================
		{
			// Same as the overload above, but with b_gtri instead of a space.
			foreach (DataRow dr in b_dt.Rows)
			{
				if (dr[b_cot] is DBNull) dr[b_cot]=b_gtri;
				else dr[b_cot]=chuyen.OBJ_S(dr[b_cot],b_gtri);
			}
			b_dt.AcceptChanges();
		}

		public static void P_CH_BLANK(ref DataTable b_dt, string[] a_cot, string[] a_gtri)
		//=========================================
		{
			// a_cot and a_gtri are paired by position.
			for (int i=0; i<a_cot.Length;i++)  P_CH_BLANK(ref b_dt,a_cot[i],a_gtri[i]);
			b_dt.AcceptChanges();
		}
		//------------SO CNG----------------
		public static void P_SO_CNG(ref DataTable b_dt, string b_cot)
		//=========================================
		{
			// Turns b_cot into a string column holding chuyen.SO_CNG results while keeping its
			// position. A clone of the schema gets b_cot switched to string. The original column
			// is renamed to b_cot_sss, and a new string b_cot is added at the end, filled, and the
			// old column dropped. The rows are then copied by name into the clone, which replaces
			// the caller's reference. The value is cast to int, which truncates toward zero, so
			// 12.7 is passed as 12.
			DataTable pb_dt;
			pb_dt=b_dt.Clone();
			pb_dt.Columns[b_cot].DataType=typeof(string);
			string tmp=b_cot+"_sss";
			P_DOI_TENCOL(ref b_dt,b_cot,tmp);
			P_THEM_COL(ref b_dt,b_cot,"");
			// tmp holds the old numeric values under the name b_cot_sss; no column of that name
			// may exist beforehand.
			foreach (DataRow dr in b_dt.Rows) dr[b_cot]=chuyen.SO_CNG((int)chuyen.OBJ_N(dr[tmp]));
			P_BO_COT(ref b_dt,tmp);
			b_dt.AcceptChanges();
			P_THEM_HANG(ref pb_dt, b_dt);
			b_dt=pb_dt;
		}

		/// <summary>
		/// Replaces each cell with chuyen.CNG_SO of its text, in place, so the column's type must
		/// accept the result.
		/// </summary>
		public static void P_CNG_CSO(ref DataTable b_dt, string b_cot)
		//=========================================
		{
			foreach (DataRow dr in b_dt.Rows) dr[b_cot]=chuyen.CNG_SO(chuyen.OBJ_S(dr[b_cot]));
			b_dt.AcceptChanges();
		}

		/// <summary>
		/// Replaces each cell with chuyen.CSO_CNG of its text, in place.
		/// </summary>
		public static void P_CSO_CNG(ref DataTable b_dt, string b_cot)
		//=========================================
		{
			foreach (DataRow dr in b_dt.Rows) dr[b_cot]=chuyen.CSO_CNG(chuyen.OBJ_S(dr[b_cot]));
			b_dt.AcceptChanges();
		}
		//------------Chuyen tu tren xuong
		public static void P_TENCOL_LOW(ref DataTable b_dt)
		//=========================================
		{
			// Lower-cases every column name. Two names that differ only in case would end up with
			// the same name.
			for (int i=0; i<b_dt.Columns.Count;i++)  b_dt.Columns[i].ColumnName=b_dt.Columns[i].ColumnName.ToLower();
			b_dt.AcceptChanges();
		}
		//----------trunng chuyen cot

		public static void P_CHUYEN_UNI(ref DataTable b_dt, string[] b_ttruong)
		//=========================================
		{
			// Adds the prefix N' to every listed cell without condition, unlike P_CH_CHU, so a
			// second run gives N'N'.
			for (int i=0; i<b_dt.Rows.Count;i++)
				for (int j=0; j<b_ttruong.Length;j++)
					b_dt.Rows[i][b_ttruong[j]]="N'"+chuyen.OBJ_S(b_dt.Rows[i][b_ttruong[j]]);
			b_dt.AcceptChanges();
		} 
		//============= kt
	}
}
