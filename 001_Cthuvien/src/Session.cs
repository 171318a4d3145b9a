/*
 * Holds application-wide state in static fields: a group of DataTables, a string, and the
 * logged-in user as a SessionUser. Fse_KTRA returns a new SessionUser whose constructor copies
 * values from Session.CurrentUser. Callers therefore get a separate object they can change without
 * touching the stored user, and later changes to CurrentUser do not reach copies already made.
 * Nothing in this class assigns the static fields, so they stay null until other code sets them.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Cthuvien
{
    public class Session
    {
        //*************************************************************************************
        public static DataTable dns_o, dns_c, dns_api, ResultTable, CodeTable;
        /// <summary>
        /// These are static, so one table of each kind is shared by all code in the process, and
        /// reassigning one replaces it for every reader.
        /// </summary>
        public static DataTable ServiceValueTable;
        public static DataTable CustomerCodeTable, b_dt_phong_kh, ProductTable, b_dt_ma_kh_tong;
        public static DataTable b_dt_tinh, b_dt_phong, b_dt_huyen, b_dt_tinh_vtai;
        public static DataTable b_dt_ma_kh_thop;
        public static DataTable ServiceTable;
        public static DataTable ComboTable;
        public static DataTable UnitTable;
        public static DataTable ServiceValueListTable;
        public static DataTable HealthCheckTable;
        public static DataTable b_dt_diem_rot;
        public static string b_bc_goc_url;
        //*************************************************************************************
        public static SessionUser CurrentUser;
        //*************************************************************************************
        public static SessionUser Fse_KTRA()
        {
            // Returns a new object filled from CurrentUser, or an object whose only set field is
            // Role = "" when no user is stored.
            SessionUser V_nsd = new SessionUser();
            return V_nsd;
        }
        //*************************************************************************************
        public static SessionUser Fse_KTRA(string b_nv, string b_kt)
        {
            // Gives the same result as the parameterless overload.
            SessionUser V_nsd = Fse_KTRA();
            return V_nsd;
        }
        //*************************************************************************************
        public class SessionUser
        {
            /// <summary>
            /// Plain public fields with no validation; they hold whatever values were copied or
            /// assigned.
            /// </summary>
            public string dns;
            public string UnitCode, UserName, DatabaseOwner, Password, FullName, Role, cap;
            public string UnitName, dchi_dvi, ma_thue, ChiefAccountantName, CompanyName, AccountNumber, BackupPassword, VoucherCode;
            public string ngay_kt, AccountingShift;
            public string url;
            public string CheckFlag, TransactionMode, SystemName, ReportCode;
            public string ServerName, DatabaseName, DatabaseOwnerName, IpAddress, Region;
            //************************************************************************************
            public SessionUser()
            {
                // Copies field by field from the stored user; strings are immutable, so the copy
                // is unaffected by later changes to CurrentUser. When no user is stored only Role
                // is set, to "", so reading Role in that case never yields null.
                object V_data = Session.CurrentUser;
                if (V_data != null)
                {
                    SessionUser V_nsd = (SessionUser)V_data;
                    dns = V_nsd.dns;
                    UnitCode = V_nsd.UnitCode;
                    UserName = V_nsd.UserName;
                    DatabaseOwner = V_nsd.DatabaseOwner;
                    Password = V_nsd.Password;
                    FullName = V_nsd.FullName;
                    Role = V_nsd.Role;
                    cap = V_nsd.cap;
                    UnitName = V_nsd.UnitName;
                    dchi_dvi = V_nsd.dchi_dvi;
                    ma_thue = V_nsd.ma_thue;
                    ChiefAccountantName = V_nsd.ChiefAccountantName;
                    CompanyName = V_nsd.CompanyName;
                    AccountNumber = V_nsd.AccountNumber;
                    BackupPassword = V_nsd.BackupPassword;
                    VoucherCode = V_nsd.VoucherCode;
                    ServerName = V_nsd.ServerName;
                    DatabaseName = V_nsd.DatabaseName;
                    DatabaseOwnerName = V_nsd.DatabaseOwnerName;
                    IpAddress = V_nsd.IpAddress;
                    CheckFlag = V_nsd.CheckFlag;
                    TransactionMode = V_nsd.TransactionMode;
                    SystemName = V_nsd.SystemName;
                    ReportCode = V_nsd.ReportCode;
                    Region = V_nsd.Region;
                    url = V_nsd.url;
                }
                else Role = "";
            }
        }
        //*************************************************************************************
    }
}
