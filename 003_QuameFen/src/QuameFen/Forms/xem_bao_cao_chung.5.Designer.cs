namespace QuameFen.Forms
{
    public partial class xem_bao_cao_chung : Cthuvien.fnhap
    {
        #region [ TT_HDON_120 NGAY ]

        private void InitializeComponentPart6()
        {
            Infragistics.Win.UltraWinDataSource.UltraDataColumn aou = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("stt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn aov = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_id");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn aow = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ma_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn aox = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ten_kh");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn aoy = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("so_hd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn aoz = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_bc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn apa = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ngay_thu_tien");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn apb = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cuoc");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn apc = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("vat");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn apd = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("tong");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ape = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("pt_tt");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn apf = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn apg = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("nsd");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn aph = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("trang_thai");
            this.gr_tt_hdon_120.Location = new System.Drawing.Point(7, 130);
            this.gr_tt_hdon_120.Name = "gr_tt_hdon_120";
            this.gr_tt_hdon_120.Size = new System.Drawing.Size(1270, 448);
            this.gr_tt_hdon_120.TabIndex = 195;
            this.gr_tt_hdon_120.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.gr_tt_hdon_120.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.gr_tt_hdon_120.Visible = false;
            this.ultraDataSource10.Band.Columns.AddRange(new object[] {
            aou,
            aov,
            aow,
            aox,
            aoy,
            aoz,
            apa,
            apb,
            apc,
            apd,
            ape,
            apf,
            apg,
            aph});
            this.ultraDataSource10.Rows.AddRange(new object[] {
            new Infragistics.Win.UltraWinDataSource.UltraDataRow(new object[0])});
            this.ultraButton4.Location = new System.Drawing.Point(686, 95);
            this.ultraButton4.Name = "ultraButton4";
            this.ultraButton4.Size = new System.Drawing.Size(98, 28);
            this.ultraButton4.TabIndex = 196;
            this.ultraButton4.Text = "Xuất Excel Lưới";
            this.ultraButton4.TextRenderingMode = Infragistics.Win.TextRenderingMode.GDIPlus;
            this.ultraButton4.Visible = false;
            this.ultraButton4.Click += new System.EventHandler(this.ultraButton4_Click);
            // 
            // xem_bao_cao_chung
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(217)))), ((int)(((byte)(247)))));
            this.ClientSize = new System.Drawing.Size(1344, 609);
            this.Controls.Add(this.ultraButton4);
            this.Controls.Add(this.gr_tt_hdon_120);
            this.Controls.Add(this.gr_dthu_dtac);
            this.Controls.Add(this.gr_cn);
            this.Controls.Add(this.gr_bc_thu_chi);
            this.Controls.Add(this.gr_tt_hdon);
            this.Controls.Add(this.gr_kh_ctiet);
            this.Controls.Add(this.ultraButton3);
            this.Controls.Add(this.gr_dtac_ctiet);
            this.Controls.Add(this.gr_bp_tinh_ctiet);
            this.Controls.Add(this.gr_xem_klqd);
            this.Controls.Add(this.loai_dtac);
            this.Controls.Add(this.gr_xem);
            this.Controls.Add(this.gr_dthu);
            this.Controls.Add(this.lbltong);
            this.Controls.Add(this.dr_doitac);
            this.Controls.Add(this.lbl23);
            this.Controls.Add(this.ma_kh_moi);
            this.Controls.Add(this.tinh_den);
            this.Controls.Add(this.chk_tct);
            this.Controls.Add(this.chk_kh_moi);
            this.Controls.Add(this.l_bc);
            this.Controls.Add(this.lbl22);
            this.Controls.Add(this.trang_thai);
            this.Controls.Add(this.lbl21);
            this.Controls.Add(this.chk_khtong);
            this.Controls.Add(this.lbl20);
            this.Controls.Add(this.dvu);
            this.Controls.Add(this.lbl19);
            this.Controls.Add(this.tui_so);
            this.Controls.Add(this.lbl18);
            this.Controls.Add(this.ma_nv);
            this.Controls.Add(this.so_bke);
            this.Controls.Add(this.lbl17);
            this.Controls.Add(this.noi_den);
            this.Controls.Add(this.lbl16);
            this.Controls.Add(this.loai_dt);
            this.Controls.Add(this.ma_dt);
            this.Controls.Add(this.ma_cbo);
            this.Controls.Add(this.lbl15);
            this.Controls.Add(this.lbl13);
            this.Controls.Add(this.lbl11);
            this.Controls.Add(this.ma_dtac);
            this.Controls.Add(this.ma_kh);
            this.Controls.Add(this.giao_hang);
            this.Controls.Add(this.dr_mau);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ngay_d);
            this.Controls.Add(this.kvuc);
            this.Controls.Add(this.chk_tg);
            this.Controls.Add(this.chk_tt);
            this.Controls.Add(this.lbl_mau);
            this.Controls.Add(this.btn_excel);
            this.Controls.Add(this.ret_tinh);
            this.Controls.Add(this.ret_ma_kh);
            this.Controls.Add(this.ultraButton2);
            this.Controls.Add(this.tt_ct);
            this.Controls.Add(this.lbl5);
            this.Controls.Add(this.lbl4);
            this.Controls.Add(this.ngay_c);
            this.Controls.Add(this.lbl3);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.lbl1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "xem_bao_cao_chung";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "xem_bao_cao";
            this.Load += new System.EventHandler(this.xem_bao_cao_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kvuc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_mau)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tui_so)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dich_vu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_bp)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ClientArea.PerformLayout();
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tinh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_xem_klqd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_cn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_xem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_dt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.loai_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.giao_hang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_dt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_cbo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.noi_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.so_bke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_nv)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dvu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trang_thai)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.l_bc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tinh_den)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ma_kh_moi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dr_doitac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_dthu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_dthu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bp_tinh_ctiet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_kh_ctiet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_dtac_ctiet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_tt_hdon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_bc_thu_chi)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_dthu_dtac)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gr_tt_hdon_120)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource10)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
