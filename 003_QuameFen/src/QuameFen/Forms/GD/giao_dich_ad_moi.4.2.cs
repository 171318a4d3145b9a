/*
 * Loads the document list for a typed date into gr_ctu, highlighting some rows, and asks the
 * database whether the customer in the active gr_lke row falls under "C" or "K" for VAT.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Infragistics.Win.UltraWinGrid;
using Cthuvien;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_ad_moi : Cthuvien.fnhap
	{


        private void P_LKE()
		{
			int i_ngay=0;
			if(ngay_nh.Text.Contains("/")==true)
			{
				i_ngay=chuyen.CNG_SO(ngay_nh.Text.ToString().Substring(0,10));
			}
			else
			{
				// Text without a slash is rebuilt from characters 4–8, then 2–4, then 0–2, so
				// ddMMyyyy text becomes a yyyyMMdd number.
				i_ngay=int.Parse(ngay_nh.Text.Substring(4,4)+ngay_nh.Text.Substring(2,2)+ngay_nh.Text.Substring(0,2));
			}
			object[] pas={i_ngay.ToString()};
			DataSet ds=dbsql.Fds_LKE(pas,"CPN_CTU_LKE");
			DataTable dt=ds.Tables[0];
			gr_ctu.DataSource=dt;
			for(int vong=0;vong<gr_ctu.Rows.Count;vong++)
			{
				// Rows whose ma_tke is anything but "0" are tinted cyan.
				if(gr_ctu.Rows[vong].Cells["ma_tke"].Value.ToString()!="0")
				{
					this.gr_ctu.DisplayLayout.Rows[vong].CellAppearance.BackColor = Color.Cyan;                    
				}
			}
		}




        private string P_HOI_GOM_VAT()
        {
            string b_vat = "K";
            // Needs an active row, since this read sits outside the try.
            string b_ma_kh = this.gr_lke.ActiveRow.Cells["ma_kh"].Text;
            object[] b = new object[] { b_ma_kh };
            DataTable b_dt = new DataTable();
            try
            {
                b_dt = dbsql.Fdt_LKE(b, "CPN_HOI_GOM_VAT");
                // An empty result or any value but "C" leaves "K".
                if(b_dt.Rows.Count>0)
                if (b_dt.Rows[0][0].ToString() == "C")
                {
                    b_vat = "C";
                }
            }
            catch (Exception error)
            {
                // On error the message is shown and "K" is still returned.
                System.Windows.Forms.MessageBox.Show(error.Message);
            }
            return b_vat;
        }

        
    }
}
