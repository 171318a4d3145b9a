/*
 * Calls Oracle PL/SQL procedures through anonymous blocks and returns their output parameters or
 * ref cursor results as single values, object arrays, DataTables or DataSets. The call methods
 * share one path: they read the record returned by se.Fse_KTRA, open a connection with Fcn_KNOI,
 * add output parameters through P_THEM_PAR, and splice the procedure name and the input text into
 * a "Begin dbo.proc(...); end;" block. They then execute the block, read the outputs, and clear
 * the parameters and close the connection in finally blocks. Methods without the FT prefix pass
 * ttin.tso as the first argument and the FT methods leave it out. Suffixes and overloads decide
 * where the literal inputs sit relative to the output placeholders.
 */
using System;
using Microsoft.Win32;
using System.Data;
using Oracle.DataAccess.Client;
using Oracle.DataAccess.Types;
namespace Cthuvien
{
	/// <summary>
	/// Holds no state. Each method that opens a connection through Fcn_KNOI closes it in a finally
	/// block before returning. The Fcn_KNOI overloads are the exception: they hand the open
	/// connection to their caller.
	/// </summary>
	public class dbora
	{
		/// <summary>
		/// Looks up the connection row for b_dns through kenh.Fdr_TSO_KNOI, uses its kn_s column as
		/// the connection string, and returns the connection already opened, so the caller owns it
		/// and must close it. An undeclared key throws before any connection object is created, and
		/// a failure inside Open propagates unchanged.
		/// </summary>
		public static OracleConnection Fcn_KNOI(string b_dns)
		{
			DataRow dr_kn = kenh.Fdr_TSO_KNOI(b_dns);
			if (dr_kn == null)
				throw new Exception("loi:Chưa khai báo mã kết nối:loi");

			OracleConnection cn = new OracleConnection();
			cn.ConnectionString = chuyen.OBJ_S(dr_kn["kn_s"]);
			cn.Open();

			return cn;
		}

		public static OracleConnection Fcn_KNOI()
		{
			// Only the dns field of the record returned by se.Fse_KTRA is used here; it picks the
			// connection row.
			se.se_nsd ttin = se.Fse_KTRA();
			OracleConnection cn = Fcn_KNOI(ttin.dns);

			return cn;
		}

        /// <summary>
        /// Maps one type letter to an Oracle parameter type. For example, 'N' gives Double and 'R'
        /// gives RefCursor. Any letter not listed, including 'S', falls to Varchar2. The type
        /// strings given to the array-returning methods are read one character per parameter
        /// through this table.
        /// </summary>
        public static OracleDbType F_KIEU(char b_kieu)
        {
            switch (b_kieu)
            {
                case 'D':
                    return OracleDbType.Date;
                case 'T':
                    return OracleDbType.TimeStamp;
                case 'N':
                    return OracleDbType.Double;
                case 'I':
                    return OracleDbType.Int32;
                case 'R':
                    return OracleDbType.RefCursor;
                case 'U':
                    return OracleDbType.NVarchar2;
                default:
                    return OracleDbType.Varchar2;
            }
        }

        /// <summary>
        /// Adds one output parameter. Because ODP.NET binds by position unless BindByName is set,
        /// it must be added in the same order as its placeholder appears in the command text.
        /// </summary>
        public static void P_THEM_PAR(ref OracleCommand b_lenh, string b_ten, char b_kieu)
        {
            OracleParameter pr = new OracleParameter(b_ten, F_KIEU(b_kieu), ParameterDirection.Output);
            // Only the letters 'S' and 'U' get a 4000-character buffer, which string outputs need
            // to receive text. Other letters that fall to Varchar2 in F_KIEU get no size here.
            if (b_kieu == 'S' || b_kieu == 'U')
                pr.Size = 4000;
            b_lenh.Parameters.Add(pr);
        }

        /// <summary>
        /// Adds b_lap output parameters whose names end in 1 to b_lap, so b_ten "cs" with b_lap 3
        /// gives cs1, cs2 and cs3. A zero or negative count adds nothing.
        /// </summary>
        public static void P_THEM_PAR(ref OracleCommand b_lenh, string b_ten, char b_kieu, int b_lap)
        {
            for (int _vi = 1; _vi <= b_lap; _vi++)
                P_THEM_PAR(ref b_lenh, b_ten + _vi.ToString(), b_kieu);
        }

        /// <summary>
        /// Pairs names and type letters by index. a_kieu must be at least as long as a_ten, or the
        /// loop throws IndexOutOfRangeException.
        /// </summary>
        public static void P_THEM_PAR(ref OracleCommand b_lenh, string[] a_ten, char[] a_kieu)
        {
            for (int i = 0; i < a_ten.Length; i++)
                P_THEM_PAR(ref b_lenh, a_ten[i], a_kieu[i]);
        }

        /// <summary>
        /// Adds a parameter that also carries a value in. The direction letter 'I' gives Input, and
        /// any other letter gives InputOutput.
        /// </summary>
        public static void P_THEM_PAR(ref OracleCommand b_lenh, string b_ten, char b_kieu, char b_huong, object b_gtri)
        {
            OracleParameter pr = new OracleParameter(b_ten, F_KIEU(b_kieu));
            pr.Direction = b_huong == 'I' ? ParameterDirection.Input : ParameterDirection.InputOutput;
            if (b_kieu == 'S' || b_kieu == 'U')
                pr.Size = 4000;
            pr.Value = b_gtri;

            b_lenh.Parameters.Add(pr);
        }

