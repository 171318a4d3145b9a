using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;

namespace Cthuvien
{
public partial class form2
{
  public static void OpenFormByName (string b_tform)
  {
    if (HasOpenForm (b_tform))
    {
      Form form = FindOpenForm (b_tform);
      form.Show ();
    }
    else
      OpenFormByName (b_tform);
  }

  /// <summary>
  /// Matches Form.Name, not the window title, without case.
  /// </summary>
  public static bool HasOpenForm (string b_tform)
  {
    b_tform = b_tform.ToUpper ();
    for (int i = 0; i <= Application.OpenForms.Count - 1; i++)
    {
      if (Application.OpenForms[i].Name.ToUpper () == b_tform)
        return true;
    }

    return false;
  }

  public static void P_DONG (string b_tform)
  {
    b_tform = b_tform.ToUpper ();
    for (int i = 0; i <= Application.OpenForms.Count - 1; i++)
    {
      if (Application.OpenForms[i].Name.ToUpper () == b_tform)
        Application.OpenForms[i].Close ();
    }
  }

  /// <summary>
  /// Returns the first form whose name matches, or null.
  /// </summary>
  public static Form FindOpenForm (string b_tform)
  {
    Form form = null;
    b_tform = b_tform.ToUpper ();
    for (int i = 0; i <= Application.OpenForms.Count - 1; i++)
    {
      if (Application.OpenForms[i].Name.ToUpper () == b_tform)
      {
        form = Application.OpenForms[i];
        break;
      }
    }

    return form;
  }

  /// <summary>
  /// Removes CR, LF and single quotes. If the text holds "loi:" followed later by ":loi" with at
  /// least one character between them, only that inner part is kept, so "x loi:abc:loi y" gives
  /// "abc". The markers are matched with case. An empty result makes the callers show nothing.
  /// </summary>
  public static string ExtractErrorText (string b_loi)
  {
    b_loi = TextHelpers.TrimOrEmpty (b_loi);
    if (b_loi != "")
    {
      b_loi = b_loi.Replace ("\r", "").Replace ("\n", "").Replace ("'", "");
      int idx_bd = b_loi.IndexOf ("loi:");
      int idx_kt = b_loi.IndexOf (":loi");
      if (idx_bd != -1 && idx_kt > idx_bd + 4)
        b_loi = b_loi.Substring (idx_bd + 4, idx_kt - idx_bd - 4);
    }

    return b_loi;
  }

  public static void ShowError (Control b_f, string b_loi)
  {
    b_loi = ExtractErrorText (b_loi);
    if (b_loi == "")
      return;
    MessageBox.Show (b_loi, b_f.Text);
  }

  public static void ShowErrorByCode (Control b_f, string b_ma_loi)
  {
    string b_loi = ValidationHelpers.ReadErrorMessage (b_ma_loi);
    b_loi = ExtractErrorText (b_loi);
    if (b_loi == "")
      return;
    MessageBox.Show (b_loi, b_f.Text);
  }

  public static void ShowNamedError (Control b_f, string b_ten, string b_loi)
  {
    b_loi = ExtractErrorText (b_loi);
    if (b_loi == "")
      return;
    // A non-empty b_ten is added after the message, separated by a space.
    if (b_ten != "")
      b_loi = b_loi + " " + b_ten;
    MessageBox.Show (b_loi, b_f.Text);
  }

  /// <summary>
  /// Any exception from Select is swallowed.
  /// </summary>
  public static void P_FOCUS (Form b_f, Control b_ctr)
  {
    try
    {
      b_ctr.Select ();
    }
    catch
    {}
  }

  /// <summary>
  /// These types count as input fields: they receive values when filling and are not searched for
  /// children when clearing.
  /// </summary>
  public static bool IsInputControl (Control b_ctrl)
  {
    return b_ctrl is DateEditor || b_ctrl is thang || b_ctrl is NumberEditor || b_ctrl is CodeEditor || b_ctrl is TypeEditor || b_ctrl is GroupEditor || b_ctrl is LabelEditor || b_ctrl is ContentEditor || b_ctrl is NoteEditor || b_ctrl is DR_nhap || b_ctrl is DR_nhapW || b_ctrl is DR_nhapE || b_ctrl is TextBox || b_ctrl is ComboBox;
  }

