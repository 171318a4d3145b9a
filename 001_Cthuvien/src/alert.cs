/*
 * Desktop alert control with a designer-visible StandardSize setting, kept as one uppercase letter
 * and read back with "C" as the fallback.
 */
using System;
using System.ComponentModel;

namespace Cthuvien
{
    public class alert : Infragistics.Win.Misc.UltraDesktopAlert
    {
        private String _ktc;//kích thước chuẩn
        [Bindable(true)]
        [Category("NSD")]
        [DefaultValue("C")]
        [Description("Kích thước chuẩn C:Có,K:Không")]
        public String StandardSize
        {
            get { return TextHelpers.TrimOrDefault(chuyen.OBJ_S(_ktc), "C"); }
            // After TrimOrDefault, only the first character is kept, uppercased, so "khong" is
            // stored as "K".
            set { _ktc = TextHelpers.TrimOrDefault(value, "C").ToUpper().Substring(0, 1); }
        }
    }
}
