/*
 * Part of giao_dich_900 that rebinds the dr_tinh and dr_den drop-downs according to tn_qt, updates
 * grid columns when dt_gui changes, and disposes the form's components.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Cthuvien;

namespace QuameFen.Forms.GD
{
	public partial class giao_dich_900 : fnhap
	{
		private void tn_qt_ValueChanged(object sender, EventArgs e)
		{
			DataTable dtbLKE = dbsql.Fdt_LKE("CPN_NUOC_LKE");
			bang.P_DOI_VTRI(ref dtbLKE, "ma", "ten");
			// With "QT", both drop-downs share the table fetched from dbsql, showing ten and
			// storing ma; the return skips the rebinding below.
			if (this.tn_qt.Text == "QT")
			{
				this.dr_tinh.DataSource = dtbLKE;
				this.dr_tinh.DisplayMember = "ten";
				this.dr_tinh.ValueMember = "ma";
				this.dr_den.DataSource = dtbLKE;
				this.dr_den.DisplayMember = "ten";
				this.dr_den.ValueMember = "ma";
				return;
			}
             // The copy keeps the shared se.b_dt_tinh untouched by the column removal and renaming
             // that follow.
             DataTable dtbTi = se.b_dt_tinh.Copy();
             bang.P_BO_COT(ref dtbTi,new string[] { "ma", "kvuc"});
			bang.P_DOI_VTRI(ref dtbTi, "ma_tinh", "ten");
			// Once ma_tinh is renamed to ma, both drop-downs show and store that code.
			bang.P_DOI_TENCOL(ref dtbTi, "ma_tinh", "ma");
			this.dr_tinh.DisplayMember = "ma";
			this.dr_tinh.ValueMember = "ma";
			this.dr_tinh.DataSource = dtbTi;
			this.dr_den.DataSource = dtbTi;
			this.dr_den.DisplayMember = "ma";
			this.dr_den.ValueMember = "ma";
		}

		private void dt_gui_CheckedChanged(object sender, EventArgs e)
		{
			this.chon_cot(this.dt_gui, this.gr_lke);
		}

		protected override void Dispose(bool disposing)
		{
			// The components check guards the case where none were created.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