  /// <summary>
  /// Depth-first search in Controls order, matching trimmed names without case. It returns null for
  /// an empty name and never returns b_f itself, even when b_f has the name.
  /// </summary>
  public static Control FindControlByName (Control b_f, string b_ten)
  {
    b_ten = TextHelpers.TrimOrEmpty (b_ten).ToUpper ();
    if (b_ten == "" || TextHelpers.TrimOrEmpty (b_f.Name).ToUpper () == b_ten)
      return null;
    Control ctr;
    for (int i = 0; i <= b_f.Controls.Count - 1; i++)
    {
      ctr = (Control) b_f.Controls[i];
      if (TextHelpers.TrimOrEmpty (ctr.Name).ToUpper () == b_ten)
        return ctr;
      if (ctr.Controls.Count > 0)
      {
        Control ctr0 = FindControlByName (ctr, b_ten);
        if (ctr0 != null)
          return ctr0;
      }
    }

    return null;
  }

  /// <summary>
  /// Returns the nearest Form above b_ctr, not b_ctr itself, or null when there is none.
  /// </summary>
  public static Control Fc_FORM (Control b_ctr)
  {
    Control ctr = (Control) b_ctr;
    while (ctr.Parent != null)
    {
      ctr = (Control) ctr.Parent;
      if (ctr is Form)
        return ctr;
    }

    return null;
  }

  /// <summary>
  /// Returns the leaf control with the smallest TabIndex above b_idx, searching all nesting levels.
  /// Tab indexes are compared across containers as plain numbers: with b_idx 3 and candidates 2, 5
  /// and 4, the control at 4 wins. On a tie the first one found is kept.
  /// </summary>
  public static Control FindNextControlByTabIndex (Control b_f, int b_idx)
  {
    Control ctr;
    Control ctr_chon = null;
    int idx;
    int idx_min = -1;
    for (int i = 0; i < b_f.Controls.Count; i++)
    {
      ctr = (Control) b_f.Controls[i];
      if (ctr.Controls.Count > 0)
      {
        // A candidate from a nested container replaces the container itself. When there is none,
        // the container still has children and is skipped by the next check.
        Control ctr0 = FindNextControlByTabIndex (ctr, b_idx);
        if (ctr0 != null)
          ctr = ctr0;
      }
      if (ctr.Controls.Count == 0)
      {
        // Types not listed keep -1, so they are never chosen while b_idx is -1 or more.
        idx = -1;
        if (ctr is TextBox)
          idx = ((TextBox)ctr).TabIndex;
        else if (ctr is Button)
          idx = ((Button)ctr).TabIndex;
        else if (ctr is ListBox)
          idx = ((ListBox) ctr).TabIndex;
        else if (ctr is DR_nhap)
          idx = ((DR_nhap) ctr).TabIndex;
        else if (ctr is CodeEditor)
          idx = ((CodeEditor) ctr).TabIndex;
        else if (ctr is TypeEditor)
          idx = ((TypeEditor) ctr).TabIndex;
        else if (ctr is GroupEditor)
          idx = ((GroupEditor) ctr).TabIndex;
        else if (ctr is DateEditor)
          idx = ((DateEditor) ctr).TabIndex;
        else if (ctr is thang)
          idx = ((thang) ctr).TabIndex;
        else if (ctr is ContentEditor)
          idx = ((ContentEditor) ctr).TabIndex;
        if (idx > b_idx && ((idx_min < 0) || (idx < idx_min)))
        {
          idx_min = idx;
          ctr_chon = ctr;
        }
      }
    }

    return ctr_chon;
  }

  /// <summary>
  /// Uses the same matching rules as FindControlByName, but returns whether a match exists.
  /// </summary>
  public static bool ContainsControlNamed (Control b_f, string b_ten)
  {
    b_ten = TextHelpers.TrimOrEmpty (b_ten).ToUpper ();
    if (b_ten == "" || TextHelpers.TrimOrEmpty (b_f.Name).ToUpper () == b_ten)
      return false;
    Control ctr;
    for (int i = 0; i <= b_f.Controls.Count - 1; i++)
    {
      ctr = (Control) b_f.Controls[i];
      if (TextHelpers.TrimOrEmpty (ctr.Name).ToUpper () == b_ten)
        return true;
      if (ctr.Controls.Count > 0)
      {
        if (ContainsControlNamed (ctr, b_ten))
          return true;
      }
    }

    return false;
  }