        /// <summary>
        /// All four arrays are read with the same index, and each must be at least as long as
        /// a_ten.
        /// </summary>
        public static void P_THEM_PAR(ref OracleCommand b_lenh, string[] a_ten, char[] a_kieu, char[] a_huong, object[] a_gtri)
        {
            for (int i = 0; i < a_ten.Length; i++)
                P_THEM_PAR(ref b_lenh, a_ten[i], a_kieu[i], a_huong[i], a_gtri[i]);
        }

        /// <summary>
        /// Binds a_gtri as a PL/SQL associative array input. Size is the element count, so a
        /// three-element array sends three entries, and an empty array sends none.
        /// </summary>
        public static void P_THEM_PAR(ref OracleCommand b_lenh, string b_ten, char b_kieu, object[] a_gtri)
        {
            OracleParameter pr = new OracleParameter(b_ten, F_KIEU(b_kieu), ParameterDirection.Input);
            // Setting CollectionType makes ODP.NET send the object array as an index-by table
            // rather than as one scalar value.
            pr.CollectionType = OracleCollectionType.PLSQLAssociativeArray;
            pr.Size = a_gtri.Length;
            pr.Value = a_gtri;

            b_lenh.Parameters.Add(pr);
        }

        /// <summary>
        /// Works like the associative-array input above, but the parameter is InputOutput and every
        /// element gets the same bind width b_rong. For example, three elements with b_rong 50 give
        /// ArrayBindSize {50, 50, 50}.
        /// </summary>
        public static void P_THEM_PAR(ref OracleCommand b_lenh, string b_ten, char b_kieu, object[] a_gtri, int b_rong)
        {
            OracleParameter pr = new OracleParameter(b_ten, F_KIEU(b_kieu), ParameterDirection.InputOutput); ;

            // ArrayBindSize needs one width per element, so this array has the same length as
            // a_gtri.
            int[] length = new int[a_gtri.Length];
            for (int i = 0; i < a_gtri.Length; i++)
                length[i] = b_rong;

            pr.CollectionType = OracleCollectionType.PLSQLAssociativeArray;
            pr.Size = a_gtri.Length;
            pr.Value = a_gtri;
            pr.ArrayBindSize = length;

            b_lenh.Parameters.Add(pr);
        }

        /// <summary>
        /// Fills a new DataSet through an OracleDataAdapter over the given command. Fill executes
        /// the command itself, and each ref cursor output becomes one table in parameter order.
        /// </summary>
        public static DataSet F_TRA_DS(OracleCommand b_lenh)
        {
            DataSet ds = new DataSet();

            OracleDataAdapter da = new OracleDataAdapter(b_lenh);
            da.Fill(ds);

            return ds;
        }

		/// <summary>
		/// Runs a procedure that returns nothing, passing ttin.tso and then the text of b_obj. With
		/// tso "t", dbo "d" and b_ham "p", the block reads Begin d.p(t,x); end; where x is the text
		/// that chuyen.OBJ_C produced.
		/// </summary>
		public static void P_GOIHAM(object b_obj, string b_ham)
		{
			se.se_nsd ttin = se.Fse_KTRA();
			OracleConnection cn = Fcn_KNOI();
			try
			{
				// The converted text is spliced into the call exactly as it comes, so it must
				// already be a valid PL/SQL argument expression; inputs never go through bind
				// parameters.
				string s_dk = "," + chuyen.OBJ_C(b_obj);

				//Tao lệnh
				OracleCommand lenh = new OracleCommand();
				lenh.Connection = cn;
				// ttin.dbo qualifies the procedure name, and b_ham is inserted as given between
				// the dot and the opening parenthesis.
				lenh.CommandText = "Begin " + ttin.dbo + "."
					+ b_ham + "(" + ttin.tso + s_dk + "); end;";

				//Thực thi lệnh
				lenh.ExecuteNonQuery();
			}
			finally
			{
				// Closing in finally releases the connection even when the procedure raises an
				// Oracle error; that error still reaches the caller.
				cn.Close();
			}
		}

        /// <summary>
        /// Array form of P_GOIHAM. Each element's text is appended after ttin.tso with a leading
        /// comma, so an empty array calls the procedure with ttin.tso alone.
        /// </summary>
        public static void P_GOIHAM(object[] a_obj, string b_ham)
        {
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                string s_dk = "";
                // Every element gets a leading comma because ttin.tso already opens the argument
                // list.
                for (int i = 0; i < a_obj.Length; i++)
                    s_dk += "," + chuyen.OBJ_C(a_obj[i]);

                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                lenh.CommandText = "Begin " + ttin.dbo + "."
                    + b_ham + "(" + ttin.tso + s_dk + "); end;";

                //Thực thi lệnh
                lenh.ExecuteNonQuery();
            }
            finally
            {
                cn.Close();
            }
        }

        /// <summary>
        /// Calls a procedure whose arguments are ttin.tso followed by one output placeholder, :kq.
        /// It returns that output's value, typed by the letter b_loai through F_KIEU.
        /// </summary>
        public static object Fobj_LKE(char b_loai, string b_ham)
        {
            object b_kq = DBNull.Value;
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                // The output is added before CommandText is set. Only the order of addition
                // matters for binding, and here it is the single placeholder.
                P_THEM_PAR(ref lenh, "kq", b_loai);
                // The empty prefix leaves no inputs, so the list is (tso,:kq).
                string s_ds = "" + ",:kq";
                lenh.CommandText = "Begin " + ttin.dbo + "."
                    + b_ham + "(" + ttin.tso + s_ds + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    // The value is read inside the try, before the finally block clears the
                    // collection; after Clear the name lookup would no longer find kq.
                    b_kq = lenh.Parameters["kq"].Value;
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_kq;
        }

