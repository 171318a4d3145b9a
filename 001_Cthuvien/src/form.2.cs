/*
 * Static helpers that move values between the input controls placed directly on a form and a data
 * row, a grid row or a list of strings. P_ROW_TEXT copies values by matching each control's Name
 * to a column or cell key and writes them through P_DAT_GTRI. It falls back to P_MOI, which resets
 * controls through P_XOA, when the row is null. Fs_LAY_GT reads a value back from a control. Other
 * helpers rescale a form for the current screen, test whether a form is open, show messages and
 * fill drop-downs from tables or string arrays.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using Infragistics.Win.UltraWinGrid;

namespace Cthuvien
{
    public partial class form
    {
      /// <summary>
      /// Xóa trống các control trên form
      /// </summary>
      public static void P_MOI(Form b_f)
      {
           foreach (Control bien in b_f.Controls)
           {
               P_XOA(bien);
           }
      }
      /// <summary>
      /// Rescales a form designed for a b_rong by b_cao area to the primary screen, but only when
      /// the screen is not 1366 pixels wide. At 1366 the form is left exactly as designed.
      /// </summary>
      public static void P_KTHUOC(fnhap b_f,float b_rong,float b_cao)
      {
        if (System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width!=1366)
        {
          // The width arithmetic is integer up to the division by b_rong. A 1920 pixel screen
          // gives 1920*1351/1366 = 1898, and 1898/1000 = 1.898 for b_rong 1000. The height ratio
          // uses 80% of the screen height: 1080*8/10 = 864, and 864/600 = 1.44.
          float fRatiow=System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width*1351/1366/b_rong;
          float fRatioh=System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height*8/10/b_cao;
          se.se_nsd r_nsd=se.Fse_KTRA();
          b_f.Scale(new System.Drawing.SizeF(fRatiow,fRatioh));        
          // Only the form's direct child controls are visited, so controls nested inside panels or
          // group boxes keep their fonts and grid widths.
          foreach (Control c_ctrl in b_f.Controls)
             {
               // Every child gets Times New Roman, scaled by the width ratio only: a 10pt font
               // becomes 18.98pt at a ratio of 1.898.
               c_ctrl.Font=new System.Drawing.Font("Times New Roman", c_ctrl.Font.SizeInPoints * fRatiow);       
               if (c_ctrl is GR_lke)
                 {
                  // Only band 0 columns are widened. Each width is multiplied by the width ratio
                  // and floored, so 100 becomes 189 at 1.898.
                  for (int i=0;i<(c_ctrl as GR_lke).DisplayLayout.Bands[0].Columns.Count;i++)
                   {
                     (c_ctrl as GR_lke).DisplayLayout.Bands[0].Columns[i].Width=
                     int.Parse((Math.Floor((double)((c_ctrl as GR_lke).DisplayLayout.Bands[0].Columns[i].Width*fRatiow))).ToString());
                   }
                 }
               if (c_ctrl is UltraGrid)
                 {
                  for (int i=0;i<(c_ctrl as UltraGrid).DisplayLayout.Bands[0].Columns.Count;i++)
                   {
                     (c_ctrl as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width=
                     int.Parse((Math.Floor((double)((c_ctrl as UltraGrid).DisplayLayout.Bands[0].Columns[i].Width*fRatiow))).ToString());
                   }
                 }
             }
            // This overrides whatever width Scale produced, leaving the form 10 pixels narrower
            // than the screen.
            b_f.Width=System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width-10;               
        }
      }
      /// <summary>
      /// Resets every direct child control except those whose Name appears in the comma-separated
      /// list b_cot.
      /// </summary>
      public static void P_MOI(Form b_f,string b_cot)
      {
        // Wrapping the list in commas makes the test match whole names. For "a,b" the text becomes
        // ",a,b,", which contains ",a," but not ",ab,".
        b_cot=","+b_cot+",";
        foreach (Control bien in b_f.Controls) 
           {
             if (!b_cot.Contains(","+bien.Name+","))
                 P_XOA(bien);
           }
      }    
      /// <summary>
      /// Gán các control trên form = giá trị datarow
      /// </summary>
      public static void P_ROW_TEXT(Form b_f,DataRow b_dr)
          {
            // A null row clears the form instead of filling it.
            if (b_dr!=null)
              {
                foreach (Control bien in b_f.Controls)
                   {
                    // Only controls accepted by khac.Fb_Ctrl_kieu_nhap are filled. Each one reads
                    // the DataRow column with the same name as the control, so that column must
                    // exist in the row's table or the indexer throws.
                    if (khac.Fb_Ctrl_kieu_nhap(bien))
                        {
                        String st=chuyen.OBJ_S(b_dr[bien.Name]);
                        P_DAT_GTRI(bien,st); 
                        }
                   } 
              }
             else 
               {
                 P_MOI(b_f);
               }
          }
      /// <summary>
      /// Gán các control trên form = giá tri datarow
      /// </summary>
      public static void P_ROW_TEXT(Form b_f,DataRow b_dr,string b_cot)
          {
            // Here the list names the controls to fill. Columns missing from the row, or values a
            // control rejects, are swallowed by the empty catch, leaving that control unchanged.
            b_cot=","+b_cot+",";  
            if (b_dr!=null)
              {
                foreach (Control bien in b_f.Controls)
                 {
                  if (b_cot.Contains(","+bien.Name+","))
                    if (khac.Fb_Ctrl_kieu_nhap(bien))
                        {
                          try
                             {
                               String st=chuyen.OBJ_S(b_dr[bien.Name]);
                               P_DAT_GTRI(bien,st);
                             }
                          catch(Exception)
                             {
                             }
                        }  
                 }
              }
             else 
               {
                // b_cot is already comma-wrapped, and P_MOI wraps it again (",,a,,"), which still
                // matches whole names. Note that P_MOI clears the controls that are not listed,
                // not the listed ones.
                P_MOI(b_f,b_cot);
               }
          }
      /// <summary>
      /// Gán giá trị cho các ctrl trên form = giá trị row grid
      /// </summary>
      public static void P_ROW_TEXT(Form b_f,UltraGridRow b_dr,string b_cot)
          {
            // In this grid overload the list has the opposite meaning from the DataRow overload:
            // the listed controls are skipped, and every other input control is filled from the
            // grid cell keyed by its name.
            b_cot=","+b_cot+",";
            if (b_dr!=null)
              {
                foreach (Control bien in b_f.Controls)
                   {
                     if (!b_cot.Contains(","+bien.Name+","))
                        {
                           if (khac.Fb_Ctrl_kieu_nhap(bien))
                           {
                             String st=chuyen.OBJ_S(b_dr.Cells[bien.Name].Value);
                             P_DAT_GTRI(bien,st);
                           } 
                        }
                   } 
              }
             else 
               {
                  P_MOI(b_f,b_cot);
               }   
          }
      /// <summary>
      /// Gán các control trên form = giá tri grid
      /// </summary>
      public static void P_ROW_TEXT(Form b_f,UltraGridRow b_dr)
          {
            // Fills every input control from the cell whose key equals the control's name; a null
            // row clears the whole form.
            if (b_dr!=null)
              {
                foreach (Control bien in b_f.Controls)
                   {
                    if (khac.Fb_Ctrl_kieu_nhap(bien))
                        {    
                         String st=chuyen.OBJ_S(b_dr.Cells[bien.Name].Value);
                         P_DAT_GTRI(bien,st);
                        }
                   } 
              }
             else 
               {
                 P_MOI(b_f);
               }
          }
      /// <summary>
      /// Hiển thị giá trị cho các control
      /// </summary>
      public static void P_DAT_GTRI(Control b_ctrl,string m_value)
      {
          // The type tests run in order and the first match wins. The generic TextBox and ComboBox
          // tests come last, and a control matching none of them is left unchanged. DR_nhap and
          // ComboBox take the string as SelectedValue, DR_nhapE and DR_nhapW as Value, and the
          // rest as Text.
          if (b_ctrl is ngay)
                   ((ngay)b_ctrl).Text = m_value;
              else
                   if (b_ctrl is thang)
                    ((thang)b_ctrl).Text = m_value;
                 else
                   if (b_ctrl is so)
                     ((so)b_ctrl).Text = m_value;
                  else
                   if (b_ctrl is ma)
                     ((ma)b_ctrl).Text = m_value;
                  else
                   if (b_ctrl is kieu)
                     ((kieu)b_ctrl).Text = m_value;
                  else
                   if (b_ctrl is nhom)
                     ((nhom)b_ctrl).Text = m_value;
                  else
                   if (b_ctrl is nhan)
                     ((nhan)b_ctrl).Text = m_value;
                  else
                   if (b_ctrl is nd)
                     ((nd)b_ctrl).Text = m_value;
                  else
                   if (b_ctrl is gchu)
                     ((gchu)b_ctrl).Text = m_value;
                  else
                   if (b_ctrl is DR_nhap)
                     ((DR_nhap)b_ctrl).SelectedValue =m_value ;
                  else
                   if (b_ctrl is DR_nhapE)
                     ((DR_nhapE)b_ctrl).Value =m_value ;
                  else
                   if (b_ctrl is DR_nhapW)
                     ((DR_nhapW)b_ctrl).Value =m_value ;  
                  else
                   if (b_ctrl is TextBox)
                     ((TextBox)b_ctrl).Text = m_value;
                  else
                   if (b_ctrl is ComboBox)
                     ((ComboBox)b_ctrl).SelectedValue = m_value;                      
      }
      /// <summary>
      /// Lấy giá trị của control nhập liệu
      /// </summary>
      public static string Fs_LAY_GT(object sender)
      {
          // Reads the displayed text of the known input types. Any other object falls through to
          // the empty string returned at the end.
          if (sender is ngay)
                 return ((ngay)sender).Text;
             else
                 if (sender is thang)
                   return ((thang)sender).Text;
                 else
                   if (sender is so)
                     return ((so)sender).Text;
                 else
                   if (sender is ma)
                     return ((ma)sender).Text;
                 else
                   if (sender is kieu)
                     return ((kieu)sender).Text;
                 else
                   if (sender is nhom)
                     return ((nhom)sender).Text;
                 else
                   if (sender is nhan)
                     return ((nhan)sender).Text;
                 else
                   if (sender is nd)
                     return ((nd)sender).Text;
                  else
                   if (sender is TextBox)
                     return ((TextBox)sender).Text;
                  else
                   if (sender is UltraGridCell)
                     return ((UltraGridCell)sender).Value.ToString();  
                  else
                   if (sender is UltraGrid)
                   {
                    // For a grid, the active cell's value is preferred. Without an active cell,
                    // the first cell of the active row is used. With neither, the method returns
                    // "".
                    UltraGrid r_ctrl=(UltraGrid)sender;
                    if (r_ctrl.ActiveCell!=null)
                       return r_ctrl.ActiveCell.Value.ToString();
                    else
                      if ((r_ctrl).ActiveRow!=null)
                       return (r_ctrl).ActiveRow.Cells[0].Value.ToString();                    
                   }                                                      
                  return "";
      }
      /** Xóa trống control
       */
      public static void P_XOA(Control b_ctrl)
      {
          // Each known type is reset to its own empty value: "31/12/3000" for ngay, "0" for so,
          // "01" for thang, "" for text-like controls, and no selection (index -1) for DR_nhap and
          // ComboBox. Types not tested here keep their value.
          if (b_ctrl is kieu)
            ((kieu)b_ctrl).Text = "";
          else
            if (b_ctrl is ngay)
               ((ngay)b_ctrl).Text = "31/12/3000";
            else
               if (b_ctrl is so)
                 ((so)b_ctrl).Text = "0";
               else
                 if (b_ctrl is thang)             
                   ((thang)b_ctrl).Text = "01";                   
               else
                 if (b_ctrl is ma)
                 {
                   ((ma)b_ctrl).Text = "";
                 }
              else
                  if (b_ctrl is nd)
                  {
                   ((nd)b_ctrl).Text = "";
                  }
              else
                  if (b_ctrl is DR_nhap)
                  {
                    ((DR_nhap)b_ctrl).SelectedIndex=-1;
                  }
              else
                  if (b_ctrl is TextBox)
                  {
                   ((TextBox)b_ctrl).Text = "";                    
                  }      
              else
                  if (b_ctrl is ComboBox)
                    ((ComboBox)b_ctrl).SelectedIndex = -1;                                       
      }
      /** Xóa trống control khi nhận dữ liệu từ CSDL về
       */
      public static void P_XOA(Control b_ctrl, string b_xoa)
      {
          // A control is reset only when its kt_xoa text occurs anywhere in b_xoa, since IndexOf
          // finds substrings, not just whole entries. Unlike the one-argument overload, thang is
          // reset to the current date formatted by chuyen.NG_CTH rather than "01".
          if (b_ctrl is ngay)
          {
              if (b_xoa.IndexOf(((ngay)b_ctrl).kt_xoa) != -1)
                 ((ngay)b_ctrl).Text = "31/12/3000";
          }   
          else
               if (b_ctrl is thang)
               {
                   if (b_xoa.IndexOf(((thang)b_ctrl).kt_xoa) != -1)
                      ((thang)b_ctrl).Text = chuyen.NG_CTH(DateTime.Now);  
               }    
               else
                 if (b_ctrl is so)
                 {
                    if (b_xoa.IndexOf(((so)b_ctrl).kt_xoa) != -1)
                       ((so)b_ctrl).Text = "0";    
                 }    
               else
                 if (b_ctrl is ma)
                 {
                   if (b_xoa.IndexOf(((ma)b_ctrl).kt_xoa)!=-1)
                       ((ma)b_ctrl).Text = "";
                 }
              else
                  if (b_ctrl is nd)
                  {
                    if (b_xoa.IndexOf(((nd)b_ctrl).kt_xoa) != -1)
                        ((nd)b_ctrl).Text = "";
                  }
              else
                  if (b_ctrl is DR_nhap)
                  {
                     if (b_xoa.IndexOf(((DR_nhap)b_ctrl).kt_xoa) != -1)
                         ((DR_nhap)b_ctrl).SelectedIndex = -1;
                  } 
              else
                  if (b_ctrl is DR_nhapW)
                  {
                     if (b_xoa.IndexOf(((DR_nhap)b_ctrl).kt_xoa) != -1)
                         ((DR_nhapW)b_ctrl).ActiveRow = null;                     
                  }                           
      }
      /// <summary>
      /// Kiểm tra xem form có được mở chưa
      /// </summary>
      public static Boolean Fb_FORM_MO(string b_tenform)
       {
            // Compares the requested name, exactly and case-sensitively, with the Name of each
            // form currently open in the application.
            for (int i = 0; i <= Application.OpenForms.Count - 1; i++)
           {
             if (Application.OpenForms[i].Name.ToString() == b_tenform) return true;
           }
            return false;
       }
      /// <summary>
      /// Hiển thị thông báo lỗi
      /// </summary>
      public static void P_LOI(string b_tbao)
      {
          // Shows the text in a plain message box with no caption or icon, blocking until the user
          // closes it.
          MessageBox.Show(b_tbao);
      }
      /// <summary>
      /// Hiển thị thông báo lỗi có ctrl nhận về khác rỗng
      /// </summary>
      public static void P_LOI(Control b_ctrl,string b_tbao)
      {
          MessageBox.Show(b_tbao);
      }
      /// <summary>
      /// Add bảng dữ liệu vào dropdown
      /// </summary>
      public static void P_DROP_BANG( DR_nhap b_drop,DataTable b_dt)
      {
          // Binds the table as it is; DisplayMember and ValueMember are not set here, so whatever
          // the caller set on the drop-down applies.
          b_drop.DataSource = b_dt;
      }
      /// <summary>
      /// Same binding for a CheckedListBox: the table becomes its DataSource unchanged.
      /// </summary>
      public static void P_DROP_BANG(CheckedListBox b_check,DataTable b_dt)
      {
          b_check.DataSource= b_dt;
      }        
      /// <summary>
      /// Add danh sách giá trị vào dropdown
      /// </summary>
      public static void P_DROP_BIND(DR_nhap b_cbo, string[] gtri)
      {
          // DisplayMember and ValueMember are set before DataSource so binding picks up the "ten"
          // and "ma" columns of the table built below.
          b_cbo.DisplayMember = "ten";
          b_cbo.ValueMember = "ma";
          DataTable r_dt = new DataTable();
          bang.P_THEM_COL(ref r_dt,"ma", "");
          bang.P_THEM_COL(ref r_dt,"ten", "");
          for (int i=0;i<gtri.Length;i++)
            {
             // Each string becomes one row with the same text in both columns, so the shown text
             // and the selected value are identical. For {"B","A"} the rows are (B,B) and (A,A).
             bang.P_THEM_HANG(ref r_dt,new String[] { "ma", "ten" }, new Object[] { gtri[i], gtri[i] });
            }
            // The table is passed to bang.P_XEP keyed on "ma" before it is bound.
            bang.P_XEP(ref r_dt,"ma");
            b_cbo.DataSource = r_dt;
      }
      /// <summary>
      /// Add danh sách giá trị vào dropdown
      /// </summary>
      public static void P_DROP_BIND(System.Windows.Forms.ComboBox b_cbo, string[] gtri)
      {
          // Same table-building steps as the DR_nhap overload, applied to a standard ComboBox, so
          // SelectedValue returns the chosen string itself.
          b_cbo.DisplayMember = "ten";
          b_cbo.ValueMember = "ma";
          DataTable r_dt = new DataTable();
          bang.P_THEM_COL(ref r_dt,"ma", "");
          bang.P_THEM_COL(ref r_dt,"ten", "");
          for (int i=0;i<gtri.Length;i++)
            {
             bang.P_THEM_HANG(ref r_dt,new String[] { "ma", "ten" }, new Object[] { gtri[i], gtri[i] });
            }
            bang.P_XEP(ref r_dt,"ma");
            b_cbo.DataSource = r_dt;
      }
      /// <summary>
      /// CheckedListBox version of the same binding: each string is both the displayed item and its
      /// value.
      /// </summary>
      public static void P_DROP_BIND(System.Windows.Forms.CheckedListBox b_cbo, string[] gtri)
      {
          b_cbo.DisplayMember = "ten";
          b_cbo.ValueMember = "ma";
          DataTable r_dt = new DataTable();
          bang.P_THEM_COL(ref r_dt,"ma", "");
          bang.P_THEM_COL(ref r_dt,"ten", "");
          for (int i=0;i<gtri.Length;i++)
            {
             bang.P_THEM_HANG(ref r_dt,new String[] { "ma", "ten" }, new Object[] { gtri[i], gtri[i] });
            }
            // The table is passed to bang.P_XEP on "ma" before binding, as in the other two
            // overloads.
            bang.P_XEP(ref r_dt,"ma");
            b_cbo.DataSource = r_dt;
      }
    }
}