  /// <summary>
  /// A control is cleared only when its kt_xoa occurs in b_xoa. Number fields reset to "0", and
  /// date and month fields take the values from chuyen. Input controls are never searched for
  /// children; other containers are.
  /// </summary>
  public static void ClearInputs (Control b_f, string b_xoa)
  {
    Control ctr;
    for (int i = 0; i <= b_f.Controls.Count - 1; i++)
    {
      ctr = (Control) b_f.Controls[i];
      if (! IsInputControl (ctr) && ctr.Controls.Count > 0)
        ClearInputs (ctr, b_xoa);
      else if (ctr is NoteEditor)
      {
        if (b_xoa.IndexOf (((NoteEditor) ctr).kt_xoa) != -1)
          ((NoteEditor) ctr).Text = "";
      }
      else if (ctr is CodeEditor)
      {
        if (b_xoa.IndexOf (((CodeEditor) ctr).kt_xoa) != -1)
          ((CodeEditor) ctr).Text = "";
      }
      else if (ctr is NumberEditor)
      {
        if (b_xoa.IndexOf (((NumberEditor) ctr).kt_xoa) != -1)
          ((NumberEditor) ctr).Text = "0";
      }
      else if (ctr is DateEditor)
      {
        if (b_xoa.IndexOf (((DateEditor) ctr).kt_xoa) != -1)
          ((DateEditor) ctr).Text = chuyen.CNG_TRANG ();
      }
      else if (ctr is thang)
      {
        if (b_xoa.IndexOf (((thang) ctr).kt_xoa) != -1)
          ((thang) ctr).Text = chuyen.CTH_TRANG ();
      }
      else if (ctr is ContentEditor)
      {
        if (b_xoa.IndexOf (((ContentEditor) ctr).kt_xoa) != -1)
          ((ContentEditor) ctr).Text = "";
      }
    }
  }

  /// <summary>
  /// Validates every editor under b_f except those listed in a_ctr_loai, or controls whose name is
  /// found inside a listed one. Null or unnamed entries are ignored.
  /// </summary>
  public static void P_KTRA (Control b_f, Control[] a_ctr_loai)
  {
    Control ctr;
    bool b_hien;
    string b_ten;
    CodeEditor c_ma;
    GroupEditor c_nhom;
    NumberEditor c_so;
    DateEditor c_ngny;
    thang c_thg;
    ContentEditor c_nd;
    for (int i = 0; i <= b_f.Controls.Count - 1; i++)
    {
      ctr = (Control) b_f.Controls[i];
      b_hien = true;
      for (int k = 0; k < a_ctr_loai.Length; k++)
      {
        b_ten = (a_ctr_loai[k] == null ? "" : a_ctr_loai[k].Name);
        if (b_ten != "")
        {
          if (b_ten == ctr.Name)
            b_hien = false;
          else if (ContainsControlNamed (a_ctr_loai[k], TextHelpers.TrimOrEmpty (ctr.Name)))
            b_hien = false;
        }
      }
      if (b_hien)
      {
        // Containers are searched before the type checks, so a grid is not searched, and an editor
        // that has child controls is searched rather than validated.
        if (ctr.Controls.Count > 0 && ! (ctr is GridControl))
          P_KTRA (ctr, a_ctr_loai);
        else if (ctr is CodeEditor)
        {
          c_ma = (CodeEditor) ctr;
          ValidationHelpers.P_MA_KTRA (c_ma, false);
        }
        else if (ctr is GroupEditor)
        {
          c_nhom = (GroupEditor) ctr;
          ValidationHelpers.P_NHOM_KTRA (b_f, c_nhom, false);
        }
        else if (ctr is DateEditor)
        {
          c_ngny = (DateEditor) ctr;
          ValidationHelpers.P_NGAY_KTRA (c_ngny, false);
        }
        else if (ctr is thang)
        {
          c_thg = (thang) ctr;
          ValidationHelpers.P_THANG_KTRA (c_thg, false);
        }
        else if (ctr is NumberEditor)
        {
          c_so = (NumberEditor) ctr;
          ValidationHelpers.P_SO_KTRA (c_so, false);
        }
        else if (ctr is ContentEditor)
        {
          c_nd = (ContentEditor) ctr;
          ValidationHelpers.P_ND_KTRA (c_nd, false);
        }
      }
    }
    return;
  }

  public static void P_KTRA (Control b_f, Control b_ctr_loai)
  {
    P_KTRA (b_f, new Control[]{b_ctr_loai});
  }

  public static void P_KTRA (Control b_f)
  {
    Control[] emptyControl = new Control[0];
    P_KTRA (b_f, emptyControl);
  }
  public static void P_DROP_BANG (DR_nhapE b_drop, System.Data.DataTable b_dt)
  {
    P_DROP_BANG (b_drop, b_dt, "ma", "ten");
  }

  public static void P_DROP_BANG (DR_nhapE b_drop, System.Data.DataTable b_dt, string b_ten_ma, string b_ten_gtri)
  {
    b_drop.Items.Clear ();
    // A blank first item is added only when the control's Name is not all upper case.
    if (b_drop.Name != b_drop.Name.ToUpper ())
      b_drop.Items.Add ("","");
    // Each code is paired with the value at the same index, so the value column must yield at
    // least as many entries as the code column.
    object[] o_ma = TableHelper.Fobj_COL_MANG (b_dt, b_ten_ma);
    object[] o_tg = TableHelper.Fobj_COL_MANG (b_dt, b_ten_gtri);
    for (int i = 0; i < o_ma.Length; i++)
      b_drop.Items.Add (chuyen.OBJ_S(o_ma[i]), chuyen.OBJ_S(o_tg[i]));
  }