		/// <summary>
		/// One literal input sits between ttin.tso and the output, giving Begin
		/// dbo.ham(tso,&lt;input&gt;,:kq); end;.
		/// </summary>
		public static object Fobj_LKE(object b_obj, char b_loai, string b_ham)
		{
			object b_kq = DBNull.Value;
			se.se_nsd ttin = se.Fse_KTRA();
			OracleConnection cn = Fcn_KNOI();
			try
			{
				//Tao lệnh
				OracleCommand lenh = new OracleCommand();
				lenh.Connection = cn;
				P_THEM_PAR(ref lenh, "kq", b_loai);
                // The input text is spliced in with no quoting here; chuyen.OBJ_C alone decides
                // how it looks in the block.
                string s_ds = "," + chuyen.OBJ_C(b_obj) + ",:kq";
				lenh.CommandText = "Begin " + ttin.dbo + "."
									+ b_ham + "(" + ttin.tso + s_ds + "); end;";

				//Thực thi lệnh
				try
				{
					lenh.ExecuteNonQuery();
					b_kq = lenh.Parameters["kq"].Value;
				}
				finally
				{
					lenh.Parameters.Clear();
				}
			}
			finally
			{
				cn.Close();
			}

			return b_kq;
		}

        /// <summary>
        /// Inputs go in array order, then the output. Two elements give
        /// (tso,&lt;a0&gt;,&lt;a1&gt;,:kq), and an empty array gives (tso,:kq).
        /// </summary>
        public static object Fobj_LKE(object[] a_obj, char b_loai, string b_ham)
        {
            object b_kq = DBNull.Value;
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                P_THEM_PAR(ref lenh, "kq", b_loai);
                string s_dk = "";
                for (int i = 0; i < a_obj.Length; i++)
                    s_dk += "," + chuyen.OBJ_C(a_obj[i]);
                // The output placeholder is appended after the loop so that it is always the last
                // argument.
                s_dk += ",:kq";
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(" + ttin.tso + s_dk + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    b_kq = lenh.Parameters["kq"].Value;
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_kq;
        }

        /// <summary>
        /// Returns several outputs at once, one per character of b_loai. For example, "ND" binds
        /// :kq0 as Double and :kq1 as Date, and the result array holds their values in that order.
        /// An empty b_loai gives an empty array and a call with ttin.tso alone.
        /// </summary>
        public static object[] Faobj_LKE(string b_loai, string b_ham)
		{
			// The result array is sized from the type string before the call, so its indexes line
			// up with kq0, kq1 and so on.
			char[] a_loai = b_loai.ToCharArray();
			object[] a_kq = new object[a_loai.Length];
			se.se_nsd ttin = se.Fse_KTRA();
			OracleConnection cn = Fcn_KNOI();
			try
			{
				//Tao lệnh
				OracleCommand lenh = new OracleCommand();
				lenh.Connection = cn;
				string s_ds = "";
				// Parameter names and placeholders share the zero-based index, so the lookup after
				// execution finds kq0, kq1 and the rest.
				for (int _vi = 0; _vi < a_loai.Length; _vi++)
				{
					string s_vt = _vi.ToString().Trim();
					P_THEM_PAR(ref lenh, "kq" + s_vt, a_loai[_vi]);
					s_ds += ",:kq" + s_vt;
				}
				lenh.CommandText = "Begin " + ttin.dbo + "."
									 + b_ham + "(" + ttin.tso + s_ds + "); end;";

				//Thực thi lệnh
				try
				{
					lenh.ExecuteNonQuery();
					// Values are copied out in index order while the parameters still exist; the
					// finally block clears them afterwards.
					for (int _vi = 0; _vi < a_loai.Length; _vi++)
						a_kq[_vi] = lenh.Parameters["kq" + _vi.ToString().Trim()].Value;
				}
				finally
				{
					lenh.Parameters.Clear();
				}
			}
			finally
			{
				cn.Close();
			}

			return a_kq;
		}

		/// <summary>
		/// Same as the form above, with one literal input placed between ttin.tso and the first
		/// output placeholder.
		/// </summary>
		public static object[] Faobj_LKE(object b_obj, string b_loai, string b_ham)
		{
			char[] a_loai = b_loai.ToCharArray();
			object[] a_kq = new object[a_loai.Length];
			se.se_nsd ttin = se.Fse_KTRA();
			OracleConnection cn = Fcn_KNOI();
			try
			{
				//Tao lệnh
				OracleCommand lenh = new OracleCommand();
				lenh.Connection = cn;
				// The input follows ttin.tso, so the text starts with a comma; the outputs are
				// appended after it.
				string s_ds = "," + chuyen.OBJ_C(b_obj);
				for (int _vi = 0; _vi < a_loai.Length; _vi++)
				{
					string s_vt = _vi.ToString().Trim();
					P_THEM_PAR(ref lenh, "kq" + s_vt, a_loai[_vi]);
					s_ds += ",:kq" + s_vt;
				}
				lenh.CommandText = "Begin " + ttin.dbo + "."
									 + b_ham + "(" + ttin.tso + s_ds + "); end;";

				//Thực thi lệnh
				try
				{
					lenh.ExecuteNonQuery();
					for (int _vi = 0; _vi < a_loai.Length; _vi++)
						a_kq[_vi] = lenh.Parameters["kq" + _vi.ToString().Trim()].Value;
				}
				finally
				{
					lenh.Parameters.Clear();
				}
			}
			finally
			{
				cn.Close();
			}

