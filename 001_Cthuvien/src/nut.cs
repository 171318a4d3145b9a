/*
 * Office 2007 ribbon-style UltraButton that, when created, sets a 10.25 pt Microsoft Sans Serif
 * font and, while ktc is "C", forces the height to 25 pixels while keeping the current width.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Infragistics.Win.Misc;

namespace Cthuvien
{
    public class nut: UltraButton
    {
        private string _ktc;
        [Bindable(true), Category("NSD"), DefaultValue("C"), Description("Kích thước chuẩn C:Có,K:Không")]
        public string ktc
        {
            get { return kytu.C_NVL(chuyen.OBJ_S(_ktc), "C"); }
            // Only the first upper-cased character is kept, so "co" is stored as "C"; any other
            // letter leaves the size untouched.
            set { _ktc = kytu.C_NVL(value, "C").ToUpper().Substring(0, 1); }
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonFullButton;
            Font = new Font("Microsoft Sans Serif", 10.25F, ((FontStyle)(FontStyle.Regular)), GraphicsUnit.Point, ((Byte)(0)));
            if (ktc == "C") Size = new Size(Size.Width, 25);
        }
    }
}