  public static void P_DROP_BANG (DR_nhap b_drop, System.Data.DataTable b_dt)
  {
    b_drop.DataSource = b_dt;
  }

  /// <summary>
  /// Each value serves as both code and display text. The list is sorted by code before binding,
  /// and DisplayMember and ValueMember are set before DataSource.
  /// </summary>
  public static void P_DROP_BIND (DR_nhap b_cbo, string[] gtri)
  {
    b_cbo.DisplayMember = "ten";
    b_cbo.ValueMember = "ma";
    System.Data.DataTable b_dt = new System.Data.DataTable ();
    TableHelper.P_THEM_COL (ref b_dt, "ma", "");
    TableHelper.P_THEM_COL (ref b_dt, "ten", "");
    for (int i = 0; i < gtri.Length; i++)
    {
      string[] cot = {"ma", "ten"};
      object[] gt = {gtri[i], gtri[i]};
      TableHelper.P_THEM_HANG (ref b_dt, cot, gt);
    }
    TableHelper.SortTable (ref b_dt, "ma");
    b_cbo.DataSource = b_dt;
  }

  public static void P_DROP_BIND (DR_nhapE b_cbo, string[] gtri)
  {
    b_cbo.DisplayMember = "ten";
    b_cbo.ValueMember = "ma";
    System.Data.DataTable b_dt = new System.Data.DataTable ();
    TableHelper.P_THEM_COL (ref b_dt, "ma", "");
    TableHelper.P_THEM_COL (ref b_dt, "ten", "");
    for (int i = 0; i < gtri.Length; i++)
    {
      string[] cot = {"ma", "ten"};
      object[] gt = {gtri[i], gtri[i]};
      TableHelper.P_THEM_HANG (ref b_dt, cot, gt);
    }
    TableHelper.SortTable (ref b_dt, "ma");
    b_cbo.DataSource = b_dt;
  }
  public static void P_TEXT_ROW (Control b_f, ref System.Data.DataTable b_dt, string b_ucd, Control[] a_ctr_loai)
  {
    // Adds an empty row when the table has none, so the values written below have a row to go
    // into.
    if (b_dt.Rows.Count == 0)
      b_dt.Rows.Add (b_dt.NewRow ());
    Control ctr;
    bool b_hien;
    string s_gtri;
    string b_ten;
    DateEditor c_ngny;
    thang c_thg;
    NumberEditor c_so;
    TypeEditor c_kieu;
    CodeEditor c_ma;
    GroupEditor c_nhom;
    ContentEditor c_nd;
    DR_nhap c_drop;
    DR_nhapE c_drope;
    DR_nhapW c_dropw;
    // Only the direct children of b_f are read here; editors inside panels or group boxes are not
    // visited, unlike in P_KTRA and ClearInputs.
    for (int i = 0; i < b_f.Controls.Count; i++)
    {
      ctr = (Control) b_f.Controls[i];
      b_hien = true;
      for (int k = 0; k < a_ctr_loai.Length; k++)
      {
        b_ten = (a_ctr_loai[k] == null ? "" : a_ctr_loai[k].Name);
        if (b_ten != "")
        {
          if (b_ten == ctr.Name)
            b_hien = false;
          else if (ContainsControlNamed (a_ctr_loai[k], TextHelpers.TrimOrEmpty (ctr.Name)))
            b_hien = false;
        }
      }
      if (b_hien)
      {
        if (ctr is DateEditor)
        {
          c_ngny = (DateEditor) ctr;
          if (c_ngny.nhap)
          {
            switch (c_ngny.kieu_luu)
            {
              case DateEditor.kieu.D :
                TableHelper.P_THEM_COL (ref b_dt, c_ngny.Name, chuyen.DisplayDateToDateTime (c_ngny.Text));
                break;
              case DateEditor.kieu.I :
                TableHelper.P_THEM_COL (ref b_dt, c_ngny.Name, chuyen.DisplayDateToInt (c_ngny.Text));
                break;
              default :
                TableHelper.P_THEM_COL (ref b_dt, c_ngny.Name, c_ngny.Text);
                break;
            }
          }
        }
        else if (ctr is thang)
        {
          c_thg = (thang) ctr;
          if (c_thg.nhap)
          {
            switch (c_thg.kieu_luu)
            {
              case thang.kieu.I :
                TableHelper.P_THEM_COL (ref b_dt, c_thg.Name, chuyen.MonthDisplayToInt (c_thg.Text));
                break;
              default :
                TableHelper.P_THEM_COL (ref b_dt, c_thg.Name, c_thg.Text);
                break;
            }
          }
        }
        else if (ctr is NumberEditor)
        {
          c_so = (NumberEditor) ctr;
          if (c_so.nhap)
            TableHelper.P_THEM_COL (ref b_dt, c_so.Name, chuyen.TextToNumber (c_so.Text));
        }
        else if (ctr is CodeEditor)
        {
          c_ma = (CodeEditor) ctr;
          if (c_ma.nhap)
          {
            // Single quotes are removed from text values. When the unicode flag is set and the
            // value is not empty, b_ucd is put in front, so with the default "N'" the code AB'C is
            // stored as N'ABC.
            s_gtri = TextHelpers.TrimOrEmpty (c_ma.Text).Replace ("'", "");
            if (c_ma.kieu_unicode && (s_gtri != ""))
              s_gtri = b_ucd + s_gtri;
            TableHelper.P_THEM_COL (ref b_dt, c_ma.Name, s_gtri);
          }
        }
        else if (ctr is TypeEditor)
        {
          c_kieu = (TypeEditor) ctr;
          if (c_kieu.nhap)
          {
            s_gtri = TextHelpers.TrimOrEmpty (c_kieu.Text).Replace ("'", "");
            TableHelper.P_THEM_COL (ref b_dt, c_kieu.Name, s_gtri);
          }
        }
        else if (ctr is GroupEditor)
        {
          c_nhom = (GroupEditor) ctr;
          if (c_nhom.nhap)
          {
            s_gtri = TextHelpers.TrimOrEmpty (c_nhom.Text).Replace ("'", "");
            if (c_nhom.kieu_unicode && (s_gtri != ""))
              s_gtri = b_ucd + s_gtri;
            TableHelper.P_THEM_COL (ref b_dt, c_nhom.Name, s_gtri);
          }
        }
        else if (ctr is ContentEditor)
        {
          c_nd = (ContentEditor) ctr;
          if (c_nd.nhap)
          {
            // A content value gets the b_ucd prefix whenever it is not empty, with no unicode flag
            // checked.
            s_gtri = TextHelpers.TrimOrEmpty (c_nd.Text).Replace ("'", "");
            if (s_gtri != "")
              s_gtri = b_ucd + s_gtri;
            TableHelper.P_THEM_COL (ref b_dt, c_nd.Name, s_gtri);
          }
        }
        else if (ctr is DR_nhap)
        {
          c_drop = (DR_nhap) ctr;
          if (c_drop.nhap)
          {
            // kieu picks the stored type of the selected value: "D" a date, "N" a number, "I" a
            // number cast to int, anything else a string.
            if (c_drop.kieu != "")
            {
              s_gtri = TextHelpers.TrimOrEmpty (chuyen.OBJ_S (c_drop.SelectedValue));
              switch (c_drop.kieu)
              {
                case "D" :
                  TableHelper.P_THEM_COL (ref b_dt, c_drop.Name, chuyen.DisplayDateToDateTime (s_gtri));
                  break;
                case "N" :
                  TableHelper.P_THEM_COL (ref b_dt, c_drop.Name, chuyen.TextToNumber (s_gtri));
                  break;
                case "I" :
                  TableHelper.P_THEM_COL (ref b_dt, c_drop.Name, (int) chuyen.TextToNumber (s_gtri));
                  break;
                default :
                  if ((s_gtri != "") && c_drop.kieu_unicode)
                    s_gtri = b_ucd + s_gtri;
                  TableHelper.P_THEM_COL (ref b_dt, c_drop.Name, s_gtri);
                  break;
              }
            }
            // When ten is set, the same selected value is also written under the column named by
            // ten.
            if (c_drop.ten != "")
            {
              s_gtri = TextHelpers.TrimOrEmpty (chuyen.OBJ_S (c_drop.SelectedValue));
              if ((s_gtri != "") && c_drop.kieu_unicode)
                s_gtri = b_ucd + s_gtri;
              TableHelper.P_THEM_COL (ref b_dt, c_drop.ten, s_gtri);
            }
          }
        }
        else if (ctr is DR_nhapE)
        {
          c_drope = (DR_nhapE) ctr;
          if (c_drope.nhap)
          {
            if (c_drope.kieu != "")
            {
              s_gtri = TextHelpers.TrimOrEmpty (chuyen.OBJ_S (c_drope.Value));
              switch (c_drope.kieu)
              {
                case "D" :
                  TableHelper.P_THEM_COL (ref b_dt, c_drope.Name, chuyen.DisplayDateToDateTime (s_gtri));
                  break;
                case "N" :
                  TableHelper.P_THEM_COL (ref b_dt, c_drope.Name, chuyen.TextToNumber (s_gtri));
                  break;
                case "I" :
                  TableHelper.P_THEM_COL (ref b_dt, c_drope.Name, (int) chuyen.TextToNumber (s_gtri));
                  break;
                default :
                  if ((s_gtri != "") && c_drope.kieu_unicode)
                    s_gtri = b_ucd + s_gtri;
                  TableHelper.P_THEM_COL (ref b_dt, c_drope.Name, s_gtri);
                  break;
              }
            }
            if (c_drope.ten != "")
            {
              s_gtri = TextHelpers.TrimOrEmpty (chuyen.OBJ_S (c_drope.Value));
              if ((s_gtri != "") && c_drope.kieu_unicode)
                s_gtri = b_ucd + s_gtri;
              TableHelper.P_THEM_COL (ref b_dt, c_drope.ten, s_gtri);
            }
          }
        }
      }
    }
  }

