/*
 * Reacts when a cell of the shipment grid gr_lke becomes active and prices the shipment rows. It
 * fills in default customer, name and destination values for some units. When b_enter is set it
 * also does per-column work: it loads dropdown data for addresses and names, adjusts weight masks
 * and money formats, or starts a charge calculation. cuoc_chinh1 (active row) and cuoc_chinh_dong
 * (a row by index) collect the row's inputs and call P_CUOC_CHINH. They write the rate, rate
 * table, penalty and cuoc_hx values back into the row, store the surcharge in the shared field
 * b_phu_phi, and then recompute totals. Small helpers call stored procedures that answer "C" or
 * "K" flags, and P_CUOC_DV queries additional-service rates.
 */
using System; using System.Windows.Forms; using System.Data; using System.Data.SqlClient;using DataTable = System.Data.DataTable; using Cthuvien; namespace QuameFen.Forms.GD { public partial class giao_dich_900 : Cthuvien.fnhap { private void gr_lke_AfterCellActivate(object sender, EventArgs e) { se.se_nsd r = se.Fse_KTRA();
 var k = gr_lke.ActiveCell.Column.Key;
 // Both values are read before any default is applied below, so ma_kh is reassigned alongside the
 // cell to keep the two in step.
 var ma_kh = gr_lke.ActiveCell.Row.Cells["ma_kh"].Value.ToString();var ten_kh = gr_lke.ActiveCell.Row.Cells["ten_kh"].Value.ToString();
 // Leaving the district or "phong" column refreshes the district list and, for units 156, 545, 546
 // and 547, puts b_ma_kh_spx into an empty customer code.
 if (k == "quan_huyen"|| k == "phong")
 {
 huyen_lke();
 if ((r.ma_dvi == "156" || r.ma_dvi == "545" ||r.ma_dvi == "546"||r.ma_dvi== "547") & ma_kh == "")
 {
 gr_lke.ActiveRow.Cells["ma_kh"].Value = b_ma_kh_spx;
 ma_kh = b_ma_kh_spx;
 }
 // Names containing "-" are the combined "code-name-address" entries built in the ten_kh case
 // below; units 545, 546 and 547 replace them with b_ten_kh_spx.
 if ((r.ma_dvi == "545" || r.ma_dvi == "546"||r.ma_dvi=="547")  && ten_kh.Contains("-")  )
 {
 gr_lke.ActiveRow.Cells["ten_kh"].Value = b_ten_kh_spx;
 }
 }
 // On the address column the same replacement also covers an empty name.
 if (k == "dchi" )
 {
 if ((r.ma_dvi == "545" || r.ma_dvi == "546"||r.ma_dvi == "547") && (ten_kh.Contains("-")||ten_kh==""))
 {
 gr_lke.ActiveRow.Cells["ten_kh"].Value = b_ten_kh_spx;
 }
 }
 // An empty province is filled with b_ma_nuoc_spx for units 156, 545, 546 and 547.
 if (k=="tinh")
 {
 var tinh = gr_lke.ActiveCell.Row.Cells["tinh"].Value.ToString();
 if ((r.ma_dvi == "156" || r.ma_dvi == "545" ||r.ma_dvi == "546"||r.ma_dvi == "547") & tinh == "")
 {
 gr_lke.ActiveRow.Cells["tinh"].Value = b_ma_nuoc_spx;
 tinh = b_ma_nuoc_spx;
 }
 }
 if (gr_lke.ActiveCell.Row.Cells["so_id_ctu"].ToString() != "")
 {
 gr_lke.ActiveCell.Row.Cells["ch_ct"].Value = "1";
 }
 // Everything below runs only while b_enter is set, and any exception in it is swallowed, so a
 // failed step leaves the grid as it was.
 if (b_enter) {try { switch (k) {
 case "tinh":
 // The province column gets the dr_den dropdown for any currency other than VND.
 if (ma_nt.Text != "VND")
 { gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den; }
 else
 {
 gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
 }
 // When tn_qt is shown, its value overrides the currency rule: "QT" attaches dr_den and anything
 // else detaches it.
 if (tn_qt.Visible)
 {
 if (tn_qt.Text == "QT")
 {
 gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = dr_den;
 }
 else
 {
 gr_lke.DisplayLayout.Bands[0].Columns["tinh"].ValueList = null;
 }
 }
 break;
 case "kluong":
 if (ma_nt.Text == "USD")
 {
 string sua = "###.###.###";
 // Unit 231 shows two decimal places on USD money columns and every other unit shows four, e.g.
 // "###.###.###.##" versus "###.###.###.####".
 if (r.ma_dvi == "231") sua += ".##"; else sua += ".####";
 gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = sua;
 gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = sua;
 gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = sua;
 gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = sua;
 gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = sua;
 gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = sua;
 }
 try
 {
 // Masks are first reset to whole numbers and then extended with as many decimal places as so_tp
 // gives for the row's product type.
 gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput = "nnn,nnn,nnn";
 gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput = "nnn,nnn,nnn";
 int b_toion = bang.Fi_TIM_ROW(b_dt_sp, "ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
 // If the product type is missing from b_dt_sp or so_tp does not parse, the exception is swallowed
 // and both masks stay whole-number only.
 int b_so_tp = int.Parse(b_dt_sp.Rows[b_toion]["so_tp"].ToString());
 string b_tp = "";
 // Example: so_tp 2 turns the mask into "nnn,nnn,nnn.nn"; values outside 1 to 6 add no decimals.
 if (b_toion >= 0) { if (b_so_tp == 1) b_tp += ".n"; if (b_so_tp == 2) b_tp += ".nn"; if (b_so_tp == 3) b_tp += ".nnn"; if (b_so_tp == 4) b_tp += ".nnnn"; if (b_so_tp == 5) b_tp += ".nnnnn"; if (b_so_tp == 6) b_tp += ".nnnnnn"; }
 b_toion = bang.Fi_TIM_ROW(b_dt_sp,"ma", gr_lke.ActiveRow.Cells["loai_bp"].Value.ToString());
 gr_lke.DisplayLayout.Bands[0].Columns["kluong"].MaskInput += b_tp;
 gr_lke.DisplayLayout.Bands[0].Columns["kluong_qd"].MaskInput += b_tp;
 }
 catch { }
 break;
 case "dchi":
 // Adds column captions for the address dropdown to the ten_huyen text.
 ten_huyen.Text += "       Tên người nhận***Điện thoại nhận***Địa chỉ nhận";
 try
 {if (r.ma_dvi=="631") { }else {
 // Unit 631 skips the lookup entirely; for the others both cached tables are cleared so stale data
 // from another customer is not shown.
 b_dt_dchi = null;
 b_dt_ten_nhan = null;
 b_dt_dchi = dbsql.Fdt_LKE(ma_kh, "CPN_DCHI_KH_LKE");
 dr_dchi_ct.DataSource = b_dt_dchi;}
 }
 catch (Exception q) { MessageBox.Show(q.Message); }

 break;
 case "ten_kh":
 try
 {if (r.ma_dvi == "631") { }
 else
 {
 b_dt_ten_nhan = null;
 b_dt_ten_nhan = dbsql.Fdt_LKE(ma_kh, "CPN_TEN_NHAN_LKE");
 // A copy of the session customer table is used, so the P_BO_HANG calls on loai "2" and "3" do not
 // change se.b_dt_ma_kh.
 DataTable b_dtkh = se.b_dt_ma_kh.Copy();
 bang.P_BO_HANG(ref b_dtkh, "loai", "2");
 bang.P_BO_HANG(ref b_dtkh, "loai", "3");
 for (int i = 0; i < b_dtkh.Rows.Count; i++)
 {
 DataRow b_row = b_dt_ten_nhan.NewRow();
 // Each remaining customer becomes one entry in the first column, e.g. ma "K1", ten "A", dchi "B"
 // gives "K1-A-B".
 b_row[0] = b_dtkh.Rows[i]["ma"].ToString() + "-" + b_dtkh.Rows[i]["ten"].ToString() + "-" + b_dtkh.Rows[i]["dchi"].ToString();
 b_dt_ten_nhan.Rows.Add(b_row);
 }
 dr_ten_nhan.DataSource = b_dt_ten_nhan;
 }
 }
 catch (Exception q) { MessageBox.Show(q.Message); }
 break;
 case "vung_sau":
 ktra_bs(gr_lke,"vung_sau");
 break;
 case "cuoc_chinh":
 // The rate is recalculated only when the cell is empty or "0", so a non-zero value typed by hand
 // is kept.
 if (gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "" || gr_lke.ActiveRow.Cells["cuoc_chinh"].Value.ToString() == "0")
 {
 cuoc_chinh1();}
 break;
 case "cuoc_bs":
 if (!cuoc_chinh.Checked) { }
 break;
 case "tong_cuoc":
 if (!cuoc_chinh.Checked) { }
 if (!cuoc_bs.Checked) { }
 tong_cuoc1();
 break;
 case "ghi_chu":
 if (!cuoc_chinh.Checked) { }
 if (!cuoc_bs.Checked) { }
 if (!dthu.Checked) { }
 break;
 case "loai_bp":
 ktra_lbp(gr_lke,"loai_bp");
 break;
 case "quan_huyen":
 huyen_lke();
 break;
 case "so_hieu":
 // Keeps the tracking number as it was before editing, in b_so_hieu_cu.
 b_so_hieu_cu= gr_lke.ActiveRow.Cells["so_hieu"].Value.ToString();
 break;
 }
 }
 catch (System.Exception) { }}
 }
 /// <summary>
 /// Sends customer, product type, province, district and origin unit to CPN_HOI_PPNL; a database
 /// error is shown to the user.
 /// </summary>
 private void P_HOI_PPNL() {
 var b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
 var b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
 var b_huyen = gr_lke.ActiveRow.Cells["huyen"].Text;
 var b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
 var b_dvi_goc = tu_dvi.Text;
 object[] obj = { b_ma_kh, b_loai_bp, b_tinh, b_huyen, b_dvi_goc };
 DataTable b_dtpp = new DataTable();
 try { b_dtpp = dbsql.Fdt_LKE(obj, "CPN_HOI_PPNL");
 if (b_phu_phi == 0 )
 {
 }
 }
 catch (Exception dllException) {
 MessageBox.Show(dllException.Message);
 return;}
 }
 /// <summary>
 /// Returns "C" only when the first cell of the result is "C". An empty result throws on Rows[0],
 /// and that and any other error give "K".
 /// </summary>
 private string P_HOI_PPNL_DV() {
 var b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
 object[] obj = { b_ma_kh };
 var b_thu_ho = "K";
 DataTable b_dtpp = new DataTable();
 try { b_dtpp = dbsql.Fdt_LKE(obj, "CPN_HOI_PPNL_DV");
 if (b_dtpp.Rows[0][0].ToString() == "C")
 {
 b_thu_ho = "C";
 }
 }
 catch (Exception){
 b_thu_ho = "K";
 }return b_thu_ho;}
 /// <summary>
 /// Returns "C" when the customer's first result cell is "C", which cuoc_chinh1 treats as a
 /// VAT-inclusive price. An empty result gives "K", and errors are shown and also give "K".
 /// </summary>
 private string P_HOI_GOM_VAT() {
 var b_thu_ho = "K";
 var b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
 object[] obj = { b_ma_kh };
 DataTable b_dtpp = new DataTable();
 try { b_dtpp = dbsql.Fdt_LKE(obj, "CPN_HOI_GOM_VAT");
 if (b_dtpp.Rows.Count > 0)
 {
 if (b_dtpp.Rows[0][0].ToString() == "C")
 {
 b_thu_ho = "C";
 }}}
 catch (Exception dllException) {
 MessageBox.Show(dllException.Message);
 }return b_thu_ho;}
 private void cuoc_chinh1() {
 var b_tinh = gr_lke.ActiveRow.Cells["tinh"].Text;
 var b_ma_kh = gr_lke.ActiveRow.Cells["ma_kh"].Text;
 // Mask placeholders and thousands separators are stripped, e.g. "1,250__" becomes "1250".
 var b_kl = gr_lke.ActiveRow.Cells["kluong"].Text.Replace("_","").Replace(",","").Trim();
 // With b_kluong_kg set to "1" the entered weight is multiplied by 1000, e.g. 1.5 becomes "1500".
 if (b_kluong_kg == "1") {b_kl =(double.Parse(b_kl)*1000).ToString();}
 se.se_nsd r = se.Fse_KTRA();
 // Unit 210 prices on the larger of the entered weight and the summed item weights of the shipment
 // kept in the session cache se.b_dt_sk.
 if (r.ma_dvi == "210")
 { 
 string b_so_id = gr_lke.ActiveRow.Cells["so_id"].Value.ToString();
 int b_sl = 0;
 DataTable b_dt = null;
 int b_loi = -1;
 try
 {
 b_loi = bang.Fi_TIM_ROW(se.b_dt_sk, "so_id", b_so_id);
 }catch { }
 if (b_loi >= 0)
 {
 b_dt = bang.Fdt_LOC(se.b_dt_sk, "so_id", b_so_id);
 }
 else
 {
 object[] lis = { b_so_id };
 // On a cache miss, CPN_SK_XEM is queried only for so_id values above 100000.
 if(double.Parse(b_so_id)>100000) { try {b_dt = dbsql.Fdt_LKE(lis, "CPN_SK_XEM");} catch { } }
 }
 try
 {
 // Rows for this so_id are swapped for b_dt. If that fails, the cache becomes a copy of b_dt when
 // one was loaded.
 bang.P_BO_HANG(ref se.b_dt_sk, "so_id", b_so_id);
 bang.P_THEM_HANG(ref se.b_dt_sk, b_dt);
 }
 catch
 {
 if (b_dt != null) { se.b_dt_sk = b_dt.Copy(); }
 }
 try
 {
 // Sums kluong × so_luong over the cached rows of this shipment, e.g. 300×2 + 100×1 = 700.
 for (int i = 0; i < se.b_dt_sk.Rows.Count; i++)
 {
 if (se.b_dt_sk.Rows[i]["so_id"].ToString() == b_so_id)
 {
 b_sl += int.Parse(se.b_dt_sk.Rows[i]["kluong"].ToString()) * int.Parse(se.b_dt_sk.Rows[i]["so_luong"].ToString());

 }
 }
 }
 catch { }
 // A summed 700 against an entered 500 raises the charged weight to 700.
 if (b_sl > int.Parse(b_kl))
 {
 b_kl = b_sl.ToString();
 }
 }

 #region dm32
 // International pricing (1) applies for USD or when tn_qt reads "QT"; otherwise 0.
 int b_qte = 0; if (ma_nt.Text == "USD") { b_qte = 1; } else { b_qte = 0; };if (tn_qt.Text=="QT") { b_qte = 1; }
 string b_loai_bp = gr_lke.ActiveRow.Cells["loai_bp"].Text;
 int b_huyen = 0;
 try { b_huyen = chuyen.OBJ_I(gr_lke.ActiveRow.Cells["huyen"].Text.Trim()); } catch { }
 string b_ma_dtac = "";
 // A checked chk_dtac takes the rate table from the ma_bcuoc combo, or "0" when no value is
 // selected; otherwise the row's own bang_cuoc is used.
 if (chk_dtac.Checked) { try { b_ma_dtac = ma_bcuoc.SelectedValue.ToString(); } catch { b_ma_dtac = "0"; } }
 else { b_ma_dtac = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString(); }
 // With the "khai_thac" right returning "C" and b_so_id_ctu equal to "0", the rate table is
 // cleared. Just below, it is set back to the row's bang_cuoc when that is neither "0" nor empty.
 try
 {
 if (lenh.FQL_KTRA("khai_thac") == "C")
 {
 if (b_so_id_ctu == "0")
 {
 b_ma_dtac = "";
 }
 }
 }
 catch { }
 if (gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "0" && gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString() != "")
 {
 if (lenh.FQL_KTRA("khai_thac") == "C")
 {
 if (b_so_id_ctu == "0")
 {
 b_ma_dtac = gr_lke.ActiveRow.Cells["bang_cuoc"].Value.ToString();
 }
 }
 }
 // The rate is zeroed first, so any early return below leaves 0 in the cell.
 gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = 0;
 string b_noi_gui = tinh_gui.Text;
 int b_ngay_cong = chuyen.CNG_SO(ngay_nh.Text);
 try
 {
 // If P_CUOC_CHINH fails it returns an empty table, and Rows[0] then throws into the catch blocks
 // below.
 DataTable kq_cuoc_chinh = P_CUOC_CHINH(1, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_noi_gui,b_ngay_cong);
 // The first row sets the form currency from the result, with VND when none is given.
 if (gr_lke.ActiveRow.Index == 0) { ma_nt.Text = kq_cuoc_chinh.Rows[0]["ma_nt"].ToString(); if (ma_nt.Text == "") ma_nt.Text = "VND"; }
 int dong_gr = 0;
 try { dong_gr = gr_lke.ActiveCell.Row.Index; } catch { }
 // For these units, rows after the first must come back in the same currency as the voucher, or
 // the calculation stops with the rate left at 0.
 if (r.ma_dvi == "270" || r.ma_dvi == "490" || r.ma_dvi == "320" || r.ma_dvi == "680" || r.ma_dvi == "681" || r.ma_dvi == "682" || r.ma_dvi == "683" || r.ma_dvi == "684" || r.ma_dvi == "685" || r.ma_dvi == "686" || r.ma_dvi == "687" || r.ma_dvi == "688")
 {if (dong_gr == 0) ma_nt.Text = kq_cuoc_chinh.Rows[0]["ma_nt"].ToString();
 if (dong_gr > 0) { if (ma_nt.Text != kq_cuoc_chinh.Rows[0]["ma_nt"].ToString())
 { MessageBox.Show("loi: Bill khác loại tiền với bill đã nhập trong chứng từ :loi"); return; }
 }
 if (kq_cuoc_chinh.Rows[0]["ma_nt"].ToString() == "USD")
 {
 string sua = "###.###.###"; if (r.ma_dvi == "231") sua += ".##"; else sua += ".####";
 gr_lke.DisplayLayout.Bands[0].Columns["cuoc_chinh"].Format = sua;
 gr_lke.DisplayLayout.Bands[0].Columns["cuoc_bs"].Format = sua;
 gr_lke.DisplayLayout.Bands[0].Columns["p_phi"].Format = sua;
 gr_lke.DisplayLayout.Bands[0].Columns["tong_cuoc"].Format = sua;
 gr_lke.DisplayLayout.Bands[0].Columns["vat"].Format = sua;
 gr_lke.DisplayLayout.Bands[0].Columns["dthu"].Format = sua;
 }
 }
 // Unit 250 with these customer codes, and the units listed next, accept a zero rate. Any other
 // unit stops with "chưa khai cước" when the rate is "0".
 if ((r.ma_dvi == "250" && (b_ma_kh=="TTHY"||b_ma_kh =="TTCM"||b_ma_kh =="TTHCM"||b_ma_kh =="TTBG"||b_ma_kh =="TTBN")))
 {

 }
 else
 {
 if (r.ma_dvi == "520" || r.ma_dvi == "720" || r.ma_dvi == "740" ||r.ma_dvi == "741"||r.ma_dvi == "150" || r.ma_dvi == "641" || r.ma_dvi == "320" || r.ma_dvi == "540" || r.ma_dvi == "330" || r.ma_dvi == "310"||r.ma_dvi == "631" || r.ma_dvi == "160"||r.ma_dvi == "363" || r.ma_dvi == "366"|| r.ma_dvi == "546" || r.ma_dvi == "547" || r.ma_dvi == "548" || r.ma_dvi == "256")
 {

 }
 else { if (kq_cuoc_chinh.Rows[0][0].ToString()== "0") { MessageBox.Show("Lỗi: chưa khai cước"); return; } }
 }
 if (P_HOI_GOM_VAT() == "C")
 {
 // A VAT-inclusive rate is divided by 1.1 and rounded to whole units, e.g. 110000 becomes 100000
 // and 55555 becomes 50505.
 gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = Math.Round(double.Parse(kq_cuoc_chinh.Rows[0][0].ToString()) / 1.1, 0);
 gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_dtac;
 gr_lke.ActiveRow.Cells["cuoc_phat"].Value = kq_cuoc_chinh.Rows[0][1].ToString();
 gr_lke.ActiveRow.Cells["cuoc_hx"].Value = kq_cuoc_chinh.Rows[0][4].ToString();
 // Result columns map as 0 to the main rate, 1 to cuoc_phat, 4 to cuoc_hx and 2 to b_phu_phi.
 b_phu_phi = chuyen.OBJ_N(kq_cuoc_chinh.Rows[0][2].ToString());
 }
 else
 {
 gr_lke.ActiveRow.Cells["cuoc_chinh"].Value = kq_cuoc_chinh.Rows[0][0].ToString();
 gr_lke.ActiveRow.Cells["bang_cuoc"].Value = b_ma_dtac;
 gr_lke.ActiveRow.Cells["cuoc_phat"].Value = kq_cuoc_chinh.Rows[0][1].ToString();
 gr_lke.ActiveRow.Cells["cuoc_hx"].Value = kq_cuoc_chinh.Rows[0][4].ToString();
 b_phu_phi = chuyen.OBJ_N(kq_cuoc_chinh.Rows[0][2].ToString());
 }
 }
 catch (SqlException dllException) {
 MessageBox.Show("loi: " + dllException.Message);
 return;
 }
 catch (Exception e) {
 MessageBox.Show("loi: " + e.Message);
 return;
 }
 #endregion
 // Totals are recomputed only when no return above was taken.
 tong_cuoc1();
 }
 /// <summary>
 /// Prices the grid row at index b_dong in the same way as cuoc_chinh1. It has no tn_qt check, no
 /// unit 210 item weights, no currency match, no VAT-inclusive division and a shorter zero-rate
 /// exemption list, and it ends with tong_cuoc_dong.
 /// </summary>
 private void cuoc_chinh_dong(int b_dong) {
 var b_tinh = gr_lke.Rows[b_dong].Cells["tinh"].Text;
 var b_ma_kh = gr_lke.Rows[b_dong].Cells["ma_kh"].Text;
 var b_kl = gr_lke.Rows[b_dong].Cells["kluong"].Text.Replace("_", "").Replace(",", "").Trim();
 if (b_kluong_kg == "1") { b_kl = (double.Parse(b_kl) * 1000).ToString(); }
 int b_qte = 0; if (ma_nt.Text == "USD") { b_qte = 1; } else { b_qte = 0; };
 string b_loai_bp = gr_lke.Rows[b_dong].Cells["loai_bp"].Text;
 int b_huyen = 0;
 try { b_huyen = chuyen.OBJ_I(gr_lke.Rows[b_dong].Cells["huyen"].Text.Trim()); } catch { }
 string b_ma_dtac = "";
 if (chk_dtac.Checked) { try { b_ma_dtac = ma_bcuoc.SelectedValue.ToString(); } catch { b_ma_dtac = "0"; } }
 else { b_ma_dtac = gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value.ToString(); }
 // Here the "khai_thac" right clears the rate table whatever b_so_id_ctu holds, and it is not
 // restored from the row.
 try{if (lenh.FQL_KTRA("khai_thac") == "C") { b_ma_dtac = ""; }}
 catch { }
 gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = 0;
 string b_noi_gui = tinh_gui.Text;
 int b_ngay_cong = chuyen.CNG_SO(ngay_nh.Text);
 se.se_nsd r = se.Fse_KTRA();
 try
 {
 DataTable kq_cuoc_chinh = P_CUOC_CHINH(1, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_noi_gui, b_ngay_cong);
 if (r.ma_dvi == "250" && (b_ma_kh == "TTHY" || b_ma_kh == "TTCM" || b_ma_kh == "TTHCM" || b_ma_kh == "TTBG" || b_ma_kh == "TTBN")){}
 else
 {if (r.ma_dvi == "520" || r.ma_dvi == "740" ||r.ma_dvi == "741"|| r.ma_dvi == "641" || r.ma_dvi == "320" || r.ma_dvi == "548" || r.ma_dvi == "547" || r.ma_dvi == "548" )
 { }
 else { if (kq_cuoc_chinh.Rows[0][0].ToString()== "0") { MessageBox.Show("Lỗi: chưa khai cước"); return; } }
 }
 gr_lke.Rows[b_dong].Cells["cuoc_chinh"].Value = kq_cuoc_chinh.Rows[0][0].ToString();
 gr_lke.Rows[b_dong].Cells["bang_cuoc"].Value = b_ma_dtac;
 gr_lke.Rows[b_dong].Cells["cuoc_phat"].Value = kq_cuoc_chinh.Rows[0][1].ToString();
 gr_lke.Rows[b_dong].Cells["cuoc_hx"].Value = kq_cuoc_chinh.Rows[0][4].ToString();
 b_phu_phi = chuyen.OBJ_N(kq_cuoc_chinh.Rows[0][2].ToString());
 }
 catch (SqlException dllException) {
 MessageBox.Show("loi: " + dllException.Message);
 return;
 }
 catch (Exception e) {
 MessageBox.Show("loi: " + e.Message);
 return;
 }
 tong_cuoc_dong(b_dong);
 }
 /// <summary>
 /// Packs the arguments in the order CPN_GTRI_CUOC_CHINH_1 takes them; an error is shown and an
 /// empty table is returned.
 /// </summary>
 private DataTable P_CUOC_CHINH(int b_kieu, string b_ma_kh, string b_ma_dtac, string b_loai_bp, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_gui_tu, int b_ngay_ht)
 {
 object[] obj = { b_kieu, b_ma_kh, b_ma_dtac, b_loai_bp, b_kl, b_tinh, b_huyen, b_qte, b_gui_tu, b_ngay_ht  };
 DataTable b_dtpp = new DataTable();
 try { b_dtpp = dbsql.Fdt_LKE(obj, "CPN_GTRI_CUOC_CHINH_1"); }
 catch (System.Exception err) { MessageBox.Show(err.Message); }
 return b_dtpp;
 }
 /// <summary>
 /// Always sends kind 2 in place of b_kieu. A blank service code returns an empty table without a
 /// query.
 /// </summary>
 private DataTable P_CUOC_DV(int b_kieu, string b_ma_kh, string b_ma_dtac,string b_dv, string b_kl, string b_tinh, int b_huyen, int b_qte, string b_kgia, string b_cchinh, string b_noi_gui, int b_ngay_ht)
 {
 object[] obj = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui  };
 DataTable b_dtpp = new DataTable();
 se.se_nsd r = se.Fse_KTRA();
 try {
 // Unit 520 calls CPN_GTRI_CUOC_DV_LS with the date appended; other units call CPN_GTRI_CUOC_DV_1
 // without it.
 if (b_dv.Trim() != "" )
 {
 object[] obj2 = { 2, b_ma_kh, b_ma_dtac, b_dv, b_kl, b_tinh, b_huyen, b_qte, b_kgia, b_cchinh, b_noi_gui ,b_ngay_ht };
 if(r.ma_dvi=="520")
 {
 b_dtpp = dbsql.Fdt_LKE(obj2, "CPN_GTRI_CUOC_DV_LS");
 }
 else{
 b_dtpp = dbsql.Fdt_LKE(obj, "CPN_GTRI_CUOC_DV_1");
 }
 }
 }
 catch (Exception loi) { b_dtpp.Columns.Add("loi");b_dtpp.Rows.Add();
 b_dtpp.Rows[0][0] = loi.Message; }
 return b_dtpp;
 }
 }
}
