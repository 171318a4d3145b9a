/*
 * A Windows Forms Label that carries one designer property, kt_xoa, kept as a single upper-case
 * letter.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
namespace Cthuvien
{
   public class gchu : System.Windows.Forms.Label
   {
      private string _kt_xoa;

      [System.ComponentModel.Bindable(true), System.ComponentModel.Category("NSD"), System.ComponentModel.DefaultValue("G"), System.ComponentModel.Description("Ký tự xóa")]
      public string kt_xoa
      {
         get { return kytu.C_NVL(chuyen.OBJ_S(_kt_xoa),"G"); }
         // Keeps only the first character, upper-cased, so "gx" is stored as "G".
         set { _kt_xoa = kytu.C_NVL(value,"G").ToUpper().Substring(0, 1); }
      }
   }
}