			return a_kq;
		}

        /// <summary>
        /// Inputs from a_obj come first, in order, followed by the outputs described by b_loai.
        /// </summary>
        public static object[] Faobj_LKE(object[] a_obj, string b_loai, string b_ham)
        {
            char[] a_loai = b_loai.ToCharArray();
            object[] a_kq = new object[a_loai.Length];
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                string s_ds = "";
                // All inputs are written before any output placeholder, so two inputs and "NN"
                // give (tso,<a0>,<a1>,:kq0,:kq1).
                for (int i = 0; i < a_obj.Length; i++)
                    s_ds += "," + chuyen.OBJ_C(a_obj[i]);
                for (int _vi = 0; _vi < a_loai.Length; _vi++)
                {
                    string s_vt = _vi.ToString().Trim();
                    P_THEM_PAR(ref lenh, "kq" + s_vt, a_loai[_vi]);
                    s_ds += ",:kq" + s_vt;
                }
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                     + b_ham + "(" + ttin.tso + s_ds + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    for (int _vi = 0; _vi < a_loai.Length; _vi++)
                        a_kq[_vi] = lenh.Parameters["kq" + _vi.ToString().Trim()].Value;
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return a_kq;
        }

        /// <summary>
        /// Calls a procedure whose arguments are ttin.tso and a single ref cursor, :cs1, and
        /// returns the rows of that cursor as a DataTable.
        /// </summary>
        public static DataTable Fdt_LKE(string b_ham)
        {
            DataTable b_dt = new DataTable();
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                // 'R' maps to RefCursor, and P_THEM_PAR makes it an Output parameter so that the
                // adapter can read the cursor.
                P_THEM_PAR(ref lenh, "cs1", 'R');
                string s_ds = "";
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(" + ttin.tso + s_ds + ",:cs1); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    // Only the first table of the filled DataSet is kept. Copy gives a table that
                    // is detached from the temporary DataSet.
                    b_dt = F_TRA_DS(lenh).Tables[0].Copy();
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_dt;
        }

		/// <summary>
		/// The _S forms place the literal input before the cursor: (tso,&lt;input&gt;,:cs1).
		/// </summary>
		public static DataTable Fdt_LKE_S(object b_obj, string b_ham)
		{
			DataTable b_dt = new DataTable();
			se.se_nsd ttin = se.Fse_KTRA();
			OracleConnection cn = Fcn_KNOI();
			try
			{
				//Tao lệnh
				OracleCommand lenh = new OracleCommand();
				lenh.Connection = cn;
				P_THEM_PAR(ref lenh, "cs1", 'R');
				// The cursor placeholder is last, so the procedure's cursor argument must follow
				// its input argument.
				string s_ds = "," + chuyen.OBJ_C(b_obj) + ",:cs1";
				lenh.CommandText = "Begin " + ttin.dbo + "."
									+ b_ham + "(" + ttin.tso + s_ds + "); end;";

				//Thực thi lệnh
				try
				{
					lenh.ExecuteNonQuery();
					b_dt = F_TRA_DS(lenh).Tables[0].Copy();
				}
				finally
				{
					lenh.Parameters.Clear();
				}
			}
			finally
			{
				cn.Close();
			}

			return b_dt;
		}