  public static void P_TEXT_ROW (Control b_f, ref System.Data.DataTable b_dt, string b_ucd, Control b_ctr_loai)
  {
    P_TEXT_ROW (b_f, ref b_dt, b_ucd, new Control[]{b_ctr_loai});
  }

  public static void P_TEXT_ROW (Control b_f, ref System.Data.DataTable b_dt, string b_ucd)
  {
    P_TEXT_ROW (b_f, ref b_dt, b_ucd, new Control[0]);
  }

  public static void P_TEXT_ROW (Control b_f, ref System.Data.DataTable b_dt)
  {
    P_TEXT_ROW (b_f, ref b_dt, "N'", new Control[0]);
  }

  public static void P_TEXT_ROW (Control b_f, ref System.Data.DataTable b_dt, Control b_ctr_loai)
  {
    P_TEXT_ROW (b_f, ref b_dt, "N'", b_ctr_loai);
  }
  /// <summary>
  /// A null control is ignored. Dropdowns take the value as their selection; types not listed are
  /// left unchanged.
  /// </summary>
  public static void P_GTRI_TEXT (Control b_ctrl, string b_gtri)
  {
    if (b_ctrl == null)
      return;
    if (b_ctrl is DateEditor)
      ((DateEditor) b_ctrl).Text = b_gtri;
    else if (b_ctrl is thang)
      ((thang) b_ctrl).Text = b_gtri;
    else if (b_ctrl is NumberEditor)
      ((NumberEditor) b_ctrl).Text = b_gtri;
    else if (b_ctrl is CodeEditor)
      ((CodeEditor) b_ctrl).Text = b_gtri;
    else if (b_ctrl is TypeEditor)
      ((TypeEditor) b_ctrl).Text = b_gtri;
    else if (b_ctrl is GroupEditor)
      ((GroupEditor) b_ctrl).Text = b_gtri;
    else if (b_ctrl is LabelEditor)
      ((LabelEditor) b_ctrl).Text = b_gtri;
    else if (b_ctrl is ContentEditor)
      ((ContentEditor) b_ctrl).Text = b_gtri;
    else if (b_ctrl is NoteEditor)
      ((NoteEditor) b_ctrl).Text = b_gtri;
    else if (b_ctrl is DR_nhap)
      ((DR_nhap) b_ctrl).SelectedValue = b_gtri;
    else if (b_ctrl is DR_nhapE)
      ((DR_nhapE) b_ctrl).Value = b_gtri;
    else if (b_ctrl is TextBox)
      ((TextBox) b_ctrl).Text = b_gtri;
    else if (b_ctrl is ComboBox)
      ((ComboBox) b_ctrl).SelectedValue = b_gtri;
  }

