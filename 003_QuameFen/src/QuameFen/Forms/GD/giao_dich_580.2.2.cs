/*
 * Holds the form state shared by the charge steps: flags b_so_id_ctu and b_kluong_kg, service
 * cache b_dt_dv_cd, error marker b_loi_dv, and the b_tem service and COD totals.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Cthuvien;

namespace QuameFen.Forms.GD
{
    public partial class giao_dich_580 : Cthuvien.fnhap
    {
        public string b_so_id_ctu;

        public double b_phu_phi;

        public string b_dv;

        public DataTable b_dt_dv_cd;
        
        public string b_loi_dv;
        
        public double b_tem_cuoc_dv;

        public double b_tem_cuoc_dv_dtac;
        
        public double b_tem_cuoc_cod;

        public double b_tem_cuoc_cod_dtac;

        public string b_kluong_kg;
    }
}
