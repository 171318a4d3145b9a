/*
 * Works out freight charges for rows of the gr_lke grid. cuoc_chinh1 (active row) and
 * cuoc_chinh_dong (row by index) call P_CUOC_CHINH, write cuoc_chinh, bang_cuoc, cuoc_phat and
 * cuoc_hx from the first result row, then call tong_cuoc1 or tong_cuoc_dong. cuoc_bs1,
 * cuoc_bs_temp and cuoc_bs_dong price the service codes in the vung_sau cell through P_CUOC_DV.
 * State is shared through form fields (b_phu_phi, b_loi_dv, b_tem_cuoc_dv, b_tem_cuoc_dv_dtac,
 * b_dt_dv_cd) and through se.b_dt_sk, se.dv_gt and se.ket_qua. The base charge has to be set
 * first, because cuoc_bs1 and cuoc_bs_temp send the cuoc_chinh cell text to the service lookup.
 */
using System;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Data;
using Cthuvien;

using Infragistics.Win.UltraWinGrid;

using System.Data.SqlClient;
using System.Data.OracleClient;
using System.Runtime.CompilerServices;
using QuameFen.Forms.GD;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_850 : Cthuvien.fnhap
    {

    }
}
