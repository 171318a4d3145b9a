/*
 * Static helpers for a Windows Forms input layer built on Infragistics editors. ValidationHelpers
 * checks the text of the ma, nd, nhom, so, thang and ngay controls and gives editors their default
 * look. TextHelpers supplies trimming, digit filtering, serial incrementing and comma-list
 * matching. The non-empty *_KTRA methods act only when the control's nhap flag or the b_nh
 * argument is set, and they pass any caught exception text to form2.P_LOI. Message texts are read
 * from aptbao.xml in the startup folder on every call. P_NGAY_LOI and ValidateCodeField throw to
 * their caller instead of reporting.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;
using System.Data;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win;
using System.Xml;
namespace Cthuvien
{
  public class ValidationHelpers
  {
    //1.0.0.0 KIEU - public //
    public static Type ColumnTypeFromCode(char b_kieu)
    { //KIỂU
      switch(b_kieu)
      { //D:Ngày N:Số I:Số không dấu B:Boolean C:Chuỗi
        case 'D': return typeof(DateTime);
        case 'N': return typeof(double);
        case 'I': return typeof(int);
        case 'B': return typeof(bool);
        // Any code outside the listed letters, including lower-case ones, falls back to string.
        default: return typeof(string);
      };
    } //ColumnTypeFromCode
    public static string LetterAt(int b_tt)
    { //ABC
      // Valid only for indexes 0 to 13, for example 0 gives "a" and 13 gives "n".
      return "abcdefghijklmn".Substring(b_tt, 1);
    } //LetterAt(
    public static double ROUNDN(double b_so, int b_tp)
    {
      // Zero returns at once, so the sign-based nudge below never turns 0 into a non-zero value.
      if (b_so == 0) return 0;
      double dso = b_so;
      double so10 = Math.Pow(10, b_tp);
      if (b_tp != 0) dso *= so10;
      // The 0.001 nudge away from zero makes halfway values round outward instead of to even,
      // which is Math.Round's default. For example, ROUNDN(2.345, 2) gives 234.5 + 0.001 =
      // 234.501, which rounds to 235 and then becomes 2.35. A negative b_tp also works:
      // ROUNDN(1234, -1) gives 123.4, then 123, then 1230.
      if (b_so > 0) dso += 0.001;
      else dso -= 0.001;
      dso = Math.Round(dso, 0);
      if (b_so != 0 && b_tp != 0) dso /= so10;
      return dso;
    } //ROUNDN
    public static bool Fb_NGAY_TRANG(string b_ngay)
    { //NGAY_TRANG
      // Text from a mask whose slots are prompt spaces, such as "  /  /    ", counts as empty, as
      // does null.
      return (b_ngay == null || b_ngay.Replace("/", "").Trim() == "");
    } //Fb_NGAY_TRANG(
    public static string Fs_NGAY_NAM(string b_ngay)
    {
      // DateTime.AddYears maps 29 February to 28 February when the next year is not a leap year.
      DateTime ngay = chuyen.CNG_NG(b_ngay).AddYears(1);//CHUYENDOI
      return chuyen.NG_CNG(ngay);
    } //Fs_NGAY_NAM(
    public static string ControlName(Control b_ctr)
    { //ID
      return b_ctr.Name;
    } //ControlName(
    public static string ReadErrorMessage(string b_ma_loi)
    {
      string loi = "";
      XmlDocument docLoi = new XmlDocument();
      // A missing file, a missing config/errors node or a missing attribute all end with an empty
      // string. A missing node skips the loop, and the other two failures are swallowed by the
      // empty catch.
      try
      {
        docLoi.Load(Application.StartupPath + "\\aptbao.xml");
        foreach (XmlNode loiNode in docLoi.SelectNodes("config/errors"))
        {
          // Only the first matching node is read; the attribute name is the error code itself.
          loi = loiNode.Attributes[b_ma_loi].Value;
          break;
        }
      }
      catch{}
      return loi;
    }//ReadErrorMessage(
    public static string ReadNotification(string b_ma)
    {
      string loi = "";
      XmlDocument docLoi = new XmlDocument();
      try
      {
        docLoi.Load(Application.StartupPath + "\\aptbao.xml");
        // Works like ReadErrorMessage, but reads attributes of the first config/messages node.
        foreach (XmlNode loiNode in docLoi.SelectNodes("config/messages"))
        {
          loi = loiNode.Attributes[b_ma].Value;
          break;
        }
      }
      catch{}
      return loi;
    }//ReadNotification
    public static void ValidateCodeField(ma b_ma, bool b_nh)
    {//MA_TEXT
      // Nothing is checked unless the control is flagged nhap or the caller forces it with b_nh.
      if (!b_ma.nhap && !b_nh) return;
      b_ma.Text = TextHelpers.TrimOrEmpty(b_ma.Text);
      // Empty text raises LOI_PHAI_NHAP only when the control's Name equals its upper-case form
      // and b_nh is false; otherwise empty text is accepted silently.
      if (b_ma.Text == "")
      { if (b_ma.Name == b_ma.Name.ToUpper() && !b_nh)
          throw new Exception(ReadErrorMessage("LOI_PHAI_NHAP")); return; }
      if (b_ma.kieu_chu) b_ma.Text = b_ma.Text.ToUpper();
      // When lke is set, the text must match one of its comma entries exactly, ignoring case. This
      // check runs after the upper-casing above.
      if (TextHelpers.TrimOrEmpty(b_ma.lke) != "" && !TextHelpers.CodeInList(b_ma.lke, b_ma.Text))
        throw new Exception(ReadErrorMessage("LOI_KIEU_LKE"));
      if (b_ma.ktra == "") return;
      // Lookups against ktra run only when b_nh is true.
      if (!b_nh) return;
        string[] i_ktra = b_ma.ktra.Split(',');
      if (i_ktra.Length < 2) return;
      string i_tb_ma = i_ktra[0];
      // ktra is a comma list. For "T,MA,TEN", i_tb_ma is "T", i_ctgc is "MA=", and the third entry
      // "TEN" is used only when gchu is set.
      string i_ctgc = i_ktra[1] + "=";
      if (b_ma.gchu != "" && i_ktra.Length > 2)
      {
        string i_tk_gc = i_ktra[2];
        string i_chuoi = chuyen.OBJ_S(ReportHelper.Fobj_TRA(i_tb_ma, i_tk_gc, i_ctgc, b_ma.Text));
        // The fetched value is cut to 100 characters before it is written into the control named
        // by gchu.
        if (i_chuoi.Length > 100) i_chuoi = i_chuoi.Substring(0, 100);
        form2.P_GTRI_TEXT(b_ma, b_ma.gchu, i_chuoi);
      }
      else if (ReportHelper.Fi_KTRA(i_tb_ma, i_ctgc, b_ma.Text) == 0)
        throw new Exception(ReadErrorMessage("LOI_MA_CHUA_DKY"));
    }//ValidateCodeField
    public static void P_MA_KTRA(ma b_ma, bool b_nh)
    {//MA_TEXT
      // Any exception from ValidateCodeField, including message lookups, is passed to form2.P_LOI
      // with ex.ToString(), which includes the stack trace.
      try {ValidateCodeField(b_ma, b_nh); }
      catch (Exception ex) {form2.P_LOI(b_ma, b_ma.ten, ex.ToString()); }
    }//P_MA_KTRA
    public static void P_KIEU_KTRA(kieu b_nhap, bool b_nh)
    {
    }
    public static void P_DR_NHAP_KTRA(DR_nhap b_nhap, bool b_nh)
    {
    }
    public static void P_DR_NHAP_KTRA(DR_nhapE b_nhap, bool b_nh)
    {
    }
    public static void P_DR_NHAPW_KTRA(DR_nhapW b_nhap, bool b_nh)
    {
    }
    public static void P_ND_KTRA(nd b_nhap, bool b_nh)
    {//nd
      try
      {
        // Only trims the text and applies the required-field rule; there is no format check.
        if (!b_nhap.nhap && !b_nh) return;
        b_nhap.Text = TextHelpers.TrimOrEmpty(b_nhap.Text);
        if (b_nhap.Text == "")
        {
          if (b_nhap.Name == b_nhap.Name.ToUpper() && !b_nh)
            throw new Exception(ReadErrorMessage("LOI_PHAI_NHAP"));
          return;
        }
      }
      catch (Exception ex) { form2.P_LOI(b_nhap, b_nhap.ten + " ", ex.ToString()); b_nhap.Focus(); }
    }//P_ND_KTRA
    public static void P_NHOM_KTRA(Control b_f, nhom b_nhom, bool b_nh)
    {//nhom
      try
      {
        if (!b_nhom.nhap && !b_nh) return;
        b_nhom.Text = TextHelpers.TrimOrEmpty(b_nhom.Text);
        // Without an lke list, the text is only trimmed.
        if (b_nhom.lke == "") return;//LIENKET
        string[] i_lke = b_nhom.lke.Split(';');
        int i_vt = -1;
        // Empty text is replaced by the first lke entry, so an empty value always passes the
        // membership check.
        if (b_nhom.Text == "")
        { b_nhom.Text = i_lke[0]; }
        // Entries are compared exactly, with case kept and no trimming of each entry.
        for (int i = 0; i < i_lke.Length; i++) { if (i_lke[i] == b_nhom.Text) { i_vt = i; break; } }
        if (i_vt < 0) throw new Exception(ReadErrorMessage("LOI_KIEU_LKE"));//CHECKLKE
        if (b_nhom.gchu == "" || b_nhom.cthich == "") return;//CHECKGCHU
        string[] cthich_1 = b_nhom.cthich.Split(';');
        // cthich is a semicolon list parallel to lke. With lke "A;B;C", cthich "x;y;z" and text
        // "B", index 1 writes "y" into the control named gchu under b_f. An index beyond cthich
        // leaves that control unchanged.
        if (i_vt < cthich_1.Length)
          form2.P_GTRI_TEXT(b_f, b_nhom.gchu, cthich_1[i_vt]);
      }
      catch (Exception ex) { form2.P_LOI(b_nhom, b_nhom.ten, ex.ToString()); }
    }//P_NHOM_KTRA
    public static void P_SO_KTRA(so b_so, bool b_nh)
    {//SO
      try
      {
        if (!b_so.nhap && !b_nh) return;

        // A value that chuyen.CSO_SO turns into 0 counts as not entered for a control whose Name
        // is upper case.
        if (b_so.Name == b_so.Name.ToUpper() && !b_nh && chuyen.CSO_SO(b_so.Text) == 0)
          throw new Exception(ReadErrorMessage("LOI_PHAI_NHAP"));
      }
      catch (Exception ex) { form2.P_LOI(b_so, b_so.ten, ex.ToString()); }
    }//P_SO_KTRA
    public static void P_THANG_KTRA(thang b_tb_thang, bool b_nh)
    {//THANG
      try
      {
        if (!b_tb_thang.nhap && !b_nh) return;
        string b_thang = b_tb_thang.Text;
        if (Fb_NGAY_TRANG(b_thang))
        {
          if (!b_nh && b_tb_thang.Name == b_tb_thang.Name.ToUpper())
            throw new Exception(ReadErrorMessage("LOI_PHAI_NHAP"));
          return;
        }
        // The length must be exactly 7, so "1/2024" fails before the per-character check.
        if (b_thang.Length != "MM/yyyy".Length)
          throw new Exception(ReadErrorMessage("LOI_KIEU_THANG"));//LOITHANG
        for (int i = 0; i < "MM/yyyy".Length; i++)
        {
          string kytu = b_thang.Substring(i, 1);
          if ("MM/yyyy".Substring(i, 1) == "/")
          { if (kytu != "/") throw new Exception(ReadErrorMessage("LOI_KIEU_THANG")); }
          else if ("0123456789".IndexOf(kytu) == -1)
            throw new Exception(ReadErrorMessage("LOI_KIEU_THANG"));
        }
        // The month is taken from index 0 and the year from index 3 of the text. For example,
        // "13/2024" fails with LOI_KIEU_THANG and "05/1899" fails with LOI_KIEU_NAM.
        int i_thang = int.Parse(b_thang.Substring("MM/yyyy".IndexOf("M"), 2));
        if (i_thang < 1 || i_thang > 12) throw new Exception(ReadErrorMessage("LOI_KIEU_THANG"));
        int nam = int.Parse(b_thang.Substring("MM/yyyy".IndexOf("y"), 4));
        if (nam < 1900 || nam > 3000) throw new Exception(ReadErrorMessage("LOI_KIEU_NAM"));
        // For a control whose Name is upper case and when b_nh is false, year 3000 is treated like
        // an empty entry.
        if (!b_nh && b_tb_thang.Name == b_tb_thang.Name.ToUpper() && nam == 3000)
          throw new Exception(ReadErrorMessage("LOI_PHAI_NHAP"));
      }
      catch (Exception ex) { form2.P_LOI(b_tb_thang, b_tb_thang.ten, ex.ToString()); }
    }//P_THANG_KTRA
    public static void P_NGAY_LOI(ngay b_tb_ngay, bool b_nh)
    {//NGAY_LOI
      // This method throws to its caller; P_NGAY_KTRA is the wrapper that reports the error.
      if (!b_tb_ngay.nhap && !b_nh) return;
      string b_ngay = b_tb_ngay.Text;
      if (Fb_NGAY_TRANG(b_ngay))
      {//RETURN
        if (b_nh || b_tb_ngay.Name != b_tb_ngay.Name.ToUpper()) return;
        throw new Exception(ReadErrorMessage("LOI_PHAI_NHAP"));
      } string[] dd_MM_yyyy = "dd/MM/yyyy".Split(new char[] { '/' });//dd|MM|yyyy
      // 2 + 2 + 4 plus two separators means the text must be exactly 10 characters.
      if (b_ngay.Length != dd_MM_yyyy[0].Length + dd_MM_yyyy[1].Length + dd_MM_yyyy[2].Length + 2)
        throw new Exception(ReadErrorMessage("LOI_KIEU_NGAY"));//loingay
      for (int i = 0; i < "dd/MM/yyyy".Length; i++)
      { string kytu = b_ngay.Substring(i, 1);
        if ("dd/MM/yyyy".Substring(i, 1) == "/")
        { if (kytu != "/") throw new Exception(ReadErrorMessage("LOI_KIEU_NGAY")); }
        else if ("0123456789".IndexOf(kytu) == -1)
          throw new Exception(ReadErrorMessage("LOI_KIEU_NGAY"));
      }
      int thang_mm = int.Parse(b_ngay.Substring("dd/MM/yyyy".IndexOf("M"), 2));
      if (thang_mm < 1 || thang_mm > 12) throw new Exception(ReadErrorMessage("LOI_KIEU_THANG"));
      int nam_yyyy = int.Parse(b_ngay.Substring("dd/MM/yyyy".IndexOf("y"), 4));
      if (nam_yyyy < 1900 || nam_yyyy > 3000) throw new Exception(ReadErrorMessage("LOI_KIEU_NAM"));
      if (!b_nh && b_tb_ngay.Name == b_tb_ngay.Name.ToUpper() && nam_yyyy == 3000)
        throw new Exception(ReadErrorMessage("LOI_PHAI_NHAP"));
      // Day digits are range-checked only when kieu_date is "C". Otherwise, any two digits such as
      // "00" or "45" pass.
      if (b_tb_ngay.kieu_date.ToString() == "C")
      {//KIEUNGAY
        int ngay_dd = int.Parse(b_ngay.Substring("dd/MM/yyyy".IndexOf("d"), 2));
        // For example, "31/02/2024" fails because DaysInMonth(2024, 2) is 29.
        if (ngay_dd == 0 || ngay_dd > DateTime.DaysInMonth(nam_yyyy, thang_mm))
          throw new Exception(ReadErrorMessage("LOI_KIEU_NGAY"));
      }
    }//P_NGAY_LOI

    public static void P_NGAY_KTRA(ngay b_tb_ngay, bool b_nh)
    {//NGAY_LOI
      try
      {
        P_NGAY_LOI(b_tb_ngay, b_nh);
      }
      catch (Exception ex) { form2.P_LOI(b_tb_ngay, b_tb_ngay.ten, ex.ToString()); }
    }//P_NGAY_KTRA
    #region format
    public static void P_format(UltraTextEditor ctr)
    {
      // nd and nhan controls whose ktc is not "C" return before any styling, so they also keep
      // their height.
      if (ctr is nd)
      { nd ctrnd = (nd)ctr;
        if (ctrnd.ktc != "C") return;
      }
      if (ctr is nhan)
      { nhan ctrn = (nhan)ctr;
        if (ctrn.ktc != "C") return;
      }
      if (ctr is kieu)
      { kieu ctrk = (kieu)ctr;
        Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
        appearance.TextHAlignAsString = "Center";
        ctrk.Appearance = appearance;
        // The text starts as the part before '-' in the first lke entry, so "1-Yes;2-No" gives
        // "1".
        ctrk.Text = ctrk.lke.Split(';')[0].Split('-')[0];
        ctrk.Tag = 0;
      }
      if (ctr is nhom)
      { nhom ctrnh = (nhom)ctr;
        Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
        appearance.TextHAlignAsString = "Center";
        ctrnh.Appearance = appearance;
        ctrnh.Text = ctrnh.lke.Split(';')[0].Split('-')[0];
        ctrnh.Tag = 0;
      }
      if (ctr is ma)
      { ma ctrm = (ma)ctr;
        // Forces upper-case typing on ma controls, in step with ValidateCodeField's own
        // upper-casing.
        ctrm.CharacterCasing = CharacterCasing.Upper;
        Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
        appearance.ForeColor = System.Drawing.Color.MediumBlue;
        appearance.TextHAlignAsString = "Center";
        ctrm.Appearance = appearance;
      }
      ctr.Size = new System.Drawing.Size(ctr.Size.Width, 23);
    }
    public static void P_format(UltraComboEditor ctr)
    {
      ctr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      ctr.Size = new System.Drawing.Size(ctr.Size.Width, 23);
      ctr.Text = "";
      // DropDownList lets the user pick only from the list, not type free text.
      ctr.DropDownStyle = DropDownStyle.DropDownList;
    }
    public static void P_format(UltraNumericEditor ctr)
    {
      ctr.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      ctr.Size = new System.Drawing.Size(ctr.Size.Width, 23);
      // A space prompt makes an untouched slot read as a space, which TextHelpers trimming then
      // removes.
      ctr.PromptChar = ' ';
      ctr.NumericType = NumericType.Double;
      if (ctr is so)
      { so ctrs = (so)ctr;
        ctr.Text = "0";
        Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
        appearance.TextHAlignAsString = "Right";
        ctr.Appearance = appearance;
        string mask_dau = ctrs.co_dau == "C" ? "-" : "";
        string mask_input = "";
        string mask_tp = "";
        string nguyen = "";
        // The mask groups integer digits by threes. With so_nguyen 7, so_tp 2 and co_dau "C", the
        // loops give ",nnn,nnn" and "n", so the final mask is "{LOC}-n,nnn,nnn.nn". With so_nguyen
        // 6, the leading comma is dropped to give "nnn,nnn".
        for (int i = 0; i < ctrs.so_nguyen / 3; i++) mask_input += ",nnn";
        for (int i = 0; i < ctrs.so_nguyen % 3; i++) nguyen += "n";
        mask_input = nguyen == "" ? mask_input.Substring(1, mask_input.Length - 1) : nguyen + mask_input;
        for (int i = 0; i < ctrs.so_tp; i++) mask_tp += "n";
        mask_tp = mask_tp == "" ? "" : "." + mask_tp;
        ctr.MaskInput = "{LOC}" + mask_dau + mask_input + mask_tp;
      }
    }
    public static void P_format(UltraMaskedEdit ctr)
    {
      ctr.Size = new System.Drawing.Size(ctr.Size.Width, 23);
      ctr.PromptChar = ' ';
      ctr.ClipMode = MaskMode.Raw;
      // Other masked editors get only the size, prompt and clip settings above.
      if (ctr is ngay || ctr is thang)
      {
        Infragistics.Win.Appearance aptbao = new Infragistics.Win.Appearance();
        ctr.ClipMode = MaskMode.Raw;
        ctr.EditAs = EditAsType.String;
        ctr.PromptChar = ' ';
        if (ctr is ngay)
        { ngay ctrn = (ngay)ctr;
          ctrn.InputMask = "{LOC}dd/mm/yyyy";
          // ngay and thang start with today's date or month as text, so Fb_NGAY_TRANG does not see
          // them as empty at first.
          ctrn.Text = chuyen.NG_CNG(DateTime.Now);
        }
        else if (ctr is thang)
        { thang ctrn = (thang)ctr;
          ctrn.InputMask = "{LOC}mm/yyyy";
          ctrn.Text = chuyen.NG_CTH(DateTime.Now);
        }
        ((AppearanceBase)aptbao).TextHAlignAsString = "Center";
        ctr.Appearance = aptbao;
      }
    }
    #endregion
    #region kieu
    public static bool IsSupportedControl(Control ctr)
    {
      // This is a pure type test. Subclasses of any listed type also match.
      return ctr is TextBox || ctr is UltraTextEditor || ctr is UltraMaskedEdit ||
        ctr is UltraNumericEditor || ctr is ComboBox || ctr is UltraCombo ||
        ctr is UltraComboEditor || ctr is Infragistics.Win.Misc.UltraButton || ctr is Button || ctr is UltraGrid;
    }
    public static bool Fb_Ctrl_kieu_nhap(Control b_ctrl)
    {
      // The custom input types are listed with plain TextBox and ComboBox. This is a type test
      // only, so nothing is read from the control.
      return b_ctrl is ngay || b_ctrl is thang || b_ctrl is so || b_ctrl is ma ||
        b_ctrl is kieu || b_ctrl is nhom || b_ctrl is nhan || b_ctrl is nd ||
        b_ctrl is gchu || b_ctrl is DR_nhap || b_ctrl is DR_nhapW || b_ctrl is DR_nhapE ||
        b_ctrl is TextBox || b_ctrl is ComboBox;
    }
    #endregion
    #region khac
    public static bool Fb_CO_TRANG(string[] b_gtri)
    {
      // Returns true on the first value that chuyen.OBJ_S turns into an empty string. An empty
      // array returns false.
      foreach (string gtri_1 in b_gtri)
      { if (chuyen.OBJ_S(gtri_1) == "") return true; }
      return false;
    }
    public static string[] Fs_THEM_BANG(string b_ma)
    {
      string[] ma = b_ma.Split(',');
      // Each comma entry becomes chuyen.OBJ_S of the entry followed by "=", the same
      // column-with-equals form ValidateCodeField builds by hand.
      for (int i = 0; i < ma.Length; i++) ma[i] = chuyen.OBJ_S(ma[i]) + "=";
      return ma;
    }
    #endregion
  }//ValidationHelpers
  public class TextHelpers
  {
    public static bool P_KTRA_ASCII(string b_in)
    {
      string data = b_in;
      // Any character outside ASCII encodes to UTF-8 bytes above 127, which ASCIIEncoding decodes
      // as '?'. The round-trip then differs, so "é" gives false and "abc" gives true.
      byte[] code = (byte[])Encoding.GetEncoding("utf-8").GetBytes(data);
      ASCIIEncoding ascii = new ASCIIEncoding();
      bool ostring = ascii.GetString(code) == data;
      return ostring;
    }
    public static string TrimOrEmpty(string b_in)
    { //CNVL : 1.1.0.0
      return b_in == null ? "" : b_in.Trim();
    } //TrimOrEmpty(
    public static string TrimOrDefault(string b_in, string b_out)
    { //CNVL0
      b_in = TrimOrEmpty(b_in);
      return b_in == "" ? b_out : b_in;
    } //TrimOrDefault(
    public static string TrimEndOrEmpty(string b_in)
    { //RNVL
      // Only trailing spaces are removed; tabs and leading spaces stay.
      return b_in == null ? "" : b_in.TrimEnd(' ');
    } //TrimEndOrEmpty(
    public static string StripDigits(string b_chu)
    {
      string so = TrimOrEmpty(b_chu);
      string locso = "";
      string cht;
      for (int i = 0; i < so.Length; i++)
      {
        cht = so.Substring(i, 1);
        // Keeps every non-digit in order, so "A1B2" becomes "AB". Inner spaces survive, and only
        // the ends are trimmed.
        if ("0123456789".IndexOf(cht) < 0) locso += cht;
      }
      return locso;
    }//StripDigits(
    public static string ExtractNumeric(string b_chu, bool b_dau, bool b_tp)
    {
      string so = TrimOrEmpty(b_chu);
      string locso = "";
      string cht;
      for (int i = 0; i < so.Length; i++)
      {
        cht = so.Substring(i, 1);
        // Only the first dot is kept, so "1.2.3" becomes "1.23". Digits after a dropped dot still
        // join the number.
        if ("0123456789".IndexOf(cht) > -1 || (b_tp && cht == "." && locso.IndexOf('.') < 0))
          locso += cht;
      }
      if (locso != "")
      {
        // The minus sign is restored if '-' appears anywhere in the input and the value is
        // positive. For example, "-12.5kg" gives "-12.5". A zero value such as "00" or "-0"
        // becomes "0".
        if (b_dau && so.IndexOf('-') > -1 && double.Parse(locso) > 0) locso = "-" + locso;
        if (double.Parse(locso) == 0) locso = "0";
      }
      return locso;
    }//ExtractNumeric(
    public static double ExtractNumericValue(string b_chu, bool b_dau, bool b_tp)
    { 
      string so = ExtractNumeric(b_chu, b_dau, b_tp);
      // Input with no digits leaves an empty string, and double.Parse then throws a
      // FormatException.
      return double.Parse(so);
    }//ExtractNumericValue(
    public static string Fs_HOI_SERI(string b_chu)
    {
      // An empty string returns "" here, but whitespace-only input reaches the next check and
      // returns "1".
      if (b_chu == "") return "";
      string sch = b_chu.Trim();
      string chu = "";
      string so = "";
      string duoi = "";
      if (sch == "") return "1";
      string chtu;
      int vt;
      // The text splits into a leading non-digit part, the first run of digits and the rest.
      // "AB009X" gives "AB", "009" and "X".
      for (vt = 0; vt < sch.Length; vt++)
      {
        chtu = sch.Substring(vt, 1);
        if ("0123456789".IndexOf(chtu) > -1)
        {
          break;
        }
        chu += chtu;
      }
      vt = chu.Length;
      for (; vt < sch.Length; vt++)
      {
        chtu = sch.Substring(vt, 1);
        if ("0123456789".IndexOf(chtu) < 0)
        {
          break;
        }
        so += chtu;
      }

      duoi = sch.Substring(chu.Length + so.Length);
      if (so == "") so = "1";//MAC DINH
      else
      {
        // The number is incremented and left-padded to its old width. "009" becomes "010", while
        // "999" grows to "1000" because padding never shortens. Text without digits, such as
        // "ABC", gives "ABC1".
        double nso = double.Parse(so) + 1;
        vt = so.Length;
        so = nso.ToString().Trim().PadLeft(vt, '0');
      }
      return chu + so + duoi;/* HOI_HOC.000001 se thanh HOI_HOC.000002 */
    }//Fs_HOI_SERI(
    public static bool CodeInList(string b_ngoai, string b_trong)
    {
      b_ngoai = TrimOrEmpty(b_ngoai).ToUpper();
      b_trong = TrimOrEmpty(b_trong).ToUpper();
      if (b_ngoai == "" || b_trong == "") return false;
      // Entries are not trimmed each, so in the list "A, B" the entry " B" does not equal "B".
      string[] ngoai = b_ngoai.Split(',');
      foreach (string ngoai_1 in ngoai)
        if (ngoai_1 == b_trong) return true;
      return false;
    }//CodeInList(
    public static bool CodeContainedInList(string b_ngoai, string b_trong)
    {
      b_ngoai = TrimOrEmpty(b_ngoai).ToUpper();
      b_trong = TrimOrEmpty(b_trong).ToUpper();
      if (b_ngoai == "" || b_trong == "") return false;
       string[] ngoai = b_ngoai.Split(',');
       foreach (string ngoai_1 in ngoai)
        if (ngoai_1.IndexOf(b_trong) > -1) return true;
      return false;
    }//CodeContainedInList(
    public static bool CodePrefixInList(string b_ngoai, string b_trong)
    {
      b_ngoai = TrimOrEmpty(b_ngoai).ToUpper();
      b_trong = TrimOrEmpty(b_trong).ToUpper();
      if (b_ngoai == "" || b_trong == "") return false;
      string[] ngoai = b_ngoai.Split(',');
      foreach (string ngoai_1 in ngoai)
        if (b_trong.IndexOf(ngoai_1) == 0) return true;
      return false;
    }//CodePrefixInList(
  }//TextHelpers
}
