/*
 * Adds two helpers to the partial form that turn text into numbers, returning zero whenever
 * parsing fails.
 */
namespace QuameFen.Forms.GD
{
using System;
using System.Windows.Forms;
using System.Data;
using Cthuvien; // kenh, lenh;
using Infragistics.Win; // Appearance
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using QuameFen.Forms.GD;
using System.Data.OracleClient;
public partial class  giao_dich_850: fnhap
{

private int chuyen_int(string b_bien)
{  int b_so;
   // Floors through double first, so "2.7" gives 2 and "-2.5" gives -3; values outside int range
   // also give 0.
   try{ b_so=int.Parse(Math.Floor(double.Parse(b_bien)).ToString());}catch{  b_so=0;}
   return b_so;
}

private double chuyen_double(string b_bien)
{  double b_so;
   // Null or non-numeric text gives 0.
   try{ b_so=double.Parse(b_bien);}catch{ b_so=0;}
   return b_so;
}

//////////////
    

}
}