  /// <summary>
  /// The control is looked up by name; when none matches, nothing is set.
  /// </summary>
  public static void P_GTRI_TEXT (Control b_f, string b_ten, string b_gtri)
  {
    if (b_ten == "")
      return;
    Control ctr = FindControlByName (b_f, b_ten);
    P_GTRI_TEXT (ctr, b_gtri);
  }

  public static void P_ROW_TEXT (Control b_f, UltraGrid b_gd, UltraGridRow b_gr)
  {
    P_ROW_TEXT (b_f, b_gd, b_gr, "");
  }

  public static void P_ROW_TEXT (Control b_f, UltraGrid b_gd, UltraGridRow b_gr, string b_cot)
  {
    // b_cot is a comma-separated list of column keys to skip, matched without case; wrapping it in
    // commas keeps one key from matching inside another, so "ma,ten" becomes ",MA,TEN," and a
    // column MA_CT is still filled.
    b_cot = "," + b_cot.ToUpper () + ",";
    if (b_gr == null)
      return;
    string cot;
    Control ctr;
    // Only band 0 is read, and cell i is taken as the value of column i of that band.
    for (int i = 0; i < b_gd.DisplayLayout.Bands[0].Columns.Count; i++)
    {
      cot = b_gd.DisplayLayout.Bands[0].Columns[i].Key.ToUpper ();
      if (! b_cot.Contains ("," + cot + ","))
      {
        ctr = FindControlByName (b_f, b_gd.DisplayLayout.Bands[0].Columns[i].Key);
        object gtri = b_gr.Cells[i].Value;
        if (IsInputControl (ctr))
        {
          if ((ctr is DateEditor) && (((DateEditor) ctr).kieu_luu == DateEditor.kieu.I))
          {
            // For integer-stored dates a string cell goes through KeyToDisplayDate and any other
            // value through IntToDisplayDate; the display value 01/01/3000 is then shown as an
            // empty field.
            cot = gtri is string ? chuyen.KeyToDisplayDate (chuyen.OBJ_S (gtri)) : chuyen.IntToDisplayDate ((int) chuyen.OBJ_N (gtri));
            if (cot == "01/01/3000")
              cot = "";
          }
          else if ((ctr is thang) && (((thang) ctr).kieu_luu == thang.kieu.I))
            cot = chuyen.IntToMonthDisplay (chuyen.OBJ_I (gtri));
          else
            cot = chuyen.OBJ_S (gtri);
          P_GTRI_TEXT (ctr, cot);
        }
      }
    }
  }

