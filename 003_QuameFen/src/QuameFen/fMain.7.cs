/*
 * Builds the main MDI window: a menu bar whose items are wired to click handlers, a tray icon, two
 * alerts, a five-second timer and a tabbed MDI manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Threading;
using System.Media;
using Infragistics.Win;
using System.IO;
using Cthuvien;
using System.Net.Http;

namespace QuameFen
{
    public partial class fMain : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Layout stays suspended while every component is created and wired, and resumes only at
        /// the end, so the menus are laid out once.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fMain));
            menuStrip1 = new System.Windows.Forms.MenuStrip();
            HT_MC = new System.Windows.Forms.ToolStripMenuItem();
            MA_TINH = new System.Windows.Forms.ToolStripMenuItem();
            MC_HUYEN = new System.Windows.Forms.ToolStripMenuItem();
            KVUC = new System.Windows.Forms.ToolStripMenuItem();
            mãNướcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            MA_BCUOC = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            MA_SP = new System.Windows.Forms.ToolStripMenuItem();
            MA_VUNG = new System.Windows.Forms.ToolStripMenuItem();
            MA_CUOC_CT = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            MA_DV = new System.Windows.Forms.ToolStripMenuItem();
            MC_COD = new System.Windows.Forms.ToolStripMenuItem();
            VUNG_DV = new System.Windows.Forms.ToolStripMenuItem();
            CUOC_DV = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            noi_dong = new System.Windows.Forms.ToolStripMenuItem();
            VTAI_LOAI_XE = new System.Windows.Forms.ToolStripMenuItem();
            VTAI_TEN_XE = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            MA_TG = new System.Windows.Forms.ToolStripMenuItem();
            phụPhíXăngDầuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            HT_MR = new System.Windows.Forms.ToolStripMenuItem();
            MA_PHONG = new System.Windows.Forms.ToolStripMenuItem();
            MA_CB = new System.Windows.Forms.ToolStripMenuItem();
            MA_DVI = new System.Windows.Forms.ToolStripMenuItem();
            KIEU_QL = new System.Windows.Forms.ToolStripMenuItem();
            HT_NSD = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            MA_PBKH = new System.Windows.Forms.ToolStripMenuItem();
            MA_KH = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            GD = new System.Windows.Forms.ToolStripMenuItem();
            GD_N = new System.Windows.Forms.ToolStripMenuItem();
            bill_le = new System.Windows.Forms.ToolStripMenuItem();
            HANG_KHONG = new System.Windows.Forms.ToolStripMenuItem();
            LO_TRINH = new System.Windows.Forms.ToolStripMenuItem();
            GD_P = new System.Windows.Forms.ToolStripMenuItem();
            DC_TGIA = new System.Windows.Forms.ToolStripMenuItem();
            DC_PHI = new System.Windows.Forms.ToolStripMenuItem();
            BC = new System.Windows.Forms.ToolStripMenuItem();
            DT_CT_NGAY = new System.Windows.Forms.ToolStripMenuItem();
            DT_CT_KH = new System.Windows.Forms.ToolStripMenuItem();
            BC_DTPS_KH = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            DT_NVKD_CT = new System.Windows.Forms.ToolStripMenuItem();
            CP_DTAC_CT = new System.Windows.Forms.ToolStripMenuItem();
            tổngHợpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            DT_NGAY_TH = new System.Windows.Forms.ToolStripMenuItem();
            DT_KH_TH = new System.Windows.Forms.ToolStripMenuItem();
            BC_DT_TINH = new System.Windows.Forms.ToolStripMenuItem();
            DT_NV_TH = new System.Windows.Forms.ToolStripMenuItem();
            DT_NV_KD = new System.Windows.Forms.ToolStripMenuItem();
            TH_CD = new System.Windows.Forms.ToolStripMenuItem();
            BC_TANG_TRUONG = new System.Windows.Forms.ToolStripMenuItem();
            CKHAU_KH_TH = new System.Windows.Forms.ToolStripMenuItem();
            doanhThuTheoTuyếnPhátToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            doanhThuTheoNVGNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            tiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            BPHAT_TINH_TH = new System.Windows.Forms.ToolStripMenuItem();
            BPHAT_KH_TH = new System.Windows.Forms.ToolStripMenuItem();
            BPHAT_DTAC_TH = new System.Windows.Forms.ToolStripMenuItem();
            BPHAT_TINH_CT = new System.Windows.Forms.ToolStripMenuItem();
            BPHAT_KH_CT = new System.Windows.Forms.ToolStripMenuItem();
            BPHAT_DTAC_DT = new System.Windows.Forms.ToolStripMenuItem();
            BC_CONGNO = new System.Windows.Forms.ToolStripMenuItem();
            CN_KH_TH = new System.Windows.Forms.ToolStripMenuItem();
            CN_KH_CT = new System.Windows.Forms.ToolStripMenuItem();
            cn_phai_tra_cn = new System.Windows.Forms.ToolStripMenuItem();
            CN_NB_TH = new System.Windows.Forms.ToolStripMenuItem();
            CN_PTTT_THANG = new System.Windows.Forms.ToolStripMenuItem();
            CN_PTTT = new System.Windows.Forms.ToolStripMenuItem();
            TT_CT_NGAY = new System.Windows.Forms.ToolStripMenuItem();
            CN_TH_BILL = new System.Windows.Forms.ToolStripMenuItem();
            tổngHợpNợKháchHàngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            báoCáoThuChiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            thanhToánHóaĐơnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            hoaHồngChiếtKhấuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            CK_KH_TH = new System.Windows.Forms.ToolStripMenuItem();
            COD = new System.Windows.Forms.ToolStripMenuItem();
            COD_HOAN_UNG = new System.Windows.Forms.ToolStripMenuItem();
            CHI_PHI = new System.Windows.Forms.ToolStripMenuItem();
            CHI_PHI_TH = new System.Windows.Forms.ToolStripMenuItem();
            CP_DTAC_TH = new System.Windows.Forms.ToolStripMenuItem();
            KQKD = new System.Windows.Forms.ToolStripMenuItem();
            DT_CP_CT = new System.Windows.Forms.ToolStripMenuItem();
            DT_CP_TH = new System.Windows.Forms.ToolStripMenuItem();
            thốngKêKhaiThácToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            SL_KTHAC_TH = new System.Windows.Forms.ToolStripMenuItem();
            KTHAC_DI_TH = new System.Windows.Forms.ToolStripMenuItem();
            KTHAC_DI_CT = new System.Windows.Forms.ToolStripMenuItem();
            KTHAC_DEN_TH = new System.Windows.Forms.ToolStripMenuItem();
            KTHAC_DEN_CT = new System.Windows.Forms.ToolStripMenuItem();
            điềuHànhToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            DI_DEN_CT = new System.Windows.Forms.ToolStripMenuItem();
            DEN_DI_CT_2 = new System.Windows.Forms.ToolStripMenuItem();
            HOAN_CT = new System.Windows.Forms.ToolStripMenuItem();
            thốngKêTrạngTháiPhátToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            BCAO_MAU = new System.Windows.Forms.ToolStripMenuItem();
            tổngHợpToànHệThốngToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TCT_DT = new System.Windows.Forms.ToolStripMenuItem();
            TCT_DT_CT = new System.Windows.Forms.ToolStripMenuItem();
            TCN_CN = new System.Windows.Forms.ToolStripMenuItem();
            vậnTảiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            LX_CHAM_CONG = new System.Windows.Forms.ToolStripMenuItem();
            BILL_TREO = new System.Windows.Forms.ToolStripMenuItem();
            KNAI = new System.Windows.Forms.ToolStripMenuItem();
            DB = new System.Windows.Forms.ToolStripMenuItem();
            đồngBộToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            KT = new System.Windows.Forms.ToolStripMenuItem();
            CHOT_SL = new System.Windows.Forms.ToolStripMenuItem();
            SL_DI = new System.Windows.Forms.ToolStripMenuItem();
            nhap_kho = new System.Windows.Forms.ToolStripMenuItem();
            điềuPhốiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            KHO_XUAT = new System.Windows.Forms.ToolStripMenuItem();
            SL_DEN = new System.Windows.Forms.ToolStripMenuItem();
            XN_HO = new System.Windows.Forms.ToolStripMenuItem();
            SO_PHAT = new System.Windows.Forms.ToolStripMenuItem();
            BILL_KH_TEMP = new System.Windows.Forms.ToolStripMenuItem();
            BILL_HT = new System.Windows.Forms.ToolStripMenuItem();
            BILL_HOAN = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            bổSungChuyếnThưToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            bC28ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            bC29ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            bC29GửiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            bC30ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            đồngBộSốLiệuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            truyềnSốLiệuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            lấySốLiệuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            thToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            đốiSoátYCKHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            lươngLáiXeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            chấmCôngLáiXeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            TI = new System.Windows.Forms.ToolStripMenuItem();
            DINH_VI = new System.Windows.Forms.ToolStripMenuItem();
            TIM_KIEM = new System.Windows.Forms.ToolStripMenuItem();
            TRACKING_UPDATE = new System.Windows.Forms.ToolStripMenuItem();
            sMSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            sảnLượngThựcHiệnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            BK = new System.Windows.Forms.ToolStripMenuItem();
            BK_TINH = new System.Windows.Forms.ToolStripMenuItem();
            BK_KH = new System.Windows.Forms.ToolStripMenuItem();
            BK_DTAC = new System.Windows.Forms.ToolStripMenuItem();
            BK_GCHU = new System.Windows.Forms.ToolStripMenuItem();
            BK_CL = new System.Windows.Forms.ToolStripMenuItem();
            THANH_TOAN = new System.Windows.Forms.ToolStripMenuItem();
            THANHTOAN = new System.Windows.Forms.ToolStripMenuItem();
            CN_NB = new System.Windows.Forms.ToolStripMenuItem();
            HD_IN = new System.Windows.Forms.ToolStripMenuItem();
            doi_soat_ntien = new System.Windows.Forms.ToolStripMenuItem();
            tổngHợpLạiCướcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            CPHI = new System.Windows.Forms.ToolStripMenuItem();
            CP_NHOM = new System.Windows.Forms.ToolStripMenuItem();
            CP_PBO = new System.Windows.Forms.ToolStripMenuItem();
            CHI_KHAC = new System.Windows.Forms.ToolStripMenuItem();
            báoCáoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            BKE_CP_CT = new System.Windows.Forms.ToolStripMenuItem();
            CP_TH = new System.Windows.Forms.ToolStripMenuItem();
            KHIEU_NAI = new System.Windows.Forms.ToolStripMenuItem();
            khiếuNạiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            lịchSửSửaBillToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            quan_ly_email = new System.Windows.Forms.ToolStripMenuItem();
            CAP_PHAT = new System.Windows.Forms.ToolStripMenuItem();
            CAP_PHAT_MA = new System.Windows.Forms.ToolStripMenuItem();
            CAP_PHAT_NH = new System.Windows.Forms.ToolStripMenuItem();
            CAP_PHAT_BC = new System.Windows.Forms.ToolStripMenuItem();
            HD_QT_CN = new System.Windows.Forms.ToolStripMenuItem();
            toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            NGAY_TON = new System.Windows.Forms.ToolStripMenuItem();
            NGAY_TON_CT = new System.Windows.Forms.ToolStripMenuItem();
            IN_BILL = new System.Windows.Forms.ToolStripMenuItem();
            menu_cap_phat_bill = new System.Windows.Forms.ToolStripMenuItem();
            kho = new System.Windows.Forms.ToolStripMenuItem();
            kho_ct_nh = new System.Windows.Forms.ToolStripMenuItem();
            teamviewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            teamviewer30ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ultraviewerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            fileMẫuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            HTO_NHAP_BILL = new System.Windows.Forms.ToolStripMenuItem();
            HTO_BILL_DTAC = new System.Windows.Forms.ToolStripMenuItem();
            HTO_BA_PHAT = new System.Windows.Forms.ToolStripMenuItem();
            billĐốiTácbillGốcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            Bill_dtac_bill_goc = new System.Windows.Forms.ToolStripMenuItem();
            LOGIN = new System.Windows.Forms.ToolStripMenuItem();
            notifyIcon1 = new System.Windows.Forms.NotifyIcon(components);
            timer1 = new System.Windows.Forms.Timer(components);
            alert1 = new Cthuvien.alert();
            alert2 = new Cthuvien.alert();
            ultraTabbedMdiManager1 = new Infragistics.Win.UltraWinTabbedMdi.UltraTabbedMdiManager(components);
            menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(alert1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(alert2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(ultraTabbedMdiManager1)).BeginInit();
            SuspendLayout();
            // 
            // menuStrip1
            // 
            menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { HT_MC, HT_MR, GD, BC, DB, KT, TI, BK, THANH_TOAN, CPHI, KHIEU_NAI, CAP_PHAT, kho, teamviewerToolStripMenuItem });
            menuStrip1.Location = new System.Drawing.Point(0, 0);
            menuStrip1.Name = "menuStrip1";
            menuStrip1.Size = new System.Drawing.Size(1169, 24);
            menuStrip1.TabIndex = 0;
            menuStrip1.Text = "menuStrip1";
            // 
            // HT_MC
            // 
            HT_MC.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { MA_TINH, MC_HUYEN, KVUC, mãNướcToolStripMenuItem, toolStripSeparator7, MA_BCUOC, toolStripSeparator5, MA_SP, MA_VUNG, MA_CUOC_CT, toolStripSeparator6, MA_DV, VUNG_DV, CUOC_DV, toolStripSeparator11, noi_dong, VTAI_LOAI_XE, VTAI_TEN_XE, toolStripSeparator8, MA_TG, phụPhíXăngDầuToolStripMenuItem });
            HT_MC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            HT_MC.Name = "HT_MC";
            HT_MC.Size = new System.Drawing.Size(65, 20);
            HT_MC.Text = "Mã chung";
            HT_MC.Click += HT_MC_Click;
            // 
            // MA_TINH
            // 
            MA_TINH.Name = "MA_TINH";
            MA_TINH.Size = new System.Drawing.Size(157, 22);
            MA_TINH.Text = "Mã tỉnh";
            MA_TINH.Click += MA_TINH_Click;
            // 
            // MC_HUYEN
            // 
            MC_HUYEN.Name = "MC_HUYEN";
            MC_HUYEN.Size = new System.Drawing.Size(157, 22);
            MC_HUYEN.Text = "Huyện";
            MC_HUYEN.Click += MC_HUYEN_Click;
            // 
            // KVUC
            // 
            KVUC.Name = "KVUC";
            KVUC.Size = new System.Drawing.Size(157, 22);
            KVUC.Text = "Khu vực";
            KVUC.Click += KVUC_Click;
            // 
            // mãNướcToolStripMenuItem
            // 
            mãNướcToolStripMenuItem.Name = "mãNướcToolStripMenuItem";
            mãNướcToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            mãNướcToolStripMenuItem.Text = "Mã nước";
            mãNướcToolStripMenuItem.Click += new System.EventHandler(MA_NUOC);
            // 
            // toolStripSeparator7
            // 
            toolStripSeparator7.Name = "toolStripSeparator7";
            toolStripSeparator7.Size = new System.Drawing.Size(154, 6);
            // 
            // MA_BCUOC
            // 
            MA_BCUOC.Name = "MA_BCUOC";
            MA_BCUOC.Size = new System.Drawing.Size(157, 22);
            MA_BCUOC.Text = "Mã bảng cước";
            MA_BCUOC.Click += MA_BCUOC_Click;
            // 
            // toolStripSeparator5
            // 
            toolStripSeparator5.Name = "toolStripSeparator5";
            toolStripSeparator5.Size = new System.Drawing.Size(154, 6);
            // 
            // MA_SP
            // 
            MA_SP.Name = "MA_SP";
            MA_SP.Size = new System.Drawing.Size(157, 22);
            MA_SP.Text = "Mã sản phẩm";
            MA_SP.Click += MA_SP_Click;
            // 
            // MA_VUNG
            // 
            MA_VUNG.Name = "MA_VUNG";
            MA_VUNG.Size = new System.Drawing.Size(157, 22);
            MA_VUNG.Text = "Vùng sản phẩm";
            MA_VUNG.Click += MA_VUNG_Click;
            // 
            // MA_CUOC_CT
            // 
            MA_CUOC_CT.Name = "MA_CUOC_CT";
            MA_CUOC_CT.Size = new System.Drawing.Size(157, 22);
            MA_CUOC_CT.Text = "Cước sản phẩm";
            MA_CUOC_CT.Click += MA_CUOC_CT_Click;
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(154, 6);
            // 
            // MA_DV
            // 
            MA_DV.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { MC_COD });
            MA_DV.Name = "MA_DV";
            MA_DV.Size = new System.Drawing.Size(157, 22);
            MA_DV.Text = "Mã dịch vụ";
            MA_DV.Click += MA_DV_Click;
            // 
            // MC_COD
            // 
            MC_COD.Name = "MC_COD";
            MC_COD.Size = new System.Drawing.Size(137, 22);
            MC_COD.Text = "COD-Khai giá";
            MC_COD.Click += MC_COD_Click;
            // 
            // VUNG_DV
            // 
            VUNG_DV.Name = "VUNG_DV";
            VUNG_DV.Size = new System.Drawing.Size(157, 22);
            VUNG_DV.Text = "Vùng dịch vụ";
            VUNG_DV.Click += VUNG_DV_Click;
            // 
            // CUOC_DV
            // 
            CUOC_DV.Name = "CUOC_DV";
            CUOC_DV.Size = new System.Drawing.Size(157, 22);
            CUOC_DV.Text = "Cước dịch vụ";
            CUOC_DV.Click += CUOC_DV_Click;
            // 
            // toolStripSeparator11
            // 
            toolStripSeparator11.Name = "toolStripSeparator11";
            toolStripSeparator11.Size = new System.Drawing.Size(154, 6);
            // 
            // noi_dong
            // 
            noi_dong.Name = "noi_dong";
            noi_dong.Size = new System.Drawing.Size(157, 22);
            noi_dong.Text = "Nơi đóng hàng";
            noi_dong.Click += noi_dong_Click;
            // 
            // VTAI_LOAI_XE
            // 
            VTAI_LOAI_XE.Name = "VTAI_LOAI_XE";
            VTAI_LOAI_XE.Size = new System.Drawing.Size(157, 22);
            VTAI_LOAI_XE.Text = "Loại trọng tải";
            VTAI_LOAI_XE.Click += VTAI_LOAI_XE_Click;
            // 
            // VTAI_TEN_XE
            // 
            VTAI_TEN_XE.Name = "VTAI_TEN_XE";
            VTAI_TEN_XE.Size = new System.Drawing.Size(157, 22);
            VTAI_TEN_XE.Text = "Tên xe";
            VTAI_TEN_XE.Click += VTAI_TEN_XE_Click;
            // 
            // toolStripSeparator8
            // 
            toolStripSeparator8.Name = "toolStripSeparator8";
            toolStripSeparator8.Size = new System.Drawing.Size(154, 6);
            // 
            // MA_TG
            // 
            MA_TG.Name = "MA_TG";
            MA_TG.Size = new System.Drawing.Size(157, 22);
            MA_TG.Text = "Tỷ giá";
            MA_TG.Click += MA_TG_Click;
            // 
            // phụPhíXăngDầuToolStripMenuItem
            // 
            phụPhíXăngDầuToolStripMenuItem.Name = "phụPhíXăngDầuToolStripMenuItem";
            phụPhíXăngDầuToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            phụPhíXăngDầuToolStripMenuItem.Text = "Phụ phí xăng dầu";
            phụPhíXăngDầuToolStripMenuItem.Click += phụPhíXăngDầuToolStripMenuItem_Click;
            // 
            // HT_MR
            // 
            HT_MR.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { MA_PHONG, MA_CB, MA_DVI, KIEU_QL, HT_NSD, toolStripSeparator10, toolStripSeparator9, MA_PBKH, MA_KH, toolStripSeparator1 });
            HT_MR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            HT_MR.Name = "HT_MR";
            HT_MR.Size = new System.Drawing.Size(60, 20);
            HT_MR.Text = "Mã riêng";
            // 
            // MA_PHONG
            // 
            MA_PHONG.Name = "MA_PHONG";
            MA_PHONG.Size = new System.Drawing.Size(183, 22);
            MA_PHONG.Text = "Mã phòng";
            MA_PHONG.Click += MA_PHONG_Click;
            // 
            // MA_CB
            // 
            MA_CB.Name = "MA_CB";
            MA_CB.Size = new System.Drawing.Size(183, 22);
            MA_CB.Text = "Cán bộ";
            MA_CB.Visible = false;
            MA_CB.Click += MA_CB_Click;
            // 
            // MA_DVI
            // 
            MA_DVI.Name = "MA_DVI";
            MA_DVI.Size = new System.Drawing.Size(183, 22);
            MA_DVI.Text = "Đơn vị";
            MA_DVI.Click += MA_DVI_Click;
            // 
            // KIEU_QL
            // 
            KIEU_QL.Enabled = false;
            KIEU_QL.Name = "KIEU_QL";
            KIEU_QL.Size = new System.Drawing.Size(183, 22);
            KIEU_QL.Text = "Kiểu quản lý";
            KIEU_QL.Visible = false;
            KIEU_QL.Click += KIEU_QL_Click;
            // 
            // HT_NSD
            // 
            HT_NSD.Name = "HT_NSD";
            HT_NSD.Size = new System.Drawing.Size(183, 22);
            HT_NSD.Text = "NSD";
            HT_NSD.Click += HT_NSD_Click;
            // 
            // toolStripSeparator10
            // 
            toolStripSeparator10.Name = "toolStripSeparator10";
            toolStripSeparator10.Size = new System.Drawing.Size(180, 6);
            // 
            // toolStripSeparator9
            // 
            toolStripSeparator9.Name = "toolStripSeparator9";
            toolStripSeparator9.Size = new System.Drawing.Size(180, 6);
            // 
            // MA_PBKH
            // 
            MA_PBKH.Name = "MA_PBKH";
            MA_PBKH.Size = new System.Drawing.Size(183, 22);
            MA_PBKH.Text = "Phòng ban khách hàng";
            MA_PBKH.Click += MA_PBKH_Click;
            // 
            // MA_KH
            // 
            MA_KH.Name = "MA_KH";
            MA_KH.Size = new System.Drawing.Size(183, 22);
            MA_KH.Text = "Khách hàng";
            MA_KH.Click += MA_KH_Click;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(180, 6);
            // 
            // GD
            // 
            GD.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { GD_N, bill_le, HANG_KHONG, LO_TRINH, GD_P, DC_TGIA, DC_PHI });
            GD.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            GD.Name = "GD";
            GD.Size = new System.Drawing.Size(62, 20);
            GD.Text = "Giao dịch";
            GD.Click += new System.EventHandler(GD_Click);
            // 
            // GD_N
            // 
            GD_N.Name = "GD_N";
            GD_N.Size = new System.Drawing.Size(154, 22);
            GD_N.Text = "Nhận gửi ";
            GD_N.Click += new System.EventHandler(GD_N_Click);
            // 
            // bill_le
            // 
            bill_le.Name = "bill_le";
            bill_le.Size = new System.Drawing.Size(154, 22);
            bill_le.Text = "Nhập bill lẻ";
            bill_le.Click += new System.EventHandler(bill_le_Click);
            // 
            // HANG_KHONG
            // 
            HANG_KHONG.Name = "HANG_KHONG";
            HANG_KHONG.Size = new System.Drawing.Size(154, 22);
            HANG_KHONG.Text = "Nhập hàng";
            HANG_KHONG.Click += new System.EventHandler(HANG_KHONG_Click);
            // 
            // LO_TRINH
            // 
            LO_TRINH.Name = "LO_TRINH";
            LO_TRINH.Size = new System.Drawing.Size(154, 22);
            LO_TRINH.Text = "Lộ trình";
            LO_TRINH.Click += new System.EventHandler(LO_TRINH_Click);
            // 
            // GD_P
            // 
            GD_P.Name = "GD_P";
            GD_P.Size = new System.Drawing.Size(154, 22);
            GD_P.Text = "Báo phát";
            GD_P.Click += new System.EventHandler(GD_P_Click);
            // 
            // DC_TGIA
            // 
            DC_TGIA.Name = "DC_TGIA";
            DC_TGIA.Size = new System.Drawing.Size(154, 22);
            DC_TGIA.Text = "Điều chỉnh tỷ giá";
            DC_TGIA.Click += new System.EventHandler(DC_TGIA_Click);
            // 
            // DC_PHI
            // 
            DC_PHI.Name = "DC_PHI";
            DC_PHI.Size = new System.Drawing.Size(154, 22);
            DC_PHI.Text = "Điều chỉnh phí";
            DC_PHI.Click += DC_PHI_Click;
            // 
            // BC
            // 
            BC.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { DT_CT_NGAY, DT_CT_KH, BC_DTPS_KH, toolStripMenuItem4, toolStripMenuItem5, DT_NVKD_CT, CP_DTAC_CT, tổngHợpToolStripMenuItem, tiToolStripMenuItem, BC_CONGNO, hoaHồngChiếtKhấuToolStripMenuItem, COD, CHI_PHI, KQKD, thốngKêKhaiThácToolStripMenuItem, BCAO_MAU, tổngHợpToànHệThốngToolStripMenuItem, vậnTảiToolStripMenuItem, KNAI });
            BC.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BC.Name = "BC";
            BC.Size = new System.Drawing.Size(57, 20);
            BC.Text = "Báo cáo";
            BC.Click += BC_Click;
            // 
            // DT_CT_NGAY
            // 
            DT_CT_NGAY.Name = "DT_CT_NGAY";
            DT_CT_NGAY.Size = new System.Drawing.Size(273, 22);
            DT_CT_NGAY.Text = "1. Doanh thu chi tiết theo ngày";
            DT_CT_NGAY.Click += new System.EventHandler(DT_CT_NGAY_Click);
            // 
            // DT_CT_KH
            // 
            DT_CT_KH.Name = "DT_CT_KH";
            DT_CT_KH.Size = new System.Drawing.Size(273, 22);
            DT_CT_KH.Text = "2. Doanh thu theo khách hàng";
            DT_CT_KH.Click += new System.EventHandler(DT_CT_KH_Click);
            // 
            // BC_DTPS_KH
            // 
            BC_DTPS_KH.Name = "BC_DTPS_KH";
            BC_DTPS_KH.Size = new System.Drawing.Size(273, 22);
            BC_DTPS_KH.Text = "2.1 Doanh thu phát sinh theo khách hàng";
            BC_DTPS_KH.Click += new System.EventHandler(BC_DTPS_KH_Click);
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(273, 22);
            toolStripMenuItem4.Text = "2.2. Doanh thu đang treo chi tiết";
            toolStripMenuItem4.Click += new System.EventHandler(toolStripMenuItem4_Click_1);
            // 
            // toolStripMenuItem5
            // 
            toolStripMenuItem5.Name = "toolStripMenuItem5";
            toolStripMenuItem5.Size = new System.Drawing.Size(273, 22);
            toolStripMenuItem5.Text = "3. Doanh thu chi tiết theo nv lấy thư";
            toolStripMenuItem5.Click += new System.EventHandler(toolStripMenuItem5_Click);
            // 
            // DT_NVKD_CT
            // 
            DT_NVKD_CT.Name = "DT_NVKD_CT";
            DT_NVKD_CT.Size = new System.Drawing.Size(273, 22);
            DT_NVKD_CT.Text = "3.1 Doanh thu chi tiết theo NVKD";
            DT_NVKD_CT.Click += new System.EventHandler(DT_NVKD_CT_Click);
            // 
            // CP_DTAC_CT
            // 
            CP_DTAC_CT.Name = "CP_DTAC_CT";
            CP_DTAC_CT.Size = new System.Drawing.Size(273, 22);
            CP_DTAC_CT.Text = "4. Chi phí theo đối tác";
            CP_DTAC_CT.Click += new System.EventHandler(CP_DTAC_CT_Click);
            // 
            // tổngHợpToolStripMenuItem
            // 
            tổngHợpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { DT_NGAY_TH, DT_KH_TH, BC_DT_TINH, DT_NV_TH, DT_NV_KD, TH_CD, BC_TANG_TRUONG, CKHAU_KH_TH, doanhThuTheoTuyếnPhátToolStripMenuItem, doanhThuTheoNVGNToolStripMenuItem });
            tổngHợpToolStripMenuItem.Name = "tổngHợpToolStripMenuItem";
            tổngHợpToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            tổngHợpToolStripMenuItem.Text = "5. Tổng hợp doanh thu";
            tổngHợpToolStripMenuItem.Click += tổngHợpToolStripMenuItem_Click;
            // 
            // DT_NGAY_TH
            // 
            DT_NGAY_TH.Name = "DT_NGAY_TH";
            DT_NGAY_TH.Size = new System.Drawing.Size(234, 22);
            DT_NGAY_TH.Text = "5.1. Doanh thu theo ngày, tháng";
            DT_NGAY_TH.Click += new System.EventHandler(DT_NGAY_TH_Click);
            // 
            // DT_KH_TH
            // 
            DT_KH_TH.Name = "DT_KH_TH";
            DT_KH_TH.Size = new System.Drawing.Size(234, 22);
            DT_KH_TH.Text = "5.2.Doanh thu theo khách hàng";
            DT_KH_TH.Click += new System.EventHandler(DT_KH_TH_Click);
            // 
            // BC_DT_TINH
            // 
            BC_DT_TINH.Name = "BC_DT_TINH";
            BC_DT_TINH.Size = new System.Drawing.Size(234, 22);
            BC_DT_TINH.Text = "5.3 Doanh thu theo tỉnh";
            BC_DT_TINH.Click += new System.EventHandler(BC_DT_TINH_Click);
            // 
            // DT_NV_TH
            // 
            DT_NV_TH.Name = "DT_NV_TH";
            DT_NV_TH.Size = new System.Drawing.Size(234, 22);
            DT_NV_TH.Text = "5.4. Doanh thu theo nghiệp vụ";
            DT_NV_TH.Click += new System.EventHandler(DT_NV_TH_Click);
            // 
            // DT_NV_KD
            // 
            DT_NV_KD.Name = "DT_NV_KD";
            DT_NV_KD.Size = new System.Drawing.Size(234, 22);
            DT_NV_KD.Text = "5.5 Doanh thu theo NVKD";
            DT_NV_KD.Click += new System.EventHandler(DT_NV_KD_Click);
            // 
            // TH_CD
            // 
            TH_CD.Name = "TH_CD";
            TH_CD.Size = new System.Drawing.Size(234, 22);
            TH_CD.Text = "5.6 Tổng hợp từ cấp dưới";
            TH_CD.Click += new System.EventHandler(TH_CD_Click);
            // 
            // BC_TANG_TRUONG
            // 
            BC_TANG_TRUONG.Name = "BC_TANG_TRUONG";
            BC_TANG_TRUONG.Size = new System.Drawing.Size(234, 22);
            BC_TANG_TRUONG.Text = "5.7. Tăng trưởng doanh thu";
            BC_TANG_TRUONG.Click += new System.EventHandler(BC_TANG_TRUONG_Click);
            // 
            // CKHAU_KH_TH
            // 
            CKHAU_KH_TH.Name = "CKHAU_KH_TH";
            CKHAU_KH_TH.Size = new System.Drawing.Size(234, 22);
            CKHAU_KH_TH.Text = "5.8. Chiết khấu theo khách hàng";
            CKHAU_KH_TH.Click += new System.EventHandler(CKHAU_KH_TH_Click);
            // 
            // doanhThuTheoTuyếnPhátToolStripMenuItem
            // 
            doanhThuTheoTuyếnPhátToolStripMenuItem.Name = "doanhThuTheoTuyếnPhátToolStripMenuItem";
            doanhThuTheoTuyếnPhátToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            doanhThuTheoTuyếnPhátToolStripMenuItem.Text = "5.9. Doanh thu theo tuyến phát";
            doanhThuTheoTuyếnPhátToolStripMenuItem.Click += doanhThuTheoTuyếnPhátToolStripMenuItem_Click;
            // 
            // doanhThuTheoNVGNToolStripMenuItem
            // 
            doanhThuTheoNVGNToolStripMenuItem.Name = "doanhThuTheoNVGNToolStripMenuItem";
            doanhThuTheoNVGNToolStripMenuItem.Size = new System.Drawing.Size(234, 22);
            doanhThuTheoNVGNToolStripMenuItem.Text = "5.10 Doanh thu theo NVGN";
            doanhThuTheoNVGNToolStripMenuItem.Click += doanhThuTheoNVGNToolStripMenuItem_Click;
            // 
            // tiToolStripMenuItem
            // 
            tiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { BPHAT_TINH_TH, BPHAT_KH_TH, BPHAT_DTAC_TH, BPHAT_TINH_CT, BPHAT_KH_CT, BPHAT_DTAC_DT });
            tiToolStripMenuItem.Name = "tiToolStripMenuItem";
            tiToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            tiToolStripMenuItem.Text = "6. Tiến độ nhập báo phát";
            tiToolStripMenuItem.Click += tiToolStripMenuItem_Click;
            // 
            // BPHAT_TINH_TH
            // 
            BPHAT_TINH_TH.Name = "BPHAT_TINH_TH";
            BPHAT_TINH_TH.Size = new System.Drawing.Size(225, 22);
            BPHAT_TINH_TH.Text = "6.1 Tổng hợp theo tỉnh";
            BPHAT_TINH_TH.Click += BPHAT_TINH_TH_Click;
            // 
            // BPHAT_KH_TH
            // 
            BPHAT_KH_TH.Name = "BPHAT_KH_TH";
            BPHAT_KH_TH.Size = new System.Drawing.Size(225, 22);
            BPHAT_KH_TH.Text = "6.2. Tổng hợp theo khách hàng";
            BPHAT_KH_TH.Click += BPHAT_KH_TH_Click;
            // 
            // BPHAT_DTAC_TH
            // 
            BPHAT_DTAC_TH.Name = "BPHAT_DTAC_TH";
            BPHAT_DTAC_TH.Size = new System.Drawing.Size(225, 22);
            BPHAT_DTAC_TH.Text = "6.3 Tổng hợp theo đối tác";
            BPHAT_DTAC_TH.Click += BPHAT_DTAC_TH_Click;
            // 
            // BPHAT_TINH_CT
            // 
            BPHAT_TINH_CT.Name = "BPHAT_TINH_CT";
            BPHAT_TINH_CT.Size = new System.Drawing.Size(225, 22);
            BPHAT_TINH_CT.Text = "6.4 Chi tiết theo tỉnh";
            BPHAT_TINH_CT.Click += BPHAT_TINH_CT_Click;
            // 
            // BPHAT_KH_CT
            // 
            BPHAT_KH_CT.Name = "BPHAT_KH_CT";
            BPHAT_KH_CT.Size = new System.Drawing.Size(225, 22);
            BPHAT_KH_CT.Text = "6.5 Chi tiết theo khách hàng";
            BPHAT_KH_CT.Click += BPHAT_KH_CT_Click;
            // 
            // BPHAT_DTAC_DT
            // 
            BPHAT_DTAC_DT.Name = "BPHAT_DTAC_DT";
            BPHAT_DTAC_DT.Size = new System.Drawing.Size(225, 22);
            BPHAT_DTAC_DT.Text = "6.6 Chi tiết theo đối tác";
            BPHAT_DTAC_DT.Click += BPHAT_DTAC_DT_Click;
            // 
            // BC_CONGNO
            // 
            BC_CONGNO.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { CN_KH_TH, CN_KH_CT, CN_NB_TH, CN_PTTT_THANG, CN_PTTT, TT_CT_NGAY, CN_TH_BILL, tổngHợpNợKháchHàngToolStripMenuItem, báoCáoThuChiToolStripMenuItem, thanhToánHóaĐơnToolStripMenuItem });
            BC_CONGNO.Name = "BC_CONGNO";
            BC_CONGNO.Size = new System.Drawing.Size(273, 22);
            BC_CONGNO.Text = "7. Công nợ";
            BC_CONGNO.Click += BC_CONGNO_Click;
            // 
            // CN_KH_TH
            // 
            CN_KH_TH.Name = "CN_KH_TH";
            CN_KH_TH.Size = new System.Drawing.Size(254, 22);
            CN_KH_TH.Text = "7.1 Tổng hợp theo đối tượng";
            CN_KH_TH.Click += CN_KH_TH_Click;
            // 
            // CN_KH_CT
            // 
            CN_KH_CT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { cn_phai_tra_cn });
            CN_KH_CT.Name = "CN_KH_CT";
            CN_KH_CT.Size = new System.Drawing.Size(254, 22);
            CN_KH_CT.Text = "7.2 Chi tiết theo đối tượng";
            CN_KH_CT.Click += CN_KH_CT_Click;
            // 
            // cn_phai_tra_cn
            // 
            cn_phai_tra_cn.Name = "cn_phai_tra_cn";
            cn_phai_tra_cn.Size = new System.Drawing.Size(232, 22);
            cn_phai_tra_cn.Text = "7.2.1 Công nợ phải trả chi nhánh";
            cn_phai_tra_cn.Click += cn_phai_tra_cn_Click;
            // 
            // CN_NB_TH
            // 
            CN_NB_TH.Name = "CN_NB_TH";
            CN_NB_TH.Size = new System.Drawing.Size(254, 22);
            CN_NB_TH.Text = "7.3 Tổng hợp nội bộ";
            CN_NB_TH.Visible = false;
            CN_NB_TH.Click += CN_NB_TH_Click;
            // 
            // CN_PTTT_THANG
            // 
            CN_PTTT_THANG.Name = "CN_PTTT_THANG";
            CN_PTTT_THANG.Size = new System.Drawing.Size(254, 22);
            CN_PTTT_THANG.Text = "7.4. Tổng hợp thanh toán theo tháng";
            CN_PTTT_THANG.Click += CN_PTTT_THANG_Click;
            // 
            // CN_PTTT
            // 
            CN_PTTT.Name = "CN_PTTT";
            CN_PTTT.Size = new System.Drawing.Size(254, 22);
            CN_PTTT.Text = "7.5 Tổng hợp thanh toán theo ngày";
            CN_PTTT.Click += CN_PTTT_Click;
            // 
            // TT_CT_NGAY
            // 
            TT_CT_NGAY.Name = "TT_CT_NGAY";
            TT_CT_NGAY.Size = new System.Drawing.Size(254, 22);
            TT_CT_NGAY.Text = "7.6 Chi tiết thanh toán theo ngày";
            TT_CT_NGAY.Click += TT_CT_NGAY_Click;
            // 
            // CN_TH_BILL
            // 
            CN_TH_BILL.Name = "CN_TH_BILL";
            CN_TH_BILL.Size = new System.Drawing.Size(254, 22);
            CN_TH_BILL.Text = "7.7 Tổng hợp theo ngày nhập";
            CN_TH_BILL.Click += CN_TH_BILL_Click;
            // 
            // tổngHợpNợKháchHàngToolStripMenuItem
            // 
            tổngHợpNợKháchHàngToolStripMenuItem.Name = "tổngHợpNợKháchHàngToolStripMenuItem";
            tổngHợpNợKháchHàngToolStripMenuItem.Size = new System.Drawing.Size(254, 22);
            tổngHợpNợKháchHàngToolStripMenuItem.Text = "7.8 Tổng hợp nợ khách hàng";
            tổngHợpNợKháchHàngToolStripMenuItem.Click += tổngHợpNợKháchHàngToolStripMenuItem_Click;
            // 
            // báoCáoThuChiToolStripMenuItem
            // 
            báoCáoThuChiToolStripMenuItem.Name = "báoCáoThuChiToolStripMenuItem";
            báoCáoThuChiToolStripMenuItem.Size = new System.Drawing.Size(254, 22);
            báoCáoThuChiToolStripMenuItem.Text = "7.9 Thu chi";
            báoCáoThuChiToolStripMenuItem.Click += báoCáoThuChiToolStripMenuItem_Click;
            // 
            // thanhToánHóaĐơnToolStripMenuItem
            // 
            thanhToánHóaĐơnToolStripMenuItem.Name = "thanhToánHóaĐơnToolStripMenuItem";
            thanhToánHóaĐơnToolStripMenuItem.Size = new System.Drawing.Size(254, 22);
            thanhToánHóaĐơnToolStripMenuItem.Text = "7.10 Thanh toán hóa đơn";
            thanhToánHóaĐơnToolStripMenuItem.Click += thanhToánHóaĐơnToolStripMenuItem_Click;
            // 
            // hoaHồngChiếtKhấuToolStripMenuItem
            // 
            hoaHồngChiếtKhấuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { CK_KH_TH });
            hoaHồngChiếtKhấuToolStripMenuItem.Name = "hoaHồngChiếtKhấuToolStripMenuItem";
            hoaHồngChiếtKhấuToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            hoaHồngChiếtKhấuToolStripMenuItem.Text = "8. Hoa hồng chiết khấu";
            hoaHồngChiếtKhấuToolStripMenuItem.Click += hoaHồngChiếtKhấuToolStripMenuItem_Click;
            // 
            // CK_KH_TH
            // 
            CK_KH_TH.Name = "CK_KH_TH";
            CK_KH_TH.Size = new System.Drawing.Size(273, 22);
            CK_KH_TH.Text = "8.1 Tổng hợp chiết khấu theo khách hàng";
            CK_KH_TH.Click += CK_KH_TH_Click;
            // 
            // COD
            // 
            COD.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { COD_HOAN_UNG });
            COD.Name = "COD";
            COD.Size = new System.Drawing.Size(273, 22);
            COD.Text = "9. COD";
            COD.Click += COD_Click;
            // 
            // COD_HOAN_UNG
            // 
            COD_HOAN_UNG.Name = "COD_HOAN_UNG";
            COD_HOAN_UNG.Size = new System.Drawing.Size(180, 22);
            COD_HOAN_UNG.Text = "9.1 Bảng kê hoàn ứng";
            COD_HOAN_UNG.Click += COD_HOAN_UNG_Click;
            // 
            // CHI_PHI
            // 
            CHI_PHI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { CHI_PHI_TH, CP_DTAC_TH });
            CHI_PHI.Name = "CHI_PHI";
            CHI_PHI.Size = new System.Drawing.Size(273, 22);
            CHI_PHI.Text = "10. Tổng hợp chi phí";
            CHI_PHI.Click += CHI_PHI_Click;
            // 
            // CHI_PHI_TH
            // 
            CHI_PHI_TH.Name = "CHI_PHI_TH";
            CHI_PHI_TH.Size = new System.Drawing.Size(231, 22);
            CHI_PHI_TH.Text = "10.1 Bảng kê chi phí chi tiết";
            CHI_PHI_TH.Click += CHI_PHI_TH_Click;
            // 
            // CP_DTAC_TH
            // 
            CP_DTAC_TH.Name = "CP_DTAC_TH";
            CP_DTAC_TH.Size = new System.Drawing.Size(231, 22);
            CP_DTAC_TH.Text = "10.2 Tổng hợp chi phí theo nhóm";
            CP_DTAC_TH.Click += CP_DTAC_TH_Click;
            // 
            // KQKD
            // 
            KQKD.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { DT_CP_CT, DT_CP_TH });
            KQKD.Name = "KQKD";
            KQKD.Size = new System.Drawing.Size(273, 22);
            KQKD.Text = "11. Kết quả kinh doanh";
            KQKD.Click += KQKD_Click;
            // 
            // DT_CP_CT
            // 
            DT_CP_CT.Name = "DT_CP_CT";
            DT_CP_CT.Size = new System.Drawing.Size(236, 22);
            DT_CP_CT.Text = "11.1 Chi tiết doanh thu - chi phí";
            DT_CP_CT.Click += DT_CP_CT_Click;
            // 
            // DT_CP_TH
            // 
            DT_CP_TH.Name = "DT_CP_TH";
            DT_CP_TH.Size = new System.Drawing.Size(236, 22);
            DT_CP_TH.Text = "11.2 Tổng hợp doanh thu - chi phí";
            DT_CP_TH.Click += DT_CP_TH_Click;
            // 
            // thốngKêKhaiThácToolStripMenuItem
            // 
            thốngKêKhaiThácToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { SL_KTHAC_TH, KTHAC_DI_TH, KTHAC_DI_CT, KTHAC_DEN_TH, KTHAC_DEN_CT, DI_DEN_CT, DEN_DI_CT_2, HOAN_CT, thốngKêTrạngTháiPhátToolStripMenuItem });
            thốngKêKhaiThácToolStripMenuItem.Name = "thốngKêKhaiThácToolStripMenuItem";
            thốngKêKhaiThácToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            thốngKêKhaiThácToolStripMenuItem.Text = "12. Thống kê khai thác";
            // 
            // SL_KTHAC_TH
            // 
            SL_KTHAC_TH.Name = "SL_KTHAC_TH";
            SL_KTHAC_TH.Size = new System.Drawing.Size(263, 22);
            SL_KTHAC_TH.Text = "12.1 Sản lượng khai thác tổng hợp";
            SL_KTHAC_TH.Click += SL_KTHAC_TH_Click;
            // 
            // KTHAC_DI_TH
            // 
            KTHAC_DI_TH.Name = "KTHAC_DI_TH";
            KTHAC_DI_TH.Size = new System.Drawing.Size(263, 22);
            KTHAC_DI_TH.Text = "12.2 Sản lượng khai thác đi tổng hợp";
            KTHAC_DI_TH.Click += KTHAC_DI_TH_Click;
            // 
            // KTHAC_DI_CT
            // 
            KTHAC_DI_CT.Name = "KTHAC_DI_CT";
            KTHAC_DI_CT.Size = new System.Drawing.Size(263, 22);
            KTHAC_DI_CT.Text = "12.3.Sản lượng khai thác đi chi tiết";
            KTHAC_DI_CT.Click += KTHAC_DI_CT_Click;
            // 
            // KTHAC_DEN_TH
            // 
            KTHAC_DEN_TH.Name = "KTHAC_DEN_TH";
            KTHAC_DEN_TH.Size = new System.Drawing.Size(263, 22);
            KTHAC_DEN_TH.Text = "12.4 Sản lượng khai thác đến tổng hợp";
            KTHAC_DEN_TH.Click += KTHAC_DEN_TH_Click;
            // 
            // KTHAC_DEN_CT
            // 
            KTHAC_DEN_CT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { điềuHànhToolStripMenuItem });
            KTHAC_DEN_CT.Name = "KTHAC_DEN_CT";
            KTHAC_DEN_CT.Size = new System.Drawing.Size(263, 22);
            KTHAC_DEN_CT.Text = "12.5 Sản lượng khai thác đến chi tiết";
            KTHAC_DEN_CT.Click += KTHAC_DEN_CT_Click;
            // 
            // điềuHànhToolStripMenuItem
            // 
            điềuHànhToolStripMenuItem.Name = "điềuHànhToolStripMenuItem";
            điềuHànhToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            điềuHànhToolStripMenuItem.Text = "12.5.1 Điều hành";
            điềuHànhToolStripMenuItem.Click += điềuHànhToolStripMenuItem_Click;
            // 
            // DI_DEN_CT
            // 
            DI_DEN_CT.Name = "DI_DEN_CT";
            DI_DEN_CT.Size = new System.Drawing.Size(263, 22);
            DI_DEN_CT.Text = "12.6 Sản lượng đến-đi chi tiết";
            DI_DEN_CT.Click += DI_DEN_CT_Click;
            // 
            // DEN_DI_CT_2
            // 
            DEN_DI_CT_2.Name = "DEN_DI_CT_2";
            DEN_DI_CT_2.Size = new System.Drawing.Size(263, 22);
            DEN_DI_CT_2.Text = "12.7 Sản lượng đến-xác nhận-đi chi tiết";
            DEN_DI_CT_2.Click += DEN_DI_CT_2_Click;
            // 
            // HOAN_CT
            // 
            HOAN_CT.Name = "HOAN_CT";
            HOAN_CT.Size = new System.Drawing.Size(263, 22);
            HOAN_CT.Text = "12.8 Sản lượng hoàn";
            HOAN_CT.Click += HOAN_CT_Click;
            // 
            // thốngKêTrạngTháiPhátToolStripMenuItem
            // 
            thốngKêTrạngTháiPhátToolStripMenuItem.Name = "thốngKêTrạngTháiPhátToolStripMenuItem";
            thốngKêTrạngTháiPhátToolStripMenuItem.Size = new System.Drawing.Size(263, 22);
            thốngKêTrạngTháiPhátToolStripMenuItem.Text = "12.9 Thống kê trạng thái phát";
            thốngKêTrạngTháiPhátToolStripMenuItem.Click += thốngKêTrạngTháiPhátToolStripMenuItem_Click;
            // 
            // BCAO_MAU
            // 
            BCAO_MAU.Name = "BCAO_MAU";
            BCAO_MAU.Size = new System.Drawing.Size(273, 22);
            BCAO_MAU.Text = "13. File mẫu báo cáo";
            BCAO_MAU.Click += BCAO_MAU_Click;
            // 
            // tổngHợpToànHệThốngToolStripMenuItem
            // 
            tổngHợpToànHệThốngToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { TCT_DT, TCT_DT_CT, TCN_CN });
            tổngHợpToànHệThốngToolStripMenuItem.Name = "tổngHợpToànHệThốngToolStripMenuItem";
            tổngHợpToànHệThốngToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            tổngHợpToànHệThốngToolStripMenuItem.Text = "14. Tập hợp toàn hệ thống";
            // 
            // TCT_DT
            // 
            TCT_DT.Name = "TCT_DT";
            TCT_DT.Size = new System.Drawing.Size(203, 22);
            TCT_DT.Text = "14.1. Doanh thu tổng hợp";
            TCT_DT.Click += TCT_DT_Click;
            // 
            // TCT_DT_CT
            // 
            TCT_DT_CT.Name = "TCT_DT_CT";
            TCT_DT_CT.Size = new System.Drawing.Size(203, 22);
            TCT_DT_CT.Text = "   14.1.1 Doanh thu chi tiết";
            TCT_DT_CT.Click += TCT_DT_CT_Click;
            // 
            // TCN_CN
            // 
            TCN_CN.Name = "TCN_CN";
            TCN_CN.Size = new System.Drawing.Size(203, 22);
            TCN_CN.Text = "14.2. Công nợ tổng hợp";
            TCN_CN.Click += TCN_CN_Click;
            // 
            // vậnTảiToolStripMenuItem
            // 
            vậnTảiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { LX_CHAM_CONG, BILL_TREO });
            vậnTảiToolStripMenuItem.Name = "vậnTảiToolStripMenuItem";
            vậnTảiToolStripMenuItem.Size = new System.Drawing.Size(273, 22);
            vậnTảiToolStripMenuItem.Text = "15. Vận tải";
            vậnTảiToolStripMenuItem.Click += vậnTảiToolStripMenuItem_Click;
            // 
            // LX_CHAM_CONG
            // 
            LX_CHAM_CONG.Name = "LX_CHAM_CONG";
            LX_CHAM_CONG.Size = new System.Drawing.Size(180, 22);
            LX_CHAM_CONG.Text = "15.1 Chấm công lái xe";
            LX_CHAM_CONG.Click += LX_CHAM_CONG_Click;
            // 
            // BILL_TREO
            // 
            BILL_TREO.Name = "BILL_TREO";
            BILL_TREO.Size = new System.Drawing.Size(180, 22);
            BILL_TREO.Text = "15.2 Bill treo";
            BILL_TREO.Click += BILL_TREO_Click;
            // 
            // KNAI
            // 
            KNAI.Name = "KNAI";
            KNAI.Size = new System.Drawing.Size(273, 22);
            KNAI.Text = "16. Khiếu nại";
            KNAI.Click += KNAI_Click;
            // 
            // DB
            // 
            DB.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { đồngBộToolStripMenuItem });
            DB.Enabled = false;
            DB.Name = "DB";
            DB.Size = new System.Drawing.Size(54, 20);
            DB.Text = "Số liệu";
            DB.Visible = false;
            DB.Click += DB_Click;
            // 
            // đồngBộToolStripMenuItem
            // 
            đồngBộToolStripMenuItem.Name = "đồngBộToolStripMenuItem";
            đồngBộToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            đồngBộToolStripMenuItem.Text = "Đồng bộ bộ mã";
            đồngBộToolStripMenuItem.Click += đồngBộToolStripMenuItem_Click;
            // 
            // KT
            // 
            KT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { CHOT_SL, SL_DI, nhap_kho, điềuPhốiToolStripMenuItem, KHO_XUAT, SL_DEN, XN_HO, SO_PHAT, BILL_KH_TEMP, BILL_HT, BILL_HOAN, toolStripMenuItem1, bổSungChuyếnThưToolStripMenuItem, toolStripSeparator2, bC28ToolStripMenuItem, bC29ToolStripMenuItem, bC29GửiToolStripMenuItem, bC30ToolStripMenuItem, toolStripMenuItem2, toolStripSeparator3, đồngBộSốLiệuToolStripMenuItem, toolStripSeparator4, thToolStripMenuItem, đốiSoátYCKHToolStripMenuItem, lươngLáiXeToolStripMenuItem, chấmCôngLáiXeToolStripMenuItem });
            KT.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            KT.Name = "KT";
            KT.Size = new System.Drawing.Size(63, 20);
            KT.Text = "Khai thác";
            KT.Click += new System.EventHandler(KT_Click);
            // 
            // CHOT_SL
            // 
            CHOT_SL.Name = "CHOT_SL";
            CHOT_SL.Size = new System.Drawing.Size(180, 22);
            CHOT_SL.Text = "Chốt sản lượng ";
            CHOT_SL.Visible = false;
            CHOT_SL.Click += CHOT_SL_Click;
            // 
            // SL_DI
            // 
            SL_DI.Name = "SL_DI";
            SL_DI.Size = new System.Drawing.Size(180, 22);
            SL_DI.Text = "Xác nhận đến";
            SL_DI.Click += SL_DI_Click;
            // 
            // nhap_kho
            // 
            nhap_kho.Name = "nhap_kho";
            nhap_kho.Size = new System.Drawing.Size(180, 22);
            nhap_kho.Text = "Bưu tá nhập kho";
            nhap_kho.Click += nhap_kho_Click;
            // 
            // điềuPhốiToolStripMenuItem
            // 
            điềuPhốiToolStripMenuItem.Name = "điềuPhốiToolStripMenuItem";
            điềuPhốiToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            điềuPhốiToolStripMenuItem.Text = "Điều phối";
            điềuPhốiToolStripMenuItem.Click += điềuPhốiToolStripMenuItem_Click;
            // 
            // KHO_XUAT
            // 
            KHO_XUAT.Name = "KHO_XUAT";
            KHO_XUAT.Size = new System.Drawing.Size(180, 22);
            KHO_XUAT.Text = "Kho xuất";
            KHO_XUAT.Click += KHO_XUAT_Click;
            // 
            // SL_DEN
            // 
            SL_DEN.Name = "SL_DEN";
            SL_DEN.Size = new System.Drawing.Size(180, 22);
            SL_DEN.Text = "Đóng bảng kê đi";
            SL_DEN.Click += SL_DEN_Click;
            // 
            // XN_HO
            // 
            XN_HO.Name = "XN_HO";
            XN_HO.Size = new System.Drawing.Size(180, 22);
            XN_HO.Text = "Xác nhận hộ";
            XN_HO.Click += XN_HO_Click;
            // 
            // SO_PHAT
            // 
            SO_PHAT.Name = "SO_PHAT";
            SO_PHAT.Size = new System.Drawing.Size(180, 22);
            SO_PHAT.Text = "Lập sổ phát -Bưu tá";
            SO_PHAT.Click += SO_PHAT_Click;
            // 
            // BILL_KH_TEMP
            // 
            BILL_KH_TEMP.Name = "BILL_KH_TEMP";
            BILL_KH_TEMP.Size = new System.Drawing.Size(180, 22);
            BILL_KH_TEMP.Text = "Bill chờ xử lý";
            BILL_KH_TEMP.Click += BILL_KH_TEMP_Click;
            // 
            // BILL_HT
            // 
            BILL_HT.Name = "BILL_HT";
            BILL_HT.Size = new System.Drawing.Size(180, 22);
            BILL_HT.Text = "Trả hóa đơn";
            BILL_HT.Click += BILL_HT_Click;
            // 
            // BILL_HOAN
            // 
            BILL_HOAN.Name = "BILL_HOAN";
            BILL_HOAN.Size = new System.Drawing.Size(180, 22);
            BILL_HOAN.Text = "Bill không phát được";
            BILL_HOAN.Click += BILL_HOAN_Click;
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem1.Text = "Đối soát";
            toolStripMenuItem1.Visible = false;
            toolStripMenuItem1.Click += toolStripMenuItem1_Click;
            // 
            // bổSungChuyếnThưToolStripMenuItem
            // 
            bổSungChuyếnThưToolStripMenuItem.Name = "bổSungChuyếnThưToolStripMenuItem";
            bổSungChuyếnThưToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            bổSungChuyếnThưToolStripMenuItem.Text = "Lịch sử truyền số liệu";
            bổSungChuyếnThưToolStripMenuItem.Visible = false;
            bổSungChuyếnThưToolStripMenuItem.Click += bổSungChuyếnThưToolStripMenuItem_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(177, 6);
            toolStripSeparator2.Visible = false;
            // 
            // bC28ToolStripMenuItem
            // 
            bC28ToolStripMenuItem.Name = "bC28ToolStripMenuItem";
            bC28ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            bC28ToolStripMenuItem.Text = "BC 28";
            bC28ToolStripMenuItem.Visible = false;
            bC28ToolStripMenuItem.Click += bC28ToolStripMenuItem_Click;
            // 
            // bC29ToolStripMenuItem
            // 
            bC29ToolStripMenuItem.Name = "bC29ToolStripMenuItem";
            bC29ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            bC29ToolStripMenuItem.Text = "BC 29";
            bC29ToolStripMenuItem.Visible = false;
            bC29ToolStripMenuItem.Click += bC29ToolStripMenuItem_Click;
            // 
            // bC29GửiToolStripMenuItem
            // 
            bC29GửiToolStripMenuItem.Name = "bC29GửiToolStripMenuItem";
            bC29GửiToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            bC29GửiToolStripMenuItem.Text = "BC 29 gửi";
            bC29GửiToolStripMenuItem.Visible = false;
            bC29GửiToolStripMenuItem.Click += bC29GửiToolStripMenuItem_Click;
            // 
            // bC30ToolStripMenuItem
            // 
            bC30ToolStripMenuItem.Name = "bC30ToolStripMenuItem";
            bC30ToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            bC30ToolStripMenuItem.Text = "BC 30";
            bC30ToolStripMenuItem.Visible = false;
            bC30ToolStripMenuItem.Click += bC30ToolStripMenuItem_Click;
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(180, 22);
            toolStripMenuItem2.Text = "BC 37";
            toolStripMenuItem2.Visible = false;
            toolStripMenuItem2.Click += toolStripMenuItem2_Click;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(177, 6);
            toolStripSeparator3.Visible = false;
            // 
            // đồngBộSốLiệuToolStripMenuItem
            // 
            đồngBộSốLiệuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { truyềnSốLiệuToolStripMenuItem, lấySốLiệuToolStripMenuItem });
            đồngBộSốLiệuToolStripMenuItem.Name = "đồngBộSốLiệuToolStripMenuItem";
            đồngBộSốLiệuToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            đồngBộSốLiệuToolStripMenuItem.Text = "Đồng bộ số liệu";
            đồngBộSốLiệuToolStripMenuItem.Visible = false;
            // 
            // truyềnSốLiệuToolStripMenuItem
            // 
            truyềnSốLiệuToolStripMenuItem.Name = "truyềnSốLiệuToolStripMenuItem";
            truyềnSốLiệuToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            truyềnSốLiệuToolStripMenuItem.Text = "Truyền số liệu ";
            truyềnSốLiệuToolStripMenuItem.Click += truyềnSốLiệuToolStripMenuItem_Click;
            // 
            // lấySốLiệuToolStripMenuItem
            // 
            lấySốLiệuToolStripMenuItem.Name = "lấySốLiệuToolStripMenuItem";
            lấySốLiệuToolStripMenuItem.Size = new System.Drawing.Size(144, 22);
            lấySốLiệuToolStripMenuItem.Text = "Lấy số liệu";
            lấySốLiệuToolStripMenuItem.Click += lấySốLiệuToolStripMenuItem_Click;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(177, 6);
            toolStripSeparator4.Visible = false;
            // 
            // thToolStripMenuItem
            // 
            thToolStripMenuItem.Name = "thToolStripMenuItem";
            thToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            thToolStripMenuItem.Text = "Thống kê";
            thToolStripMenuItem.Visible = false;
            thToolStripMenuItem.Click += thToolStripMenuItem_Click;
            // 
            // đốiSoátYCKHToolStripMenuItem
            // 
            đốiSoátYCKHToolStripMenuItem.Name = "đốiSoátYCKHToolStripMenuItem";
            đốiSoátYCKHToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            đốiSoátYCKHToolStripMenuItem.Text = "Đối soát YC KH";
            đốiSoátYCKHToolStripMenuItem.Click += đốiSoátYCKHToolStripMenuItem_Click;
            // 
            // lươngLáiXeToolStripMenuItem
            // 
            lươngLáiXeToolStripMenuItem.Name = "lươngLáiXeToolStripMenuItem";
            lươngLáiXeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            lươngLáiXeToolStripMenuItem.Text = "Lương lái xe";
            lươngLáiXeToolStripMenuItem.Click += lươngLáiXeToolStripMenuItem_Click;
            // 
            // chấmCôngLáiXeToolStripMenuItem
            // 
            chấmCôngLáiXeToolStripMenuItem.Name = "chấmCôngLáiXeToolStripMenuItem";
            chấmCôngLáiXeToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            chấmCôngLáiXeToolStripMenuItem.Text = "Chấm công lái xe";
            chấmCôngLáiXeToolStripMenuItem.Visible = false;
            chấmCôngLáiXeToolStripMenuItem.Click += chấmCôngLáiXeToolStripMenuItem_Click;
            // 
            // TI
            // 
            TI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { DINH_VI, TIM_KIEM, TRACKING_UPDATE, sMSToolStripMenuItem });
            TI.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TI.Name = "TI";
            TI.Size = new System.Drawing.Size(55, 20);
            TI.Text = "Tiện ích";
            // 
            // DINH_VI
            // 
            DINH_VI.Name = "DINH_VI";
            DINH_VI.Size = new System.Drawing.Size(149, 22);
            DINH_VI.Text = "Định vị";
            DINH_VI.Click += DINH_VI_Click;
            // 
            // TIM_KIEM
            // 
            TIM_KIEM.Name = "TIM_KIEM";
            TIM_KIEM.Size = new System.Drawing.Size(149, 22);
            TIM_KIEM.Text = "Tìm kiếm";
            TIM_KIEM.Click += TIM_KIEM_Click;
            // 
            // TRACKING_UPDATE
            // 
            TRACKING_UPDATE.Name = "TRACKING_UPDATE";
            TRACKING_UPDATE.Size = new System.Drawing.Size(149, 22);
            TRACKING_UPDATE.Text = "Đồng bộ định vị";
            TRACKING_UPDATE.Click += TRACKING_UPDATE_Click;
            // 
            // sMSToolStripMenuItem
            // 
            sMSToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { sảnLượngThựcHiệnToolStripMenuItem });
            sMSToolStripMenuItem.Name = "sMSToolStripMenuItem";
            sMSToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
            sMSToolStripMenuItem.Text = "SMS";
            sMSToolStripMenuItem.Click += sMSToolStripMenuItem_Click;
            // 
            // sảnLượngThựcHiệnToolStripMenuItem
            // 
            sảnLượngThựcHiệnToolStripMenuItem.Name = "sảnLượngThựcHiệnToolStripMenuItem";
            sảnLượngThựcHiệnToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            sảnLượngThựcHiệnToolStripMenuItem.Text = "Sản lượng thực hiện";
            sảnLượngThựcHiệnToolStripMenuItem.Click += sảnLượngThựcHiệnToolStripMenuItem_Click;
            // 
            // BK
            // 
            BK.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { BK_TINH, BK_KH, BK_DTAC, BK_GCHU, BK_CL });
            BK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            BK.Name = "BK";
            BK.Size = new System.Drawing.Size(51, 20);
            BK.Text = "Bản kê";
            BK.Click += BK_Click;
            // 
            // BK_TINH
            // 
            BK_TINH.Name = "BK_TINH";
            BK_TINH.Size = new System.Drawing.Size(177, 22);
            BK_TINH.Text = "1. Bản kê tỉnh";
            BK_TINH.Click += BK_TINH_Click;
            // 
            // BK_KH
            // 
            BK_KH.Name = "BK_KH";
            BK_KH.Size = new System.Drawing.Size(177, 22);
            BK_KH.Text = "2. Bản kê khách hàng";
            BK_KH.Click += BK_KH_Click;
            // 
            // BK_DTAC
            // 
            BK_DTAC.Name = "BK_DTAC";
            BK_DTAC.Size = new System.Drawing.Size(177, 22);
            BK_DTAC.Text = "3. Bản kê đối tác";
            BK_DTAC.Click += BK_DTAC_Click;
            // 
            // BK_GCHU
            // 
            BK_GCHU.Name = "BK_GCHU";
            BK_GCHU.Size = new System.Drawing.Size(177, 22);
            BK_GCHU.Text = "4. Bản kê có ghi chú";
            BK_GCHU.Click += BK_GCHU_Click;
            // 
            // BK_CL
            // 
            BK_CL.Name = "BK_CL";
            BK_CL.Size = new System.Drawing.Size(177, 22);
            BK_CL.Text = "5. Bản kê cắt lại";
            BK_CL.Click += BK_CL_Click;
            // 
            // THANH_TOAN
            // 
            THANH_TOAN.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { THANHTOAN, CN_NB, HD_IN, doi_soat_ntien, tổngHợpLạiCướcToolStripMenuItem });
            THANH_TOAN.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            THANH_TOAN.Name = "THANH_TOAN";
            THANH_TOAN.Size = new System.Drawing.Size(59, 20);
            THANH_TOAN.Text = "Công nợ";
            THANH_TOAN.Click += THANH_TOAN_Click;
            // 
            // THANHTOAN
            // 
            THANHTOAN.Name = "THANHTOAN";
            THANHTOAN.Size = new System.Drawing.Size(171, 22);
            THANHTOAN.Text = "Thanh toán ";
            THANHTOAN.Click += THANHTOAN_Click;
            // 
            // CN_NB
            // 
            CN_NB.Name = "CN_NB";
            CN_NB.Size = new System.Drawing.Size(171, 22);
            CN_NB.Text = "Nội bộ";
            CN_NB.Click += CN_NB_Click;
            // 
            // HD_IN
            // 
            HD_IN.Name = "HD_IN";
            HD_IN.Size = new System.Drawing.Size(171, 22);
            HD_IN.Text = "Thanh toán hóa đơn";
            HD_IN.Click += HD_IN_Click;
            // 
            // doi_soat_ntien
            // 
            doi_soat_ntien.Name = "doi_soat_ntien";
            doi_soat_ntien.Size = new System.Drawing.Size(171, 22);
            doi_soat_ntien.Text = "Đối soát nạp tiền";
            doi_soat_ntien.Visible = false;
            doi_soat_ntien.Click += doi_soat_ntien_Click;
            // 
            // tổngHợpLạiCướcToolStripMenuItem
            // 
            tổngHợpLạiCướcToolStripMenuItem.Name = "tổngHợpLạiCướcToolStripMenuItem";
            tổngHợpLạiCướcToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            tổngHợpLạiCướcToolStripMenuItem.Text = "Tổng hợp lại cước";
            tổngHợpLạiCướcToolStripMenuItem.Click += tổngHợpLạiCướcToolStripMenuItem_Click;
            // 
            // CPHI
            // 
            CPHI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { CP_NHOM, CP_PBO, CHI_KHAC, báoCáoToolStripMenuItem });
            CPHI.Font = new System.Drawing.Font("Times New Roman", 9F);
            CPHI.Name = "CPHI";
            CPHI.Size = new System.Drawing.Size(55, 20);
            CPHI.Text = "Chi phí";
            CPHI.Click += CPHI_Click;
            // 
            // CP_NHOM
            // 
            CP_NHOM.Name = "CP_NHOM";
            CP_NHOM.Size = new System.Drawing.Size(147, 22);
            CP_NHOM.Text = "Nhóm chi phí";
            CP_NHOM.Visible = false;
            CP_NHOM.Click += CP_NHOM_Click;
            // 
            // CP_PBO
            // 
            CP_PBO.Name = "CP_PBO";
            CP_PBO.Size = new System.Drawing.Size(147, 22);
            CP_PBO.Text = "Phân bổ";
            CP_PBO.Click += CP_PBO_Click;
            // 
            // CHI_KHAC
            // 
            CHI_KHAC.Name = "CHI_KHAC";
            CHI_KHAC.Size = new System.Drawing.Size(147, 22);
            CHI_KHAC.Text = "Nhập chứng từ";
            CHI_KHAC.Click += CHI_KHAC_Click;
            // 
            // báoCáoToolStripMenuItem
            // 
            báoCáoToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { BKE_CP_CT, CP_TH });
            báoCáoToolStripMenuItem.Name = "báoCáoToolStripMenuItem";
            báoCáoToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            báoCáoToolStripMenuItem.Text = "Báo cáo";
            // 
            // BKE_CP_CT
            // 
            BKE_CP_CT.Name = "BKE_CP_CT";
            BKE_CP_CT.Size = new System.Drawing.Size(211, 22);
            BKE_CP_CT.Text = "Bảng kê chi phí chi tiết";
            BKE_CP_CT.Click += BKE_CP_CT_Click;
            // 
            // CP_TH
            // 
            CP_TH.Name = "CP_TH";
            CP_TH.Size = new System.Drawing.Size(211, 22);
            CP_TH.Text = "Tổng hợp chi phí theo nhóm";
            CP_TH.Click += CP_TH_Click;
            // 
            // KHIEU_NAI
            // 
            KHIEU_NAI.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { khiếuNạiToolStripMenuItem, lịchSửSửaBillToolStripMenuItem, quan_ly_email });
            KHIEU_NAI.Font = new System.Drawing.Font("Times New Roman", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            KHIEU_NAI.Name = "KHIEU_NAI";
            KHIEU_NAI.Size = new System.Drawing.Size(65, 20);
            KHIEU_NAI.Text = "Khiếu nại";
            KHIEU_NAI.Click += KHIEU_NAI_Click;
            // 
            // khiếuNạiToolStripMenuItem
            // 
            khiếuNạiToolStripMenuItem.Name = "khiếuNạiToolStripMenuItem";
            khiếuNạiToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            khiếuNạiToolStripMenuItem.Text = "Khiếu nại";
            khiếuNạiToolStripMenuItem.Click += khiếuNạiToolStripMenuItem_Click;
            // 
            // lịchSửSửaBillToolStripMenuItem
            // 
            lịchSửSửaBillToolStripMenuItem.Name = "lịchSửSửaBillToolStripMenuItem";
            lịchSửSửaBillToolStripMenuItem.Size = new System.Drawing.Size(218, 22);
            lịchSửSửaBillToolStripMenuItem.Text = "Lịch sử sửa bill";
            lịchSửSửaBillToolStripMenuItem.Click += lịchSửSửaBillToolStripMenuItem_Click;
            // 
            // quan_ly_email
            // 
            quan_ly_email.Name = "quan_ly_email";
            quan_ly_email.Size = new System.Drawing.Size(218, 22);
            quan_ly_email.Text = "Quản lý gửi email Khách hàng";
            quan_ly_email.Visible = false;
            quan_ly_email.Click += quan_ly_email_Click;
            // 
            // CAP_PHAT
            // 
            CAP_PHAT.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { CAP_PHAT_MA, CAP_PHAT_NH, CAP_PHAT_BC, IN_BILL, menu_cap_phat_bill });
            CAP_PHAT.Font = new System.Drawing.Font("Times New Roman", 9F);
            CAP_PHAT.Name = "CAP_PHAT";
            CAP_PHAT.Size = new System.Drawing.Size(82, 20);
            CAP_PHAT.Text = "Cấp phát bill";
            // 
            // CAP_PHAT_MA
            // 
            CAP_PHAT_MA.Name = "CAP_PHAT_MA";
            CAP_PHAT_MA.Size = new System.Drawing.Size(196, 22);
            CAP_PHAT_MA.Text = "Mã bill";
            CAP_PHAT_MA.Click += CAP_PHAT_MA_Click;
            // 
            // CAP_PHAT_NH
            // 
            CAP_PHAT_NH.Name = "CAP_PHAT_NH";
            CAP_PHAT_NH.Size = new System.Drawing.Size(196, 22);
            CAP_PHAT_NH.Text = "Nhập chứng từ";
            CAP_PHAT_NH.Click += CAP_PHAT_NH_Click;
            // 
            // CAP_PHAT_BC
            // 
            CAP_PHAT_BC.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { HD_QT_CN, toolStripMenuItem3, NGAY_TON, NGAY_TON_CT });
            CAP_PHAT_BC.Name = "CAP_PHAT_BC";
            CAP_PHAT_BC.Size = new System.Drawing.Size(196, 22);
            CAP_PHAT_BC.Text = "Báo cáo";
            // 
            // HD_QT_CN
            // 
            HD_QT_CN.Name = "HD_QT_CN";
            HD_QT_CN.Size = new System.Drawing.Size(242, 22);
            HD_QT_CN.Text = "Tình hình sử dụng";
            HD_QT_CN.Click += HD_QT_CN_Click;
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(242, 22);
            toolStripMenuItem3.Text = "Tình hình sử dụng theo khách hàng";
            toolStripMenuItem3.Click += toolStripMenuItem3_Click_1;
            // 
            // NGAY_TON
            // 
            NGAY_TON.Name = "NGAY_TON";
            NGAY_TON.Size = new System.Drawing.Size(242, 22);
            NGAY_TON.Text = "Tồn bill theo số ngày ";
            NGAY_TON.Click += NGAY_TON_Click;
            // 
            // NGAY_TON_CT
            // 
            NGAY_TON_CT.Name = "NGAY_TON_CT";
            NGAY_TON_CT.Size = new System.Drawing.Size(242, 22);
            NGAY_TON_CT.Text = "Tồn bill theo số ngày chi tiết";
            NGAY_TON_CT.Click += NGAY_TON_CT_Click;
            // 
            // IN_BILL
            // 
            IN_BILL.Name = "IN_BILL";
            IN_BILL.Size = new System.Drawing.Size(196, 22);
            IN_BILL.Text = "In bill";
            IN_BILL.Click += IN_BILL_Click;
            // 
            // menu_cap_phat_bill
            // 
            menu_cap_phat_bill.Name = "menu_cap_phat_bill";
            menu_cap_phat_bill.Size = new System.Drawing.Size(196, 22);
            menu_cap_phat_bill.Text = "Cấp phát bill Khách hàng";
            menu_cap_phat_bill.Visible = false;
            menu_cap_phat_bill.Click += menu_cap_phat_bill_Click;
            // 
            // kho
            // 
            kho.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { kho_ct_nh });
            kho.Name = "kho";
            kho.Size = new System.Drawing.Size(40, 20);
            kho.Text = "Kho";
            kho.Click += kho_Click;
            // 
            // kho_ct_nh
            // 
            kho_ct_nh.Name = "kho_ct_nh";
            kho_ct_nh.Size = new System.Drawing.Size(154, 22);
            kho_ct_nh.Text = "Nhập chứng từ";
            kho_ct_nh.Click += kho_ct_nh_Click;
            // 
            // teamviewerToolStripMenuItem
            // 
            teamviewerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { teamviewer30ToolStripMenuItem, ultraviewerToolStripMenuItem, fileMẫuToolStripMenuItem, Bill_dtac_bill_goc, LOGIN });
            teamviewerToolStripMenuItem.Font = new System.Drawing.Font("Times New Roman", 9F);
            teamviewerToolStripMenuItem.Name = "teamviewerToolStripMenuItem";
            teamviewerToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
            teamviewerToolStripMenuItem.Text = "Hỗ trợ";
            teamviewerToolStripMenuItem.Click += teamviewerToolStripMenuItem_Click;
            // 
            // teamviewer30ToolStripMenuItem
            // 
            teamviewer30ToolStripMenuItem.Name = "teamviewer30ToolStripMenuItem";
            teamviewer30ToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            teamviewer30ToolStripMenuItem.Text = "1.Teamviewer 3.0";
            teamviewer30ToolStripMenuItem.Click += teamviewer30ToolStripMenuItem_Click;
            // 
            // ultraviewerToolStripMenuItem
            // 
            ultraviewerToolStripMenuItem.Name = "ultraviewerToolStripMenuItem";
            ultraviewerToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            ultraviewerToolStripMenuItem.Text = "2.Ultraviewer";
            ultraviewerToolStripMenuItem.Click += ultraviewerToolStripMenuItem_Click;
            // 
            // fileMẫuToolStripMenuItem
            // 
            fileMẫuToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { HTO_NHAP_BILL, HTO_BILL_DTAC, HTO_BA_PHAT, billĐốiTácbillGốcToolStripMenuItem });
            fileMẫuToolStripMenuItem.Name = "fileMẫuToolStripMenuItem";
            fileMẫuToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
            fileMẫuToolStripMenuItem.Text = "3.File mẫu";
            // 
            // HTO_NHAP_BILL
            // 
            HTO_NHAP_BILL.Name = "HTO_NHAP_BILL";
            HTO_NHAP_BILL.Size = new System.Drawing.Size(185, 22);
            HTO_NHAP_BILL.Text = "3.1 Nhập bill";
            HTO_NHAP_BILL.Click += HTO_NHAP_BILL_Click;
            // 
            // HTO_BILL_DTAC
            // 
            HTO_BILL_DTAC.Name = "HTO_BILL_DTAC";
            HTO_BILL_DTAC.Size = new System.Drawing.Size(185, 22);
            HTO_BILL_DTAC.Text = "3.2 Bổ sung bill đối tác";
            HTO_BILL_DTAC.Click += HTO_BILL_DTAC_Click;
            // 
            // HTO_BA_PHAT
            // 
            HTO_BA_PHAT.Name = "HTO_BA_PHAT";
            HTO_BA_PHAT.Size = new System.Drawing.Size(185, 22);
            HTO_BA_PHAT.Text = "3.3 Báo phát ";
            HTO_BA_PHAT.Click += HTO_BA_PHAT_Click;
            // 
            // billĐốiTácbillGốcToolStripMenuItem
            // 
            billĐốiTácbillGốcToolStripMenuItem.Name = "billĐốiTácbillGốcToolStripMenuItem";
            billĐốiTácbillGốcToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            billĐốiTácbillGốcToolStripMenuItem.Text = "3.4 Bill đối tác -bill gốc";
            billĐốiTácbillGốcToolStripMenuItem.Click += billĐốiTácbillGốcToolStripMenuItem_Click;
            // 
            // Bill_dtac_bill_goc
            // 
            Bill_dtac_bill_goc.Name = "Bill_dtac_bill_goc";
            Bill_dtac_bill_goc.Size = new System.Drawing.Size(225, 22);
            Bill_dtac_bill_goc.Text = "4. Phân tích bill đối tác -bill gốc";
            Bill_dtac_bill_goc.Click += Bill_dtac_bill_goc_Click;
            // 
            // LOGIN
            // 
            LOGIN.Name = "LOGIN";
            LOGIN.Size = new System.Drawing.Size(225, 22);
            LOGIN.Text = "5. Đăng nhập lại";
            LOGIN.Click += LOGIN_Click;
            // 
            // notifyIcon1
            // 
            notifyIcon1.Text = "notifyIcon1";
            notifyIcon1.Visible = true;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 5000;
            timer1.Tick += timer1_Tick;
            // 
            // alert1
            // 
            alert1.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.Cascade;
            appearance1.BackColorDisabled = Color.FromArgb(60, 127, 177);
            appearance1.BorderColor = Color.Transparent;
            appearance1.BorderColor3DBase = Color.Empty;
            appearance1.FontData.Name = "Tahoma";
            appearance1.ForeColor = Color.White;
            alert1.PrimaryInfoAppearance = appearance1;
            appearance2.BackColor = Color.FromArgb(65, 170, 255);
            appearance2.FontData.Name = "Tahoma";
            appearance2.ForeColor = Color.White;
            alert1.SharedInfoAppearance = appearance2;
            // 
            // alert2
            // 
            alert2.AutoClose = Infragistics.Win.DefaultableBoolean.False;
            alert2.DismissCommandCaption = "Tắt khung cảnh báo";
            alert2.DisplayTime = 0;
            alert2.MaximumShared = 10;
            alert2.MultipleWindowDisplayStyle = Infragistics.Win.Misc.MultipleWindowDisplayStyle.Cascade;
            // 
            // ultraTabbedMdiManager1
            // 
            ultraTabbedMdiManager1.MdiParent = this;
            // 
            // fMain
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1169, 566);
            Controls.Add(menuStrip1);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Times New Roman", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            IsMdiContainer = true;
            MainMenuStrip = menuStrip1;
            Name = "fMain";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            WindowState = System.Windows.Forms.FormWindowState.Maximized;
            FormClosed += fMain_FormClosed;
            Load += fMain_Load;
            menuStrip1.ResumeLayout(false);
            menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(alert1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(alert2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(ultraTabbedMdiManager1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
