using System;
using System.Windows.Forms;

namespace QuameFen
{
    partial class frm_bill_le
    {
        private void Get_Phongban(string b_ma_kh)
        {
            var dt = Cthuvien.bang.Fdt_LOC(Cthuvien.se.b_dt_phong_kh, "ma_kh", b_ma_kh);
            Cthuvien.bang.P_BO_COT(ref dt, "ma_kh");
            dr_phongban.DataSource = dt;
            dr_phongban.DisplayMember = "ma";
            dr_phongban.ValueMember = "ten";
        }
        //
        private void P_MOI()
        {
            so_hieu.Text = "";
            soid.Text = "0";
            kh_gui.Text = "";
            dthoai_gui.Text = "";
            kh_nhan.Text = "";
            dt_nhan.Text = "";
            sokien.Value = "1";
            kluong.Value = "0";
            dthu.Value = 0;
            dc_gui.Text = "";
            dc_nhan.Text = "";
            cuoc_chinh.Value = "0";
            vat.Value = "0";
            dai.Value = "0";
            rong.Value = "0";
            cao.Value = "0";
            kluong_qd.Value = "0";
            nd.Text = "";
            dthu.ReadOnly = false;
            trang_thai.Text = "Hoàn thành";
            var _nsd = Cthuvien.se.Fse_KTRA();
            nv_gn.Text = _nsd.nsd;
            tong_cuoc.Value = "0";
            ppnl.Value = "0";
            cod.Value = "0";
            dr_trangthai.Value = 1;
            so_hieu.Focus();
            label17.Text = "Dịch vụ";
            bill_dtac.Text = "";
            dr_dichvu.Visible = true;
            string s_date = string.Format("{0:HH:mm}", DateTime.Now);
            gio_nhan.Text = s_date;
            txtfileupload.Text = "";
            ptbimage.ImageLocation = "";
            dvu.Text = "";
            ma_nt.Value = "VND";
            Get_Tinh();
        }
        //chuyển số thành chữ
        public string ChuyenDoi(double number)
        {
            string tam = number.ToString("#");
            string[] cs ={"không","một", "hai", "ba", "bốn", "năm", "sáu", "bảy", "tám", "chín"};
            string[] tien = {"", "nghìn", "triệu", "tỷ"};

            int lan, i, so;
            string doc = " ";
            bool am = false;
            double number1 = 0;
            try
            {
                number1 = Convert.ToDouble(tam.ToString());
            }
            catch{}
            if (number1 < 0)
            {
                number1 = -number1;
                tam = number1.ToString();
                am = true;
            }
            lan = tam.Length;
            if (lan == 0)
                doc = cs[0] + doc;
            else
            {
                i = 0;
                for (doc = " "; lan > 0; doc = " " + doc)
                {
                    so = Convert.ToInt32(tam.Substring(lan - 1, 1));
                    lan--;
                    int ch, tr;
                    if (lan > 0)
                        ch = Convert.ToInt32(tam.Substring(lan - 1, 1));
                    else
                        ch = -1;
                    lan--;

                    if (lan > 0)
                        tr = Convert.ToInt32(tam.Substring(lan - 1, 1));
                    else
                        tr = -1;
                    lan--;
                    if (!(so <= 0 && ch <= 0 && tr <= 0) || i == 3)
                        doc = tien[i] + doc;
                    i++;

                    if (i > 3) i = 1;

                    if (so == 1 && ch > 1)
                        doc = "một " + doc;
                    else
                    {
                        if ((so == 5) && (ch > 0))
                            doc = "lăm " + doc;
                        else if (so > 0)
                            doc = cs[so] + " " + doc;
                    }
                    if (ch < 0)
                        break;
                    if (ch == 0 && so > 0) doc = "lẻ " + doc;
                    if (ch == 1) doc = "mười " + doc;
                    if (ch > 1) doc = cs[ch] + " mươi " + doc;
                    if (tr < 0)
                        break;
                    if (tr > 0 || so > 0 || ch > 0) doc = cs[tr] + " trăm " + doc;
                }
            }
            if (am)
                doc = "Âm " + doc;
            return doc + "việt nam đồng";
        }
        //
        private void Get_Data()
        {
            int ngay = 0;
            if (ngay_adung.Text.Contains("/"))
            {
                ngay = Cthuvien.chuyen.CNG_SO(ngay_adung.Text.ToString().Substring(0, 10));
            }
            else
            {
                ngay = Int32.Parse(ngay_adung.Text.Substring(4, 4) + ngay_adung.Text.Substring(2, 2) + ngay_adung.Text.Substring(0, 2));
            }

            Cthuvien.se.se_nsd _nsd = new Cthuvien.se.se_nsd();
            var _dtac_id = ma_dtac.Value.ToString();
            String trang_thai = "1";
            try
            {
                trang_thai = dr_trangthai.Value.ToString();
            }catch {}
            object[] _ThamSo = { ngay.ToString(), _dtac_id, trang_thai };
            try
            {
                var dt_Data = Cthuvien.dbsql.Fdt_LKE(_ThamSo, "CPN_BP_HK_XEM_2_1");
                Cthuvien.bang.bang_ultra(ref ultraDataSource1, dt_Data);
                gr_lke.DataSource = ultraDataSource1;
                for (int i = 0; i < gr_lke.Rows.Count; i++)
                {
                    if (gr_lke.Rows[i].Cells["ma_tke"].Value.ToString() == "3")
                    {
                        gr_lke.DisplayLayout.Rows[i].CellAppearance.BackColor = System.Drawing.Color.Cyan;
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        //
        private void TINH_KLUONG_QD()
        {
            try
            {
                double _kl_qd = Math.Round((Cthuvien.chuyen.OBJ_N(dai.Value) * Cthuvien.chuyen.OBJ_N(rong.Value) * Cthuvien.chuyen.OBJ_N(cao.Value) / 6000), 1) * Cthuvien.chuyen.OBJ_N(sokien.Value);
                if (Cthuvien.chuyen.OBJ_N(kluong.Value) > _kl_qd)
                {
                    kluong_qd.Value = kluong.Value;
                }
                else
                {
                    kluong_qd.Value = _kl_qd;
                }
            }
            catch
            {}
        }
        //
        private void cuoc_chinh1()
        {
            if ((kluong.Value.ToString() != "") & (kluong.Value.ToString() != "0"))
            {
                try
                {
                    string _noiphat_cdinh = ddl_noiphat.Value.ToString();
                    //tinh cuoc
                    //noi phat, khoi luong, cdinh dich vu, ma_kh, km_id
                    // neu la nuoc ngoai tinh theo cuoc quoc te, trong nuoc tinh the toi quan, qua buu cuc
                    var _ma_kh = ma_kh.Value.ToString();
                    double _khoi_luong = Cthuvien.chuyen.OBJ_N(kluong_qd.Value);
                    string _ma_hang = dr_hang.SelectedValue.ToString();
                    Cthuvien.se.se_nsd _nsd = Cthuvien.se.Fse_KTRA();
                    int _quoc_te;
                    if (ma_nt.Text == "USD") _quoc_te = 1;
                    else _quoc_te = 0;
                    if (tn_qt.Text == "QT") _quoc_te = 1;
                    //
                    int _huyen_idung = 0;
                    try
                    {
                        _huyen_idung = Cthuvien.chuyen.OBJ_I(drhuyenxa.Value.ToString());

                    }
                    catch
                    {
                        MessageBox.Show("Lỗi: huyện không hợp lệ");
                        return;
                    }
                    string _dtac_id="";
                    try
                    {
                        _dtac_id = ma_dtac.Value.ToString();
                    }
                    catch
                    {
                        _dtac_id = "0";
                    }
                    try
                    {
                        if (Cthuvien.lenh.FQL_KTRA("khai_thac") == "C")
                        {
                            _dtac_id = "";
                        }
                    }
                    catch
                    {
                    }
                    cuoc_chinh.Value = 0;
                    string _gui_tu = _nsd.kvuc;
                    int _ngay_ht = Cthuvien.chuyen.CNG_SO(ngay_adung.Text); // để check phụ giá xăng
                    try
                    {
                        var _cuoc = P_CUOC_CHINH(1, _ma_kh, _dtac_id, _ma_hang, _khoi_luong.ToString(), _noiphat_cdinh, _huyen_idung, _quoc_te, _gui_tu, _ngay_ht);
                        if (_nsd.ma_dvi == "250" && (_ma_kh == "TTHY" || _ma_kh == "TTCM" || _ma_kh == "TTHCM" || _ma_kh == "TTBG" || _ma_kh == "TTBN"))
                        {

                        }
                        else if (_nsd.ma_dvi == "520" || _nsd.ma_dvi == "720" || _nsd.ma_dvi == "740" || _nsd.ma_dvi == "741" || _nsd.ma_dvi == "150"
                        || _nsd.ma_dvi == "641" || _nsd.ma_dvi == "320" || _nsd.ma_dvi == "540" || _nsd.ma_dvi == "330" || _nsd.ma_dvi == "310"
                        || _nsd.ma_dvi == "631" || _nsd.ma_dvi == "620" || _nsd.ma_dvi == "470")
                        {

                        }
                        else
                        {
                            if (_cuoc.Rows[0][0].ToString() == "0")
                            {
                                MessageBox.Show("Lỗi: chưa khai cước");
                                return;
                            }
                        }
                        cuoc_chinh.Value = _cuoc.Rows[0][0].ToString();
                        //Tính phụ phí
                        cuoc_phat.Value = _cuoc.Rows[0][1].ToString();
                        //Tính phụ giá xăng
                        cuoc_hx.Value = _cuoc.Rows[0][4].ToString();
                        b_phu_phi = Cthuvien.chuyen.OBJ_N(_cuoc.Rows[0][2].ToString());

                    }
                    catch (System.Data.SqlClient.SqlException ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                        return;
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("loi: " + ex.Message);
                        return;
                    }
                    Get_cuoc_dvu();
                    tong_cuoc1();
                }
                catch
                {
                }
            }
        }
        //
        double chuyen_double(string b_bien)
        {
            double ket_qua;
            try
            {
                ket_qua = Double.Parse(b_bien);
            }
            catch
            {
                ket_qua = 0;
            }
            return ket_qua;
        }
        //
        private void tong_cuoc1()
        {
            try
            {
                double c_chinh = chuyen_double(cuoc_chinh.Value.ToString());
                double _cuoc_hang = chuyen_double(cuoc_hx.Value.ToString());
                double _cuoc_hang_thuc = c_chinh - _cuoc_hang;
                double _cuoc_phat = chuyen_double(cuoc_phat.Value.ToString());
                double _cuoc_dvu = chuyen_double(cuoc_dvu.Value.ToString());
                var _so_hieu = so_hieu.Text;
                string _nt_tn = "0";
                try
                {
                    _nt_tn = drhuyenxa.Value.ToString();
                }
                catch { MessageBox.Show("Lỗi: huyện không hợp lệ"); return; }
                double _cu_cod = chuyen_double(cod.Value.ToString());
                double _cuoc_chinh11 = c_chinh + _cuoc_dvu;

                double _ppnl = 0;

                //ppnl
                if (Cthuvien.lenh.FQL_KTRA("ppnl_dv") == "C")// tính ppnl cả dv - k co cod
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_cod") == "C")// tính ppnl cả dv - co cod
                    {
                        _ppnl = Math.Round((_cuoc_chinh11) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                    }
                    else
                        _ppnl = Math.Round((_cuoc_chinh11 - _cu_cod) * b_phu_phi / 100, 0, MidpointRounding.AwayFromZero);
                }
                else
                {
                    if (Cthuvien.lenh.FQL_KTRA("ppnl_hx") == "C") // tính ppnl trên cước chính
                    {
                        _ppnl = Math.Round((c_chinh) * b_phu_phi / 100);
                    }
                    else
                    {
                        if (_nt_tn == "1")
                        {
                            _ppnl = Math.Round((_cuoc_hang_thuc) * b_phu_phi / 100);
                        }
                        else
                            _ppnl = Math.Round((c_chinh) * b_phu_phi / 100);
                    }
                }
                // vat
                // vat 8 hay 10
                if (Cthuvien.chuyen.CNG_SO(ngay_adung.Text) < 20220200 || Cthuvien.chuyen.CNG_SO(ngay_adung.Text) > 20221231)
                {
                    b_vat = 10;
                    b_vat_dv = 10;
                }
                else
                {
                    b_vat = 8;
                    b_vat_dv = 8;
                }
                double _vat_pt = b_vat / 100;
                //
                double _vat = 0;
                if (ma_nt.Text == "VND")
                {
                    if (b_vat > 0)
                    {
                        if (b_vat_dv == 0)
                            _vat = Math.Round((c_chinh + _ppnl) * _vat_pt, 3, MidpointRounding.AwayFromZero) + Math.Round(_cuoc_dvu / (10 + _vat_pt), 3, MidpointRounding.AwayFromZero);
                        else
                            _vat = Math.Round((_cuoc_chinh11 + _ppnl) * _vat_pt, 3, MidpointRounding.AwayFromZero);
                    }
                    else
                    {

                        _vat = Math.Round((_cuoc_chinh11 + _ppnl) / (10 + _vat_pt * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                else
                {
                    //tinh vat usd,usd tính vat theo công thức cước chính * vat
                    _ppnl = Math.Round((_cuoc_chinh11) * b_phu_phi / 100, 3, MidpointRounding.AwayFromZero);
                    if (b_vat > 0)
                    {
                        _vat = Math.Round((_cuoc_chinh11 + _ppnl) * _vat_pt, 4, MidpointRounding.AwayFromZero);
                    }
                    else
                    {
                        _vat = Math.Round((_cuoc_chinh11 + _ppnl) / (10 + _vat_pt * 10), 3, MidpointRounding.AwayFromZero);
                    }
                }
                //
                double _tong_cu = _cuoc_chinh11 + _ppnl;
                if (b_vat > 0)
                {
                    if (b_vat_dv > 0)
                        _tong_cu += _vat;
                    else
                        _tong_cu = c_chinh + Math.Round(_cuoc_dvu / 11 * 10, 0, MidpointRounding.AwayFromZero) + _ppnl + _vat;
                }
                //check vat
                if (!chk_vat.Checked)
                {
                    if (b_vat == 0)
                    {
                        c_chinh = Math.Round(c_chinh / (1.1), 0, MidpointRounding.AwayFromZero);
                        _cuoc_dvu = Math.Round(_cuoc_dvu / (1.1), 0, MidpointRounding.AwayFromZero);
                        _cuoc_chinh11 = c_chinh + _cuoc_dvu;
                        _ppnl = Math.Round(_ppnl / 1.1, 0, MidpointRounding.AwayFromZero);
                    }
                    _vat = 0;
                    _tong_cu = _cuoc_chinh11 + _ppnl;
                }
                //
                //tông cước
                tong_cuoc.Value = _cuoc_chinh11 + _ppnl;
                ppnl.Value = _ppnl;
                vat.Value = _vat;
                dthu.Value = _tong_cu;
                cuoc_dvu.Value = _cuoc_dvu;
                //
            }
            catch
            {
                dthu.Value = "";
            }
        }
        //
        //ham lay cuoc chinh
        System.Data.DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
        {
            object[] danhsach =
            {
                b_kieu,
                b_ma_kh,
                b_ma_dtac,
                b_loai_bp,
                b_kl,
                b_tinh, // noi phat
                b_huyen,
                b_qte,
                b_gui_tu,
                b_ngay_ht
            };
            System.Data.DataTable _dt_cuoc_chinh = new System.Data.DataTable();
            try
            {
                _dt_cuoc_chinh = Cthuvien.dbsql.Fdt_LKE(danhsach, "CPN_GTRI_CUOC_CHINH_1");
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            return _dt_cuoc_chinh;
        }
        //
        private void btn_luu_Click(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd _nsd = new Cthuvien.se.se_nsd();
            if (ma_kh.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("loi:Nhập mã khách hàng:loi");
                so_hieu.Focus();
                return;
            }
            //
            if (trang_thai.Text == "Hoàn thành")
            {
                if (_nsd.ma_dvi != "130")
                {
                    if (kluong.Value.ToString() == "" || kluong.Value.ToString() == "0")
                    {
                        System.Windows.Forms.MessageBox.Show("loi:Nhập khối lượng:loi");
                        kluong.Focus();
                        return;
                    }

                }
            }
            if ((pthuc.SelectedValue.ToString() == "P") & (nv_gn.Text.Trim() == ""))
            {
                System.Windows.Forms.MessageBox.Show("loi:Chọn giao nhận:loi");
                nv_gn.Focus();
                return;
            }
            string noi_phat = ddl_noiphat.Value.ToString();
            string ma_dvi = _nsd.ma_dvi;
            string _khoi_luong = kluong.Value.ToString();
            var _loai_hang = dr_hang.SelectedValue.ToString();
            double _cuoc_chinh = Double.Parse(cuoc_chinh.Value.ToString());
            double _vat = Double.Parse(vat.Value.ToString());
            double _dthu = Double.Parse(dthu.Value.ToString());
            double _tong_cuoc = Double.Parse(tong_cuoc.Value.ToString());
            double _cuoc_dvu = Double.Parse(cuoc_dvu.Value.ToString());
            double _ppnl = Double.Parse(ppnl.Value.ToString());
            int _so_kien = 0;
            if (sokien.Value.ToString() != "")
            {
                _so_kien = int.Parse(sokien.Value.ToString());
            }
            else
            {
                _so_kien = 1;
            }
            string _ban_id = "";
            try
            {
                _ban_id = dr_phongban.Value.ToString();
            }
            catch { }
            string ban_tn_qt = drhuyenxa.Value.ToString();
            string gio_nhan1 = gio_nhan.Text;
            try
            {
                var fileUpload = txtfileupload.Text;
                var name_img = _nsd.dns + "-" + so_hieu.Text + ".jpg";
                if (fileUpload != "")
                {
                    try
                    {
                        byte[] imgs = null;
                        System.Drawing.ImageConverter converter = new System.Drawing.ImageConverter();
                        imgs = (byte[])converter.ConvertTo(ptbimage.Image, Type.GetType("System.Byte[]"));
                        var b = new Express.tracking.tracking();
                        var id = soid.Text;
                        var rs_up = b.CAP_NHAT_ANH_HANG_NHAN(_nsd.ma_dvi, _nsd.nsd, _nsd.pas, imgs, name_img);
                    }
                    catch (Exception)
                    {

                    }

                }
                string _status = "0";
                if (trang_thai.Text == "Treo")
                {
                    _status = "3";
                }
                string _dvu_cbiet;
                _dvu_cbiet = dvu.Text;
                string _kieu000 = "";
                try
                {
                    if (Cthuvien.lenh.FQL_KTRA("kieu_000") == "C")
                    {
                        _kieu000 = "000";
                    }
                }
                catch { }
                if (_nsd.ma_dvi == "130" || _kieu000 == "000")
                {
                    object[] danhsach =
                    {
                        "N", // kieu
                        soid.Text, //hoa don id
                        so_hieu.Text, //so hieu
                        _loai_hang, //loai han
                        Cthuvien.chuyen.CNG_SO(ngay_adung.Text), //ngay gui
                        ma_kh.Value, //khach hang id
                        dc_gui.Text, //dia chi khach hang id
                        kh_nhan.Text, //nguoi nhan
                        dc_nhan.Text, //dia chi nguoi nhan
                        dt_nhan.Text, //dien thoai nguoi nhan
                        _so_kien, //so kien
                        Cthuvien.chuyen.OBJ_N((kluong.Value.ToString().Replace(",","").Replace(".",""))), //khoi luong
                        ddl_noiphat.Value,
                        _dvu_cbiet,
                        ban_tn_qt,
                        pthuc.SelectedValue.ToString(),
                        ma_nt.Text, //ma nt
                        dai.Value,
                        rong.Value,
                        cao.Value,
                        Cthuvien.chuyen.OBJ_N((kluong_qd.Value.ToString().Replace(",","").Replace(".",""))), // kl quy doi
                        nd.Text, // noi dung
                        _ban_id, // bàn
                        nv_gn.Text, //nv gn
                        Cthuvien.chuyen.OBJ_N((cod.Value.ToString().Replace(",","").Replace(".",""))),//tien chuyen
                        _cuoc_chinh,//cuoc chinh
                        _cuoc_dvu,// cuoc dvu
                        _ppnl,//ppnl
                        _tong_cuoc,// cong cuoc
                        _vat,//vat
                        _dthu,//dthu
                        gio_nhan1,
                        _status,
                        ma_dtac.Value.ToString(),
                        bill_dtac.Text,
                        dthoai_gui.Text,
                        kh_gui.Text,
                        name_img
                    };
                    Cthuvien.dbsql.P_GOIHAM(danhsach, "CPN_BP_KL_NH_130_1");
                }
                else
                {
                    object[] danhsach =
                   {
                        "N", // kieu
                        soid.Text, //hoa don id
                        so_hieu.Text, //so hieu
                        _loai_hang, //loai han
                        Cthuvien.chuyen.CNG_SO(ngay_adung.Text), //ngay gui
                        ma_kh.Value, //khach hang id
                        dc_gui.Text, //dia chi khach hang id
                        kh_nhan.Text, //nguoi nhan
                        dc_nhan.Text, //dia chi nguoi nhan
                        dt_nhan.Text, //dien thoai nguoi nhan
                        _so_kien, //so kien
                        Cthuvien.chuyen.OBJ_N((kluong.Value.ToString().Replace(",","").Replace(".",""))), //khoi luong
                        ddl_noiphat.Value,
                        _dvu_cbiet,
                        ban_tn_qt,
                        pthuc.SelectedValue.ToString(),
                        ma_nt.Text, //ma nt
                        dai.Value,
                        rong.Value,
                        cao.Value,
                        Cthuvien.chuyen.OBJ_N((kluong_qd.Value.ToString().Replace(",","").Replace(".",""))), // kl quy doi
                        nd.Text, // noi dung
                        _ban_id, // bàn
                        nv_gn.Text, //nv gn
                        Cthuvien.chuyen.OBJ_N((cod.Value.ToString().Replace(",","").Replace(".",""))),//tien chuyen
                        _cuoc_chinh,//cuoc chinh
                        _cuoc_dvu,// cuoc dvu
                        _ppnl,//ppnl
                        _tong_cuoc,// cong cuoc
                        _vat,//vat
                        _dthu,//dthu
                        gio_nhan1,
                        _status,
                        ma_dtac.Value.ToString(),
                        bill_dtac.Text
                    };
                    Cthuvien.dbsql.P_GOIHAM(danhsach, "CPN_BP_KL_NH_2");
                }
                MessageBox.Show("Lưu số liệu thành công!");
                Get_Data();
            }
            catch (Exception ex)
            { MessageBox.Show(ex.Message); return; }
            P_MOI();
            so_hieu.Focus();
        }
        //
        private void btn_moi_Click(object sender, EventArgs e)
        {
            P_MOI();
            so_hieu.Focus();
        }
        //
        private void bill_a5(string b_kieu)
        {
            System.Data.DataSet ds = new System.Data.DataSet();
            System.Data.DataTable dt_hd_le = new System.Data.DataTable();
            System.Data.DataTable dt_tinh = new System.Data.DataTable();
            System.Data.DataTable dt_huyen = new System.Data.DataTable();
            System.Data.DataSet ds1 = new System.Data.DataSet();
            if (soid.Text == "0")
            {
                MessageBox.Show("Chưa chọn bưu phẩm!");
            }
            else
            {
                Cthuvien.se.se_nsd _nsd = Cthuvien.se.Fse_KTRA();
                var _soid = System.Convert.ToString(soid.Text);
                object[] _ThamSo = { _soid };
                string _cmd = "CPN_PHIEU_THU";
                if (_nsd.ma_dvi == "300") _cmd = "CPN_PHIEU_THU_300";
                dt_hd_le = Cthuvien.dbsql.Fdt_LKE(_ThamSo, _cmd);
                if (_nsd.ma_dvi == "682" || _nsd.ma_dvi == "850")
                {
                    dt_hd_le.Rows[0]["tien_chu"] = Cthuvien.chuyen.Fs_SO_CHU("VND", dt_hd_le.Rows[0]["tien_chu"].ToString(), "đồng");
                }
                //
                if (_nsd.ma_dvi == "130")
                {
                    string _hddt = dt_hd_le.Rows[0]["so_hieu"].ToString().ToUpper();
                    string barcode;
                    barcode= GetCode128B(_hddt);
                    dt_hd_le.Rows[0]["barcode"] = barcode;
                }
                //
                dt_hd_le.TableName = "TSO";
                ds1.Tables.Add(dt_hd_le.Copy());
                //
                string bc = "phieu_thu";
                try
                {
                    System.Data.DataTable dt = Cthuvien.dbsql.Fdt_LKE("PHIEU_THU", "PBP_KIEU_BC");
                    bc = dt.Rows[0]["ten_bc"].ToString();
                }
                catch { }
                if (_nsd.ma_dvi == "250" || _nsd.ma_dvi == "251" || _nsd.ma_dvi == "252" || _nsd.ma_dvi == "253" || _nsd.ma_dvi == "254" || _nsd.ma_dvi == "255")
                {
                    bc = "phieu_thu_250_1";
                }
                if (_nsd.ma_dvi == "300" )
                {
                    bc = "phieu_thu_300_2";
                }
                if (b_kieu == "xem" &(_nsd.ma_dvi == "700" | _nsd.ma_dvi == "701"))
                {
                    bc = "phieu_thu_700_xem";
                }
                if (b_kieu == "xem")
                {
                    BC_KT _frm = new BC_KT(ds1, bc + ".rpt", "");
                    _frm.Show();
                }
                else
                {
                    BC_KT _frm = new BC_KT(ds1, bc + ".rpt", "1");
                }
            }

        }
        //
        public string GetCode128B(string inputData)
        {
            string codeSet;
            int checkSum = 104; //Because First Character Is B
            int totalValue = 0;
            char startBCode = Convert.ToChar(204); //Start With B For Code128-B Encoding
            char stopCode = Convert.ToChar(206);

            codeSet = "";

            for (int i = 0; i < inputData.Length; i++)
            {
                if (inputData[i] >= 32)
                {
                    totalValue = (inputData[i] - 32) * (i + 1);
                }
                else
                {
                    totalValue = (inputData[i] + 64) * (i + 1);
                }
                checkSum = checkSum + totalValue;
            }

            checkSum = checkSum % 103;

            if (checkSum < 95)
            {
                checkSum = checkSum + 32;
            }
            else
            {
                checkSum = checkSum + 100;
            }

            codeSet = startBCode.ToString() + inputData.ToString() + Convert.ToChar(checkSum).ToString() + stopCode.ToString();

            return codeSet;
        }
        //
        private void xem_a5_Click(object sender, EventArgs e)
        {
            bill_a5("xem");
        }
        //
        private void btn_in_a5_Click(object sender, EventArgs e)
        {
            bill_a5("");
        }
        //
        private void btn_huy_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Lưu ý: Bạn có chắc chắn hủy bill không", "Xóa bill", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                try
                {
                    object[] danhsach =
                                {
                                    soid.Text //soid
                                 };
                    Cthuvien.dbsql.P_GOIHAM(danhsach, "CPN_BILL_XOA");
                    MessageBox.Show("Xóa bưu phẩm thành công");
                    Get_Data();
                    P_MOI();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            else
            {
            }
        }
        //
        private void ma_kh_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                string mama_kh = "";
                if (ma_kh.Value.ToString() != "")
                {
                    mama_kh = ma_kh.Value.ToString();
                    Get_Phongban(mama_kh);
                    get_dchi_kh();
                }
            }
            catch { }                
        }

        private void dai_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                TINH_KLUONG_QD();
                rong.Focus();
            }
        }
    }
}