  public static void P_ROW_TEXT (Control b_f, System.Data.DataRow b_dr)
  {
    // Clone copies only the schema and is used here for the column names.
    System.Data.DataTable b_dt = b_dr.Table.Clone ();
    string s_cot;
    Control ctr;
    for (int c = 0; c < b_dt.Columns.Count; c++)
    {
      ctr = FindControlByName (b_f, b_dt.Columns[c].ColumnName);
      if (IsInputControl (ctr))
      {
        // A DateTime value is shown as a date whatever the control type, and the display value
        // 01/01/3000 is shown as an empty field.
        if (b_dr[c] is DateTime)
        {
          s_cot = chuyen.DateToDisplay (chuyen.OBJ_D (b_dr[c]));
          if (s_cot == "01/01/3000")
            s_cot = "";
        }
        else if ((ctr is DateEditor) && (((DateEditor) ctr).kieu_luu == DateEditor.kieu.I))
        {
          s_cot = b_dr[c] is string ? chuyen.KeyToDisplayDate (chuyen.OBJ_S (b_dr[c])) : chuyen.IntToDisplayDate ((int) chuyen.OBJ_N (b_dr[c]));
          if (s_cot == "01/01/3000")
            s_cot = "";
        }
        else if ((ctr is thang) && (((thang) ctr).kieu_luu == thang.kieu.I))
          s_cot = chuyen.IntToMonthDisplay (chuyen.OBJ_I (b_dr[c]));
        else
          s_cot = chuyen.OBJ_S (b_dr[c]);
        P_GTRI_TEXT (ctr, s_cot);
      }
    }
  }

  /// <summary>
  /// b_cot names one column to skip, compared without case.
  /// </summary>
  public static void P_ROW_TEXT (Control b_f, System.Data.DataRow b_dr, string b_cot)
  {
    System.Data.DataTable b_dt = b_dr.Table.Clone ();
    b_cot = b_cot.ToUpper ();
    string s_cot;
    Control ctr;
    for (int c = 0; c < b_dt.Columns.Count; c++)
    {
      s_cot = b_dt.Columns[c].ColumnName.ToUpper ();
      if (s_cot != b_cot)
      {
        ctr = FindControlByName (b_f, s_cot);
        if (IsInputControl (ctr))
        {
          if (b_dr[c] is DateTime)
          {
            s_cot = chuyen.DateToDisplay (chuyen.OBJ_D (b_dr[c]));
            if (s_cot == "01/01/3000")
              s_cot = "";
          }
          else if ((ctr is DateEditor) && (((DateEditor) ctr).kieu_luu == DateEditor.kieu.I))
          {
            s_cot = b_dr[c] is string ? chuyen.KeyToDisplayDate (chuyen.OBJ_S (b_dr[c])) : chuyen.IntToDisplayDate ((int) chuyen.OBJ_N (b_dr[c]));
            if (s_cot == "01/01/3000")
              s_cot = "";
          }
          else if ((ctr is thang) && (((thang) ctr).kieu_luu == thang.kieu.I))
            s_cot = chuyen.IntToMonthDisplay (chuyen.OBJ_I (b_dr[c]));
          else
            s_cot = chuyen.OBJ_S (b_dr[c]);
          P_GTRI_TEXT (ctr, s_cot);
        }
      }
    }
  }

