using System;
using System.Globalization;

namespace Cthuvien
{
	/// <summary>
	/// Builds the pieces of the SQL text that dbxly and DbHelper put together: the where list (P_WH),
	/// the set list (P_UP) and the values list (P_IN). A field name carries its operator ("ma=",
	/// "ngay>="); one that has none is compared with "=".
	/// </summary>
	public class dbtso
	{
		public static void P_WH(ref string b_noi, string b_truong, Object b_gtri)
		{
			if (b_noi != "") b_noi += " and ";
			b_noi += Fs_TRUONG(b_truong) + Fs_GTRI(b_gtri);
		}

		public static void P_WH(ref string b_noi, string[] a_truong, Object[] a_gtri)
		{
			for (int li_i = 0; li_i < a_truong.Length; li_i++) P_WH(ref b_noi, a_truong[li_i], a_gtri[li_i]);
		}

		public static void P_UP(ref string b_up, string b_truong, Object b_gtri)
		{
			if (b_up != "") b_up += ",";
			b_up += Fs_TRUONG(b_truong) + Fs_GTRI(b_gtri);
		}

		public static void P_UP(ref string b_up, string[] a_truong, Object[] a_gtri)
		{
			for (int li_i = 0; li_i < a_truong.Length; li_i++) P_UP(ref b_up, a_truong[li_i], a_gtri[li_i]);
		}

		public static void P_IN(ref string b_tu, Object b_gtri)
		{
			if (b_tu != "") b_tu += ",";
			b_tu += Fs_GTRI(b_gtri);
		}

		public static void P_IN(ref string b_tu, Object[] a_gtri)
		{
			for (int li_i = 0; li_i < a_gtri.Length; li_i++) P_IN(ref b_tu, a_gtri[li_i]);
		}

		private static string Fs_TRUONG(string b_truong)
		{
			string ls_tr = b_truong.TrimEnd();
			char lc = ls_tr.Length == 0 ? ' ' : ls_tr[ls_tr.Length - 1];
			return (lc == '=' || lc == '<' || lc == '>' || b_truong.EndsWith(" ")) ? b_truong : b_truong + "=";
		}

		private static string Fs_GTRI(Object b_gtri)
		{
			if (b_gtri == null || b_gtri is DBNull) return "null";
			if (b_gtri is string) return "'" + ((string)b_gtri).Replace("'", "''") + "'";
			if (b_gtri is DateTime) return "'" + ((DateTime)b_gtri).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + "'";
			if (b_gtri is bool) return (bool)b_gtri ? "1" : "0";
			return Convert.ToString(b_gtri, CultureInfo.InvariantCulture);
		}
	}
}