        /// <summary>
        /// Inputs go in array order, with the cursor placeholder last. An empty array gives
        /// (tso,:cs1).
        /// </summary>
        public static DataTable Fdt_LKE_S(object[] a_obj, string b_ham)
        {
            DataTable b_dt = new DataTable();
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                P_THEM_PAR(ref lenh, "cs1", 'R');
                string s_ds = "";
                for (int _vi = 0; _vi < a_obj.Length; _vi++)
                    s_ds += "," + chuyen.OBJ_C(a_obj[_vi]);
                // The cursor is appended after every input.
                s_ds += ",:cs1";
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(" + ttin.tso + s_ds + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    b_dt = F_TRA_DS(lenh).Tables[0].Copy();
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_dt;
        }

		/// <summary>
		/// The _T forms put the cursor right after ttin.tso, with the literal input after it:
		/// (tso,:cs1,&lt;input&gt;).
		/// </summary>
		public static DataTable Fdt_LKE_T(object b_obj, string b_ham)
		{
			DataTable b_dt = new DataTable();
			se.se_nsd ttin = se.Fse_KTRA();
			OracleConnection cn = Fcn_KNOI();
			try
			{
				//Tao lệnh
				OracleCommand lenh = new OracleCommand();
				lenh.Connection = cn;
				P_THEM_PAR(ref lenh, "cs1", 'R');
				// The cursor placeholder comes before the input here, the reverse of the _S forms.
				string s_ds = ",:cs1," + chuyen.OBJ_C(b_obj);
				lenh.CommandText = "Begin " + ttin.dbo + "."
									+ b_ham + "(" + ttin.tso + s_ds + "); end;";

				//Thực thi lệnh
				try
				{
					lenh.ExecuteNonQuery();
					b_dt = F_TRA_DS(lenh).Tables[0].Copy();
				}
				finally
				{
					lenh.Parameters.Clear();
				}
			}
			finally
			{
				cn.Close();
			}

			return b_dt;
		}

        /// <summary>
        /// Cursor first, then each array element in order. Two elements give
        /// (tso,:cs1,&lt;a0&gt;,&lt;a1&gt;).
        /// </summary>
        public static DataTable Fdt_LKE_T(object[] a_obj, string b_ham)
        {
            DataTable b_dt = new DataTable();
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                P_THEM_PAR(ref lenh, "cs1", 'R');
                // The text starts with the cursor placeholder, so each input only needs its own
                // leading comma.
                string s_ds = ",:cs1";
                for (int _vi = 0; _vi < a_obj.Length; _vi++)
                    s_ds += "," + chuyen.OBJ_C(a_obj[_vi]);
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(" + ttin.tso + s_ds + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    b_dt = F_TRA_DS(lenh).Tables[0].Copy();
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_dt;
        }

        /// <summary>
        /// Returns b_so_cs ref cursors as the tables of one DataSet. The parameters are named cs1
        /// to csN, while the placeholders are :cs0 to :cs(N-1). Binding by position links the Nth
        /// parameter to the Nth placeholder; for example, b_so_cs 2 gives (tso,:cs0,:cs1).
        /// </summary>
        public static DataSet Fds_LKE(int b_so_cs, string b_ham)
        {
            DataSet b_ds = new DataSet();
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                P_THEM_PAR(ref lenh, "cs", 'R', b_so_cs);
                string s_ds = "";
                // Placeholders use zero-based suffixes, and each one gets a leading comma after
                // ttin.tso.
                for (int _vi = 0; _vi < b_so_cs; _vi++)
                    s_ds += ",:cs" + _vi.ToString().Trim();
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(" + ttin.tso + s_ds + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    // The whole DataSet is returned, with one table per cursor in placeholder
                    // order.
                    b_ds = F_TRA_DS(lenh);
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_ds;
        }

		/// <summary>
		/// One literal input after ttin.tso, then the cursor placeholders.
		/// </summary>
		public static DataSet Fds_LKE(object b_obj, int b_so_cs, string b_ham)
		{
			DataSet b_ds = new DataSet();
			se.se_nsd ttin = se.Fse_KTRA();
			OracleConnection cn = Fcn_KNOI();
			try
			{
				//Tao lệnh
				OracleCommand lenh = new OracleCommand();
				lenh.Connection = cn;
				P_THEM_PAR(ref lenh, "cs", 'R', b_so_cs);
				// The input is written first, so the cursor placeholders follow it:
				// (tso,<input>,:cs0,...).
				string s_ds = "," + chuyen.OBJ_C(b_obj);
				for (int _vi = 0; _vi < b_so_cs; _vi++)
					s_ds += ",:cs" + _vi.ToString().Trim();
				lenh.CommandText = "Begin " + ttin.dbo + "."
									+ b_ham + "(" + ttin.tso + s_ds + "); end;";

				//Thực thi lệnh
				try
				{
					lenh.ExecuteNonQuery();
					b_ds = F_TRA_DS(lenh);
				}
				finally
				{
					lenh.Parameters.Clear();
				}
			}
			finally
			{
				cn.Close();
			}

			return b_ds;
		}

        /// <summary>
        /// All inputs first, in array order, then the b_so_cs cursor placeholders.
        /// </summary>
        public static DataSet Fds_LKE(object[] a_obj, int b_so_cs, string b_ham)
        {
            DataSet b_ds = new DataSet();
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                P_THEM_PAR(ref lenh, "cs", 'R', b_so_cs);
                string s_ds = "";
                for (int i = 0; i < a_obj.Length; i++)
                    s_ds += "," + chuyen.OBJ_C(a_obj[i]);
                // Cursor placeholders are appended only after every input has been written.
                for (int _vi = 0; _vi < b_so_cs; _vi++)
                    s_ds += ",:cs" + _vi.ToString().Trim();
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(" + ttin.tso + s_ds + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    b_ds = F_TRA_DS(lenh);
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_ds;
        }

		/// <summary>
		/// Cursor placeholders come first and the single literal input after them. For example,
		/// b_so_cs 2 gives (tso,:cs0,:cs1,&lt;input&gt;).
		/// </summary>
		public static DataSet Fds_LKE_T(object b_obj, int b_so_cs, string b_ham)
		{
			DataSet b_ds = new DataSet();
			se.se_nsd ttin = se.Fse_KTRA();
			OracleConnection cn = Fcn_KNOI();
			try
			{
				//Tao lệnh
				OracleCommand lenh = new OracleCommand();
				lenh.Connection = cn;
				P_THEM_PAR(ref lenh, "cs", 'R', b_so_cs);
				string s_ds = "";
				for (int _vi = 0; _vi < b_so_cs; _vi++)
					s_ds += ",:cs" + _vi.ToString().Trim();
				// The input is appended after the last cursor placeholder.
				s_ds += "," + chuyen.OBJ_C(b_obj);
				lenh.CommandText = "Begin " + ttin.dbo + "."
									+ b_ham + "(" + ttin.tso + s_ds + "); end;";

				//Thực thi lệnh
				try
				{
					lenh.ExecuteNonQuery();
					b_ds = F_TRA_DS(lenh);
				}
				finally
				{
					lenh.Parameters.Clear();
				}
			}
			finally
			{
				cn.Close();
			}

			return b_ds;
		}

        /// <summary>
        /// Cursors first, then every array element in order.
        /// </summary>
        public static DataSet Fds_LKE_T(object[] a_obj, int b_so_cs, string b_ham)
        {
            DataSet b_ds = new DataSet();
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                P_THEM_PAR(ref lenh, "cs", 'R', b_so_cs);
                string s_ds = "";
                for (int _vi = 0; _vi < b_so_cs; _vi++)
                    s_ds += ",:cs" + _vi.ToString().Trim();
                // Inputs follow all the cursor placeholders, each with a leading comma.
                for (int i = 0; i < a_obj.Length; i++)
                    s_ds += "," + chuyen.OBJ_C(a_obj[i]);
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(" + ttin.tso + s_ds + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    b_ds = F_TRA_DS(lenh);
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_ds;
        }

        /// <summary>
        /// The FT methods call the procedure without ttin.tso. Here the block passes only the
        /// output, as Begin dbo.ham(:kq); end;, while the record from se.Fse_KTRA still supplies
        /// the dbo prefix.
        /// </summary>
        public static object FTobj_LKE(char b_loai, string b_ham)
        {
            object b_kq = DBNull.Value;
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                P_THEM_PAR(ref lenh, "kq", b_loai);
                string s_ds = ":kq";
                // No leading comma is needed, because the output is the only argument.
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(" + s_ds + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    b_kq = lenh.Parameters["kq"].Value;
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_kq;
        }

		/// <summary>
		/// The input comes first, with no leading comma, since no ttin.tso precedes it:
		/// (&lt;input&gt;,:kq).
		/// </summary>
		public static object FTobj_LKE(object b_obj, char b_loai, string b_ham)
		{
			object b_kq = DBNull.Value;
			se.se_nsd ttin = se.Fse_KTRA();
			OracleConnection cn = Fcn_KNOI();
			try
			{
				//Tao lệnh
				OracleCommand lenh = new OracleCommand();
				lenh.Connection = cn;
				P_THEM_PAR(ref lenh, "kq", b_loai);
				// The output placeholder stays last, after the input text.
				string s_ds = chuyen.OBJ_C(b_obj) + ",:kq";
				lenh.CommandText = "Begin " + ttin.dbo + "."
									+ b_ham + "(" + s_ds + "); end;";

				//Thực thi lệnh
				try
				{
					lenh.ExecuteNonQuery();
					b_kq = lenh.Parameters["kq"].Value;
				}
				finally
				{
					lenh.Parameters.Clear();
				}
			}
			finally
			{
				cn.Close();
			}

			return b_kq;
		}

        /// <summary>
        /// Inputs go before :kq, but in reverse array order, because each step puts the next
        /// element at the front.
        /// </summary>
        public static object FTobj_LKE(object[] a_obj, char b_loai, string b_ham)
        {
            object b_kq = DBNull.Value;
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                P_THEM_PAR(ref lenh, "kq", b_loai);
                string s_ds = ":kq";
                for (int i = 0; i < a_obj.Length; i++)
                    s_ds = chuyen.OBJ_C(a_obj[i]) + "," + s_ds;
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(" + s_ds + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    b_kq = lenh.Parameters["kq"].Value;
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_kq;
        }

        /// <summary>
        /// Outputs only, without ttin.tso. gach is empty before the first placeholder and a comma
        /// after it, so "NS" gives (:kq0,:kq1).
        /// </summary>
        public static object[] FTaobj_LKE(string b_loai, string b_ham)
		{
			char[] a_loai = b_loai.ToCharArray();
			object[] a_kq = new object[a_loai.Length];
			se.se_nsd ttin = se.Fse_KTRA();
			OracleConnection cn = Fcn_KNOI();
			try
			{
				//Tao lệnh
				OracleCommand lenh = new OracleCommand();
				lenh.Connection = cn;
				string s_ds = "";
				string s_vt2;
				string gach = "";
				for (int _vi = 0; _vi < a_loai.Length; _vi++)
				{
					s_vt2 = _vi.ToString().Trim();
					P_THEM_PAR(ref lenh, "kq" + s_vt2, a_loai[_vi]);
					// The separator is added before each placeholder after the first, so the list
					// never starts with a comma.
					s_ds = s_ds + gach + ":kq" + s_vt2;
					gach = ",";
				}
				lenh.CommandText = "Begin " + ttin.dbo + "."
									+ b_ham + "(" + s_ds + "); end;";

				//Thực thi lệnh
				try
				{
					lenh.ExecuteNonQuery();
					for (int _vi = 0; _vi < a_loai.Length; _vi++)
						a_kq[_vi] = lenh.Parameters["kq" + _vi.ToString().Trim()].Value;
				}
				finally
				{
					lenh.Parameters.Clear();
				}
			}
			finally
			{
				cn.Close();
			}

			return a_kq;
		}

        /// <summary>
        /// The literal input opens the argument list, and each output placeholder follows it with a
        /// comma: (&lt;input&gt;,:kq0,...).
        /// </summary>
        public static object[] FTaobj_LKE(object b_obj, string b_loai, string b_ham)
        {
            char[] a_loai = b_loai.ToCharArray();
            object[] a_kq = new object[a_loai.Length];
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                // Starting from the input text means the first output placeholder needs its
                // leading comma.
                string s_ds = chuyen.OBJ_C(b_obj);
                string s_vt2;
                for (int _vi = 0; _vi < a_loai.Length; _vi++)
                {
                    s_vt2 = _vi.ToString().Trim();
                    P_THEM_PAR(ref lenh, "kq" + s_vt2, a_loai[_vi]);
                    s_ds = s_ds + ",:kq" + s_vt2;
                }
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(" + s_ds + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    for (int _vi = 0; _vi < a_loai.Length; _vi++)
                        a_kq[_vi] = lenh.Parameters["kq" + _vi.ToString().Trim()].Value;
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return a_kq;
        }

        /// <summary>
        /// Inputs are joined with commas in array order, then the outputs from b_loai follow.
        /// </summary>
        public static object[] FTaobj_LKE(object[] a_obj, string b_loai, string b_ham)
        {
            char[] a_loai = b_loai.ToCharArray();
            object[] a_kq = new object[a_loai.Length];
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                string s_ds = "";
                string s_vt2;
                string gach = "";
                // gach keeps the first input free of a leading comma, so two inputs become
                // <a0>,<a1>.
                for (int i=0;i<a_obj.Length;i++){
                    s_ds = s_ds + gach + chuyen.OBJ_C(a_obj[i]);
                   gach = ",";
                }

                for (int _vi = 0; _vi < a_loai.Length; _vi++)
                {
                    s_vt2 = _vi.ToString().Trim();
                    P_THEM_PAR(ref lenh, "kq" + s_vt2, a_loai[_vi]);
                    s_ds = s_ds + ",:kq" + s_vt2;
                }
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(" + s_ds + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    for (int _vi = 0; _vi < a_loai.Length; _vi++)
                        a_kq[_vi] = lenh.Parameters["kq" + _vi.ToString().Trim()].Value;
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return a_kq;
        }

        /// <summary>
        /// A single ref cursor and nothing else, with no ttin.tso: Begin dbo.ham(:cs1); end;.
        /// </summary>
        public static DataTable FTdt_LKE(string b_ham)
        {
            DataTable b_dt = new DataTable();
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                P_THEM_PAR(ref lenh, "cs1", 'R');
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(:cs1); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    b_dt = F_TRA_DS(lenh).Tables[0].Copy();
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_dt;
        }

		/// <summary>
		/// Input then cursor, without ttin.tso: (&lt;input&gt;,:cs1).
		/// </summary>
		public static DataTable FTdt_LKE_S(object b_obj, string b_ham)
		{
			DataTable b_dt = new DataTable();
			se.se_nsd ttin = se.Fse_KTRA();
			OracleConnection cn = Fcn_KNOI();
			try
			{
				//Tao lệnh
				OracleCommand lenh = new OracleCommand();
				lenh.Connection = cn;
				P_THEM_PAR(ref lenh, "cs1", 'R');
				// The input text opens the list, so only the cursor placeholder carries a comma.
				string s_ds = chuyen.OBJ_C(b_obj) + ",:cs1";
				lenh.CommandText = "Begin " + ttin.dbo + "."
									+ b_ham + "(" + s_ds + "); end;";

				//Thực thi lệnh
				try
				{
					lenh.ExecuteNonQuery();
					b_dt = F_TRA_DS(lenh).Tables[0].Copy();
				}
				finally
				{
					lenh.Parameters.Clear();
				}
			}
			finally
			{
				cn.Close();
			}

			return b_dt;
		}

        /// <summary>
        /// Inputs are joined with commas in array order, followed by the cursor placeholder.
        /// </summary>
        public static DataTable FTdt_LKE_S(object[] a_obj, string b_ham)
        {
            DataTable b_dt = new DataTable();
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                P_THEM_PAR(ref lenh, "cs1", 'R');
                string s_ds = "";
                string gach = "";
                // The separator starts empty and becomes a comma after the first input, so the
                // inputs are joined without a leading comma.
                for (int i = 0; i < a_obj.Length; i++)
                {
                    s_ds = s_ds + gach + chuyen.OBJ_C(a_obj[i]);
                    gach = ",";
                }
                s_ds += ",:cs1";
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(" + s_ds + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    b_dt = F_TRA_DS(lenh).Tables[0].Copy();
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_dt;
        }

		/// <summary>
		/// Cursor then input, without ttin.tso: (:cs1,&lt;input&gt;).
		/// </summary>
		public static DataTable FTdt_LKE_T(object b_obj, string b_ham)
		{
			DataTable b_dt = new DataTable();
			se.se_nsd ttin = se.Fse_KTRA();
			OracleConnection cn = Fcn_KNOI();
			try
			{
				//Tao lệnh
				OracleCommand lenh = new OracleCommand();
				lenh.Connection = cn;
				P_THEM_PAR(ref lenh, "cs1", 'R');
				// The cursor opens the list, so the procedure's first argument must be its ref
				// cursor.
				string s_ds = ":cs1," + chuyen.OBJ_C(b_obj);
				lenh.CommandText = "Begin " + ttin.dbo + "."
									+ b_ham + "(" + s_ds + "); end;";

				//Thực thi lệnh
				try
				{
					lenh.ExecuteNonQuery();
					b_dt = F_TRA_DS(lenh).Tables[0].Copy();
				}
				finally
				{
					lenh.Parameters.Clear();
				}
			}
			finally
			{
				cn.Close();
			}

			return b_dt;
		}

        /// <summary>
        /// Cursor first, then each array element with a leading comma.
        /// </summary>
        public static DataTable FTdt_LKE_T(object[] a_obj, string b_ham)
        {
            DataTable b_dt = new DataTable();
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                P_THEM_PAR(ref lenh, "cs1", 'R');
                string s_ds = ":cs1";
                for (int i = 0; i < a_obj.Length; i++)
                    s_ds += "," + chuyen.OBJ_C(a_obj[i]);
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(" + s_ds + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    b_dt = F_TRA_DS(lenh).Tables[0].Copy();
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_dt;
        }

        /// <summary>
        /// b_so_cs cursors and nothing else. gach keeps the first placeholder free of a leading
        /// comma, so b_so_cs 3 gives (:cs0,:cs1,:cs2).
        /// </summary>
        public static DataSet FTds_LKE(int b_so_cs, string b_ham)
        {
            DataSet b_ds = new DataSet();
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                P_THEM_PAR(ref lenh, "cs", 'R', b_so_cs);
                string s_ds = "";
                string gach = "";
                // Placeholder suffixes start at 0, while P_THEM_PAR named the parameters from cs1
                // upward; binding by position pairs them.
                for (int _vi = 0; _vi < b_so_cs; _vi++)
                {
                    s_ds = s_ds + gach + ":cs" + _vi.ToString().Trim();
                    gach = ",";
                }
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(" + s_ds + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    b_ds = F_TRA_DS(lenh);
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_ds;
        }

		/// <summary>
		/// Input first, then the b_so_cs cursor placeholders.
		/// </summary>
		public static DataSet FTds_LKE(object b_obj, int b_so_cs, string b_ham)
		{
			DataSet b_ds = new DataSet();
			se.se_nsd ttin = se.Fse_KTRA();
			OracleConnection cn = Fcn_KNOI();
			try
			{
				//Tao lệnh
				OracleCommand lenh = new OracleCommand();
				lenh.Connection = cn;
				P_THEM_PAR(ref lenh, "cs", 'R', b_so_cs);
				// The input text opens the list, and each cursor placeholder is added after it
				// with a comma.
				string s_ds = chuyen.OBJ_C(b_obj);
				for (int _vi = 0; _vi < b_so_cs; _vi++)
					s_ds += ",:cs" + _vi.ToString().Trim();
				lenh.CommandText = "Begin " + ttin.dbo + "."
									+ b_ham + "(" + s_ds + "); end;";

				//Thực thi lệnh
				try
				{
					lenh.ExecuteNonQuery();
					b_ds = F_TRA_DS(lenh);
				}
				finally
				{
					lenh.Parameters.Clear();
				}
			}
			finally
			{
				cn.Close();
			}

			return b_ds;
		}

        /// <summary>
        /// Inputs are joined in array order, then the cursor placeholders follow.
        /// </summary>
        public static DataSet FTds_LKE(object[] a_obj, int b_so_cs, string b_ham)
        {
            DataSet b_ds = new DataSet();
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                P_THEM_PAR(ref lenh, "cs", 'R', b_so_cs);
                string s_ds = "";
                string gach = "";
                for (int i = 0; i < a_obj.Length; i++)
                {
                    s_ds = s_ds + gach + chuyen.OBJ_C(a_obj[i]);
                    gach = ",";
                }
                for (int _vi = 0; _vi < b_so_cs; _vi++)
                    s_ds += ",:cs" + _vi.ToString().Trim();
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(" + s_ds + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    b_ds = F_TRA_DS(lenh);
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_ds;
        }

		/// <summary>
		/// Cursor placeholders first, then the literal input after a comma. For example, b_so_cs 2
		/// gives (:cs0,:cs1,&lt;input&gt;).
		/// </summary>
		public static DataSet FTds_LKE_T(object b_obj, int b_so_cs, string b_ham)
		{
			DataSet b_ds = new DataSet();
			se.se_nsd ttin = se.Fse_KTRA();
			OracleConnection cn = Fcn_KNOI();
			try
			{
				//Tao lệnh
				OracleCommand lenh = new OracleCommand();
				lenh.Connection = cn;
				P_THEM_PAR(ref lenh, "cs", 'R', b_so_cs);
				string s_ds = "";
				string gach = "";
				for (int _vi = 0; _vi < b_so_cs; _vi++)
				{
					s_ds = s_ds + gach + ":cs" + _vi.ToString().Trim();
					gach = ",";
				}
				// The input is appended after the last cursor placeholder.
				s_ds = s_ds + "," + chuyen.OBJ_C(b_obj);
				lenh.CommandText = "Begin " + ttin.dbo + "."
									+ b_ham + "(" + s_ds + "); end;";

				//Thực thi lệnh
				try
				{
					lenh.ExecuteNonQuery();
					b_ds = F_TRA_DS(lenh);
				}
				finally
				{
					lenh.Parameters.Clear();
				}
			}
			finally
			{
				cn.Close();
			}

			return b_ds;
		}

        /// <summary>
        /// Cursor placeholders first, then every array element in order, each with a leading comma.
        /// </summary>
        public static DataSet FTds_LKE_T(object[] a_obj, int b_so_cs, string b_ham)
        {
            DataSet b_ds = new DataSet();
            se.se_nsd ttin = se.Fse_KTRA();
            OracleConnection cn = Fcn_KNOI();
            try
            {
                //Tao lệnh
                OracleCommand lenh = new OracleCommand();
                lenh.Connection = cn;
                P_THEM_PAR(ref lenh, "cs", 'R', b_so_cs);
                string s_ds = "";
                string gach = "";
                for (int _vi = 0; _vi < b_so_cs; _vi++)
                {
                    s_ds = s_ds + gach + ":cs" + _vi.ToString().Trim();
                    gach = ",";
                }
                for (int i = 0; i < a_obj.Length; i++)
                    s_ds += "," + chuyen.OBJ_C(a_obj[i]);
                lenh.CommandText = "Begin " + ttin.dbo + "."
                                    + b_ham + "(" + s_ds + "); end;";

                //Thực thi lệnh
                try
                {
                    lenh.ExecuteNonQuery();
                    b_ds = F_TRA_DS(lenh);
                }
                finally
                {
                    lenh.Parameters.Clear();
                }
            }
            finally
            {
                cn.Close();
            }

            return b_ds;
        }
	}
}