  /// <summary>
  /// Columns named in a_cot are skipped, compared without case.
  /// </summary>
  public static void P_ROW_TEXT (Control b_f, System.Data.DataRow b_dr, string[] a_cot)
  {
    System.Data.DataTable b_dt = b_dr.Table.Clone ();
    string s_cot;
    Control ctr;
    bool cot_chon;
    for (int c = 0; c < b_dt.Columns.Count; c++)
    {
      s_cot = b_dt.Columns[c].ColumnName.ToUpper ();
      cot_chon = true;
      for (int k = 0; k < a_cot.Length; k++)
        if (s_cot == a_cot[k].ToUpper ())
        {
          cot_chon = false;
          break;
        }
      if (cot_chon)
      {
        ctr = FindControlByName (b_f, s_cot);
        if (IsInputControl (ctr))
        {
          if (b_dr[c] is DateTime)
          {
            s_cot = chuyen.DateToDisplay (chuyen.OBJ_D (b_dr[c]));
            if (s_cot == "01/01/3000")
              s_cot = "";
          }
          else if ((ctr is DateEditor) && (((DateEditor) ctr).kieu_luu == DateEditor.kieu.I))
          {
            s_cot = b_dr[c] is string ? chuyen.KeyToDisplayDate (chuyen.OBJ_S (b_dr[c])) : chuyen.IntToDisplayDate ((int) chuyen.OBJ_N (b_dr[c]));
            if (s_cot == "01/01/3000")
              s_cot = "";
          }
          else if ((ctr is thang) && (((thang) ctr).kieu_luu == thang.kieu.I))
            s_cot = chuyen.IntToMonthDisplay (chuyen.OBJ_I (b_dr[c]));
          else
            s_cot = chuyen.OBJ_S (b_dr[c]);
          P_GTRI_TEXT (ctr, s_cot);
        }
      }
    }
  }

  /// <summary>
  /// Each row is a name and value pair: column 0 names the control and column 1 holds its value.
  /// </summary>
  public static void P_TABLE_TEXT (Control b_f, System.Data.DataTable b_dt)
  {
    System.Data.DataRow dr;
    string gtri;
    Control ctr;
    for (int r = 0; r < b_dt.Rows.Count; r++)
    {
      dr = b_dt.Rows[r];
      ctr = FindControlByName (b_f, chuyen.OBJ_S (dr[0]));
      if (IsInputControl (ctr))
      {
        if (dr[1] is DateTime)
          gtri = chuyen.DateToDisplay (chuyen.OBJ_D (dr[1]));
        else if ((ctr is DateEditor) && (((DateEditor) ctr).kieu_luu == DateEditor.kieu.I))
          gtri = chuyen.IntToDisplayDate (chuyen.OBJ_I (dr[1]));
        else if ((ctr is thang) && (((thang) ctr).kieu_luu == thang.kieu.I))
          gtri = chuyen.IntToMonthDisplay (chuyen.OBJ_I (dr[1]));
        else
          gtri = chuyen.OBJ_S (dr[1]);
        P_GTRI_TEXT (ctr, gtri);
      }
    }
  }

  /// <summary>
  /// Fills from the first row of the table built from the grid; nothing happens when it is empty.
  /// </summary>
  public static void P_GRID_TEXT (Control b_f, UltraGrid b_gr)
  {
    System.Data.DataTable dt = grid2.Fdt_GRID_HANG (b_gr);
    if (dt.Rows.Count != 0)
      P_ROW_TEXT (b_f, dt.Rows[0]);
  }

  public static void P_GRID_TEXT (Control b_f, UltraGrid b_gr, int b_hang)
  {
    System.Data.DataTable dt = grid2.Fdt_GRID_HANG (b_gr, b_hang);
    if (dt.Rows.Count != 0)
      P_ROW_TEXT (b_f, dt.Rows[0]);
  }

  /// <summary>
  /// _ma is a comma-separated list of key columns matched against _gtri. The found row fills the
  /// form, except for those key columns, and is then passed to P_DAT_HANG.
  /// </summary>
  public static void FindAndFillRow (Control b_f, UltraGrid _gd, string _ma, string[] _gtri)
  {
    UltraGridRow gr = grid2.Fgr_TIM_ROW (_gd, _ma.Split (new char[] {','}), _gtri);
    P_ROW_TEXT (b_f, _gd, gr, _ma);
    grid2.P_DAT_HANG (_gd, gr);
  }

  public static bool IsMessageEnabled (Control b_ctr, string ndung)
  {
    return true;
  }

  public static void NotifyMessage (Control b_ctr, string ndung)
  {
    return;
  }
}
}
