/*
 * Shared constant format patterns and separator characters for writing dates and numbers as text.
 */
namespace Cthuvien
{
    public class kdang
    {
        public const string ngay = "dd/MM/yyyy";
        public const string thang = "MM/yyyy";
        public const string gach = "/";
        public const string nhom = ",";
        public const string kt_tp = ".";
        public const string chan = "###,###,###,###,###,##0";
        /// <summary>
        /// Up to two decimals, so 1234.5 formats as 1,234.5 under the invariant culture.
        /// </summary>
        public const string le = "###,###,###,###,###,##0.##";
        public const int tp = 2;
    }
}
