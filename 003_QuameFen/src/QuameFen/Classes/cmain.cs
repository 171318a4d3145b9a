/*
 * Looks up the user name in ht_ma_nsd_nv through lenh.Fdt_MA_XEM and keeps no result.
 */
using System;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Classes
{
    class CMain
    {

        public static void P_NSD(String b_ma_dvi, String b_nsd, String pas)
        {
            lenh.Fdt_MA_XEM("ht_ma_nsd_nv", "*", b_nsd, "nsd=", "");

        }
    }
   }
