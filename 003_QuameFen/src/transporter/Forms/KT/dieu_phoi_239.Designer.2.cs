/*
 * Places a grid and a series of input controls, labels, buttons and check boxes in rows about 30
 * pixels apart, and connects their events to handler methods of the same partial form class.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using CrystalDecisions.Shared;
using System.Data.OleDb;
using Infragistics.Win.UltraWinDataSource;
using System.Data.OracleClient;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System.Drawing.Text;
using System.Drawing.Printing;
using Newtonsoft.Json;
using System.Net.Http.Headers;
using System.Net.Http;

namespace transporter.Forms.KT
{
    partial class dieu_phoi_239
    {
        /// <summary>
        /// Each control receives a location, size and tab index, and some also receive event
        /// handlers. Those handler methods must exist elsewhere in the partial class, or this code
        /// will not compile.
        /// </summary>
        private void InitializeComponentPart2()
        {
            // 
            // gr_ctu_xn
            // 
            this.gr_ctu_xn.Location = new System.Drawing.Point(826, 370);
            this.gr_ctu_xn.Name = "gr_ctu_xn";
            this.gr_ctu_xn.Size = new System.Drawing.Size(580, 240);
            this.gr_ctu_xn.TabIndex = 0;
            this.gr_ctu_xn.ClickCell += new ClickCellEventHandler(this.gr_ctu_xn_ClickCell);
            // 
            // ngay_ht
            // 
            this.ngay_ht.Location = new System.Drawing.Point(10, 660);
            this.ngay_ht.Name = "ngay_ht";
            this.ngay_ht.Size = new System.Drawing.Size(130, 25);
            this.ngay_ht.TabIndex = 1;
            this.ngay_ht.Leave += new System.EventHandler(this.ngay_ht_Leave);
            this.ngay_ht.TextChanged += new System.EventHandler(this.ngay_ht_TextChanged);
            // 
            // so_hieu
            // 
            this.so_hieu.Location = new System.Drawing.Point(146, 660);
            this.so_hieu.Name = "so_hieu";
            this.so_hieu.Size = new System.Drawing.Size(130, 25);
            this.so_hieu.TabIndex = 2;
            this.so_hieu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.so_hieu_KeyDown);
            this.so_hieu.Leave += new System.EventHandler(this.so_hieu_Leave);
            this.so_hieu.TextChanged += new System.EventHandler(this.so_hieu_TextChanged);
            // 
            // ultraLabel3
            // 
            this.ultraLabel3.Location = new System.Drawing.Point(282, 660);
            this.ultraLabel3.Name = "ultraLabel3";
            this.ultraLabel3.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel3.TabIndex = 3;
            this.ultraLabel3.Text = "ultraLabel3";
            // 
            // ultraLabel7
            // 
            this.ultraLabel7.Location = new System.Drawing.Point(378, 660);
            this.ultraLabel7.Name = "ultraLabel7";
            this.ultraLabel7.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel7.TabIndex = 4;
            this.ultraLabel7.Text = "ultraLabel7";
            // 
            // ten_ctu
            // 
            this.ten_ctu.Location = new System.Drawing.Point(474, 660);
            this.ten_ctu.Name = "ten_ctu";
            this.ten_ctu.Size = new System.Drawing.Size(130, 25);
            this.ten_ctu.TabIndex = 5;
            this.ten_ctu.Leave += new System.EventHandler(this.ten_ctu_Leave);
            // 
            // btn_ton
            // 
            this.btn_ton.Location = new System.Drawing.Point(610, 660);
            this.btn_ton.Name = "btn_ton";
            this.btn_ton.Size = new System.Drawing.Size(110, 25);
            this.btn_ton.TabIndex = 6;
            this.btn_ton.Text = "btn_ton";
            this.btn_ton.Click += new System.EventHandler(this.btn_ton_Click);
            // 
            // chk_lactuyen
            // 
            this.chk_lactuyen.Location = new System.Drawing.Point(726, 660);
            this.chk_lactuyen.Name = "chk_lactuyen";
            this.chk_lactuyen.Size = new System.Drawing.Size(130, 25);
            this.chk_lactuyen.TabIndex = 7;
            this.chk_lactuyen.Text = "chk_lactuyen";
            // 
            // ultraLabel2
            // 
            this.ultraLabel2.Location = new System.Drawing.Point(862, 660);
            this.ultraLabel2.Name = "ultraLabel2";
            this.ultraLabel2.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel2.TabIndex = 8;
            this.ultraLabel2.Text = "ultraLabel2";
            // 
            // gio
            // 
            this.gio.Location = new System.Drawing.Point(958, 660);
            this.gio.Name = "gio";
            this.gio.Size = new System.Drawing.Size(130, 25);
            this.gio.TabIndex = 9;
            // 
            // ultraLabel4
            // 
            this.ultraLabel4.Location = new System.Drawing.Point(1094, 660);
            this.ultraLabel4.Name = "ultraLabel4";
            this.ultraLabel4.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel4.TabIndex = 10;
            this.ultraLabel4.Text = "ultraLabel4";
            // 
            // so_id_ctu
            // 
            this.so_id_ctu.Location = new System.Drawing.Point(10, 690);
            this.so_id_ctu.Name = "so_id_ctu";
            this.so_id_ctu.Size = new System.Drawing.Size(130, 25);
            this.so_id_ctu.TabIndex = 11;
            // 
            // btn_excel
            // 
            this.btn_excel.Location = new System.Drawing.Point(146, 690);
            this.btn_excel.Name = "btn_excel";
            this.btn_excel.Size = new System.Drawing.Size(110, 25);
            this.btn_excel.TabIndex = 12;
            this.btn_excel.Text = "btn_excel";
            this.btn_excel.Click += new System.EventHandler(this.btn_excel_Click);
            // 
            // ngay_dk_den
            // 
            this.ngay_dk_den.Location = new System.Drawing.Point(262, 690);
            this.ngay_dk_den.Name = "ngay_dk_den";
            this.ngay_dk_den.Size = new System.Drawing.Size(130, 25);
            this.ngay_dk_den.TabIndex = 13;
            // 
            // ultraLabel6
            // 
            this.ultraLabel6.Location = new System.Drawing.Point(398, 690);
            this.ultraLabel6.Name = "ultraLabel6";
            this.ultraLabel6.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel6.TabIndex = 14;
            this.ultraLabel6.Text = "ultraLabel6";
            // 
            // dr_mau
            // 
            this.dr_mau.Location = new System.Drawing.Point(494, 690);
            this.dr_mau.Name = "dr_mau";
            this.dr_mau.Size = new System.Drawing.Size(130, 25);
            this.dr_mau.TabIndex = 15;
            // 
            // lbl_mau
            // 
            this.lbl_mau.Location = new System.Drawing.Point(630, 690);
            this.lbl_mau.Name = "lbl_mau";
            this.lbl_mau.Size = new System.Drawing.Size(90, 25);
            this.lbl_mau.TabIndex = 16;
            this.lbl_mau.Text = "lbl_mau";
            // 
            // chk_tn
            // 
            this.chk_tn.Location = new System.Drawing.Point(726, 690);
            this.chk_tn.Name = "chk_tn";
            this.chk_tn.Size = new System.Drawing.Size(130, 25);
            this.chk_tn.TabIndex = 17;
            this.chk_tn.Text = "chk_tn";
            this.chk_tn.CheckedChanged += new System.EventHandler(this.chk_tn_CheckedChanged);
            // 
            // dr_den
            // 
            this.dr_den.Location = new System.Drawing.Point(862, 690);
            this.dr_den.Name = "dr_den";
            this.dr_den.Size = new System.Drawing.Size(130, 25);
            this.dr_den.TabIndex = 18;
            // 
            // btn_nh_excel
            // 
            this.btn_nh_excel.Location = new System.Drawing.Point(998, 690);
            this.btn_nh_excel.Name = "btn_nh_excel";
            this.btn_nh_excel.Size = new System.Drawing.Size(110, 25);
            this.btn_nh_excel.TabIndex = 19;
            this.btn_nh_excel.Text = "btn_nh_excel";
            this.btn_nh_excel.Click += new System.EventHandler(this.btn_nh_excel_Click);
            // 
            // ma_dtac
            // 
            this.ma_dtac.Location = new System.Drawing.Point(10, 720);
            this.ma_dtac.Name = "ma_dtac";
            this.ma_dtac.Size = new System.Drawing.Size(130, 25);
            this.ma_dtac.TabIndex = 20;
            this.ma_dtac.SelectedIndexChanged += new System.EventHandler(this.ma_dtac_SelectedIndexChanged);
            this.ma_dtac.Leave += new System.EventHandler(this.ma_dtac_Leave);
            this.ma_dtac.ValueChanged += new System.EventHandler(this.ma_dtac_ValueChanged);
            // 
            // kluong_bke
            // 
            this.kluong_bke.Location = new System.Drawing.Point(146, 720);
            this.kluong_bke.Name = "kluong_bke";
            this.kluong_bke.Size = new System.Drawing.Size(130, 25);
            this.kluong_bke.TabIndex = 21;
            // 
            // ultraLabel8
            // 
            this.ultraLabel8.Location = new System.Drawing.Point(282, 720);
            this.ultraLabel8.Name = "ultraLabel8";
            this.ultraLabel8.Size = new System.Drawing.Size(90, 25);
            this.ultraLabel8.TabIndex = 22;
            this.ultraLabel8.Text = "ultraLabel8";
            this.ultraLabel8.Click += new System.EventHandler(this.ultraLabel8_Click);
            // 
            // kluong_phat
            // 
            this.kluong_phat.Location = new System.Drawing.Point(378, 720);
            this.kluong_phat.Name = "kluong_phat";
            this.kluong_phat.Size = new System.Drawing.Size(130, 25);
            this.kluong_phat.TabIndex = 23;
            this.kluong_phat.Text = "kluong_phat";
            this.kluong_phat.CheckedChanged += new System.EventHandler(this.kluong_phat_CheckedChanged);
            // 
            // tinh
            // 
            this.tinh.Location = new System.Drawing.Point(514, 720);
            this.tinh.Name = "tinh";
            this.tinh.Size = new System.Drawing.Size(130, 25);
            this.tinh.TabIndex = 24;
            this.tinh.Text = "tinh";
            this.tinh.CheckedChanged += new System.EventHandler(this.tinh_CheckedChanged);
            // 
            // huyen
            // 
            this.huyen.Location = new System.Drawing.Point(650, 720);
            this.huyen.Name = "huyen";
            this.huyen.Size = new System.Drawing.Size(130, 25);
            this.huyen.TabIndex = 25;
            this.huyen.Text = "huyen";
            this.huyen.CheckedChanged += new System.EventHandler(this.huyen_CheckedChanged);
            // 
            // cod
            // 
            this.cod.Location = new System.Drawing.Point(786, 720);
            this.cod.Name = "cod";
            this.cod.Size = new System.Drawing.Size(130, 25);
            this.cod.TabIndex = 26;
            this.cod.Text = "cod";
            this.cod.CheckedChanged += new System.EventHandler(this.cod_CheckedChanged);
            // 
            // ghi_chu
            // 
            this.ghi_chu.Location = new System.Drawing.Point(922, 720);
            this.ghi_chu.Name = "ghi_chu";
            this.ghi_chu.Size = new System.Drawing.Size(130, 25);
            this.ghi_chu.TabIndex = 27;
            this.ghi_chu.Text = "ghi_chu";
            this.ghi_chu.CheckedChanged += new System.EventHandler(this.ghi_chu_CheckedChanged);
            // 
            // cuoc_phat
            // 
            this.cuoc_phat.Location = new System.Drawing.Point(1058, 720);
            this.cuoc_phat.Name = "cuoc_phat";
            this.cuoc_phat.Size = new System.Drawing.Size(130, 25);
            this.cuoc_phat.TabIndex = 28;
            this.cuoc_phat.Text = "cuoc_phat";
            this.cuoc_phat.CheckedChanged += new System.EventHandler(this.cuoc_phat_CheckedChanged);
            // 
            // dv_bs
            // 
            this.dv_bs.Location = new System.Drawing.Point(10, 750);
            this.dv_bs.Name = "dv_bs";
            this.dv_bs.Size = new System.Drawing.Size(130, 25);
            this.dv_bs.TabIndex = 29;
            this.dv_bs.Text = "dv_bs";
            this.dv_bs.CheckedChanged += new System.EventHandler(this.dv_bs_CheckedChanged);
            // 
            // cuoc_bs
            // 
            this.cuoc_bs.Location = new System.Drawing.Point(146, 750);
            this.cuoc_bs.Name = "cuoc_bs";
            this.cuoc_bs.Size = new System.Drawing.Size(130, 25);
            this.cuoc_bs.TabIndex = 30;
            this.cuoc_bs.Text = "cuoc_bs";
            this.cuoc_bs.CheckedChanged += new System.EventHandler(this.cuoc_bs_CheckedChanged);
            // 
            // loai_bp_phat
            // 
            this.loai_bp_phat.Location = new System.Drawing.Point(282, 750);
            this.loai_bp_phat.Name = "loai_bp_phat";
            this.loai_bp_phat.Size = new System.Drawing.Size(130, 25);
            this.loai_bp_phat.TabIndex = 31;
            this.loai_bp_phat.Text = "loai_bp_phat";
            this.loai_bp_phat.CheckedChanged += new System.EventHandler(this.loai_bp_phat_CheckedChanged);
            // 
            // ten_huyen
            // 
            this.ten_huyen.Location = new System.Drawing.Point(418, 750);
            this.ten_huyen.Name = "ten_huyen";
            this.ten_huyen.Size = new System.Drawing.Size(90, 25);
            this.ten_huyen.TabIndex = 32;
            this.ten_huyen.Text = "ten_huyen";
            this.ten_huyen.Click += new System.EventHandler(this.ten_huyen_Click);
            // 
            // bill_dtac
            // 
            this.bill_dtac.Location = new System.Drawing.Point(514, 750);
            this.bill_dtac.Name = "bill_dtac";
            this.bill_dtac.Size = new System.Drawing.Size(130, 25);
            this.bill_dtac.TabIndex = 33;
            this.bill_dtac.Text = "bill_dtac";
            this.bill_dtac.CheckedChanged += new System.EventHandler(this.bill_dtac_CheckedChanged);
            // 
            // dchi
            // 
            this.dchi.Location = new System.Drawing.Point(650, 750);
            this.dchi.Name = "dchi";
            this.dchi.Size = new System.Drawing.Size(130, 25);
            this.dchi.TabIndex = 34;
            this.dchi.Text = "dchi";
            this.dchi.CheckedChanged += new System.EventHandler(this.dchi_CheckedChanged);
            // 
            // ma_kh
            // 
            this.ma_kh.Location = new System.Drawing.Point(786, 750);
            this.ma_kh.Name = "ma_kh";
            this.ma_kh.Size = new System.Drawing.Size(130, 25);
            this.ma_kh.TabIndex = 35;
            this.ma_kh.Text = "ma_kh";
            this.ma_kh.CheckedChanged += new System.EventHandler(this.ma_kh_CheckedChanged);

        }
    }
}
