/*
 * Adds keyboard behaviour to a Windows Forms entry form and its text boxes by attaching event
 * handlers. Dat_FNhap makes Enter and the Up/Down arrows move focus between controls, and makes
 * Esc close the form, with a confirmation when the object is constructed with true.
 * Dat_TextBoxNgay keeps a text box in a fixed two, two and four character date layout with
 * separators. Dat_TextBoxSo limits a text box to digits, an optional minus and a decimal point,
 * and reformats it with a .NET format string as the user types. Each Dat_ method stores its
 * control in a field that its handlers read later.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinGrid;

namespace Cthuvien
{
	public partial class sukien
	{
		//*************************************************************************************
		Form FNhap;
		/// <summary>
		/// Each field holds the last control passed to its Dat_ method, and the handlers always act
		/// on that field. Each date or number box therefore needs its own sukien instance.
		/// </summary>
		TextBox TextBoxNgay, TextBoxLke, TextBoxSo;
		/// <summary>
		/// c_nhom and c_dang are shared by the date and number setups, so calling Dat_TextBoxNgay
		/// and Dat_TextBoxSo on one instance overwrites the other's separator and format.
		/// </summary>
		string c_nhom, c_dang;
		bool c_dau;
        /// <summary>
        /// When true, Esc asks for confirmation before closing; the parameterless constructor sets
        /// false, so Esc closes at once.
        /// </summary>
        bool b_Esc = true;
        //*************************************************************************************
        public sukien(bool m_Esc)
        {
            b_Esc = m_Esc;
        }
        public sukien()
        {
            b_Esc = false;
        }
        //*************************************************************************************
        public void Dat_FNhap(Form b_nhap)
		{
			// A form receives key events from its focused child controls only when its KeyPreview
			// property is true, and this method does not set it.
			FNhap=b_nhap;
			FNhap.KeyPress      += new KeyPressEventHandler  (KeyPress1);
            FNhap.KeyDown += new KeyEventHandler(FNhap_KeyDown);
		}
		// ***********************************************************************************************
		private void KeyPress1(Object sender, KeyPressEventArgs e)
        {
         // Enter (character 13) moves focus forward in tab order, including into nested controls
         // and wrapping at the end. It does nothing inside an UltraGrid, which keeps Enter for
         // itself.
         if (e.KeyChar==13)//ENTER
         {
             Control A_ct = FNhap.ActiveControl;
             if (A_ct is UltraGrid) return;
             // The full grid type name is 39 characters long, so this check also skips any control
             // whose ToString starts with that name.
             string V_tt = StringHelper.Left(A_ct.ToString(), 39);
             if (V_tt == "Infragistics.Win.UltraWinGrid.UltraGrid") return;
          FNhap.SelectNextControl(FNhap.ActiveControl,true, true, true, true);
         }        
         // Character 27 is Esc.
         if(e.KeyChar==27)
         {
             if (!b_Esc) FNhap.Close(); else
             {
                DialogResult resultDialog = MessageBox.Show("Bạn có muốn thoát khỏi chương trình", "PRILEMEX - Thông báo", MessageBoxButtons.YesNo);
                if (resultDialog == DialogResult.Yes)
                    FNhap.Close();
             }
         }
        }
        // ***********************************************************************************************
        private void FNhap_KeyDown(object sender, KeyEventArgs e)
        {

            // Only Down (40) and Up (38) are handled; every other key returns at once.
            if (e.KeyValue != 40 && e.KeyValue != 38)//xuống
            {
                return;
            }
            Control A_Control = FNhap.ActiveControl;
            // Inside an UltraGrid the arrow keys are left to the grid.
            if (A_Control is UltraGrid)
            {

            }
            else
                if (e.KeyValue == 40)
                {
                    // Focus moves only when the immediate next control in tab order is one of the
                    // listed editor types; SelectNextControl then selects the next selectable
                    // control.
                    A_Control = FNhap.GetNextControl(FNhap.ActiveControl, true);
                    if(A_Control is TextBox || A_Control is Button || A_Control is UltraGrid || A_Control is ComboBox || A_Control is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                    FNhap.SelectNextControl(FNhap.ActiveControl, true, true, true, true);
                }
            else
                if (e.KeyValue == 38)
                {
                    // Same check in the backward direction for Up.
                    A_Control = FNhap.GetNextControl(FNhap.ActiveControl, false);
                    if (A_Control is TextBox || A_Control is Button || A_Control is UltraGrid || A_Control is ComboBox || A_Control is Infragistics.Win.UltraWinEditors.UltraTextEditor)
                    {
                        FNhap.SelectNextControl(FNhap.ActiveControl, false, true, true, true);
                    }
                }
        }
        // ***********************************************************************************************
        public void Dat_TextBoxNgay(TextBox ngay, string dang)
		{
			// Each '#' in the format becomes a space, so "##/##/####" shows the empty template "
			// /  /    ".
			ngay.Text=dang.Replace("#", " "); // xoa bo dau #
			TextBoxNgay=ngay;
			c_dang=dang;
			// Scans from the second character for the first character that is not '#' and takes it
			// as the separator; for "##/##/####" that is "/".
			for (int i=1;i<=dang.Length ;i++ )
			{ 			
				string V_temp= dang.Substring(i,1);
				if (V_temp!="#")
				{				
					c_nhom= V_temp;
					break;
				}
			}
			TextBoxNgay.KeyPress += new KeyPressEventHandler  (TextBoxNgay_OnKeyPress);
			TextBoxNgay.TextChanged += new EventHandler(TextBoxNgay_TextChanged);
		}
		// ***********************************************************************************************
		public void Dat_TextBoxLke(TextBox lke, string dang)
		{
			lke.Tag=dang;
			TextBoxLke=lke;
			TextBoxLke.KeyUp    += new KeyEventHandler (TextBoxLke_OnKeyUp);
		}
        // ***********************************************************************************************
        static bool IsNumeric(object Expression)
        {
            // Variable to collect the Return value of the TryParse method.
            bool isNum;
            // Define variable to collect out parameter of the TryParse method. If the conversion fails, the out parameter is zero.
            double retNum;
            // The TryParse method converts a string in a specified style and culture-specific format to its double-precision floating point number equivalent.
            // The TryParse method does not generate an exception if the conversion fails. If the conversion passes, True is returned. If it does not, False is returned.
            isNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
            return isNum;
        }
		// ***********************************************************************************************
		private void TextBoxNgay_OnKeyPress(object sender, KeyPressEventArgs e)
		{
            // Control characters such as Backspace (below 32) pass through; any other character is
            // dropped unless it parses as a number under the invariant culture.
            if (e.KeyChar > 31 && !IsNumeric(e.KeyChar))
            {
                e.Handled = true;
            }
		}
		// ***********************************************************************************************
		private void TextBoxLke_OnKeyUp(object sender, KeyEventArgs e)
		{
			TextBox b_text=(TextBox)sender;
			string s_dang=b_text.Tag.ToString();

			// Up or Right writes "Sản phẩm" and Down or Left writes "Dịch vụ", replacing whatever
			// the box held.
			if (e.KeyCode==Keys.Up || e.KeyCode==Keys.Right)
			{
				b_text.Text = "Sản phẩm";
			}
			else if (e.KeyCode==Keys.Down || e.KeyCode==Keys.Left)
			{
				b_text.Text = "Dịch vụ";
			}
		}
		// ***********************************************************************************************
		private void TextBoxNgay_TextChanged(object sender, EventArgs e)
		{
			int vi_tri, vi_tri_phay, vi_tri_phay_cu;
			// Ten spaces of padding keep the fixed-position Substring calls below within range for
			// short input; empty input starts from a template with "/" separators.
			string s_chuoi=TextBoxNgay.Text + "          ";
			if (s_chuoi.Trim() == "") s_chuoi = "  /  /    ";

			// Puts the first separator at position 2. If missing it is inserted there; at 0, two
			// spaces are prepended; at 1, a space is inserted before it, so "1/05/2024" becomes "1
			// /05/2024". If it sits further along, its position is kept in vi_tri.
			vi_tri_phay = s_chuoi.IndexOf(c_nhom);
			vi_tri = 2;

			if (vi_tri_phay == -1)
				s_chuoi = s_chuoi.Substring(0, 2) + c_nhom + s_chuoi.Substring(2);
			else if (vi_tri_phay == 0)
				s_chuoi = "  " + s_chuoi;
			else if (vi_tri_phay == 1)
				s_chuoi = s_chuoi.Substring(0, 1) + " " + s_chuoi.Substring(1);
			else
				vi_tri = vi_tri_phay;

			// Repeats the same step for the second separator, searching only after the first one;
			// when one is found further on, vi_tri_phay_cu becomes its index.
			vi_tri_phay = s_chuoi.Substring(vi_tri+1).IndexOf(c_nhom);
			vi_tri_phay_cu = vi_tri + 3;

			if (vi_tri_phay == -1)
				s_chuoi = s_chuoi.Substring(0, vi_tri+2) + c_nhom + s_chuoi.Substring(vi_tri + 3);
			else if (vi_tri_phay == 0)
				s_chuoi = s_chuoi.Substring(0, vi_tri) + "  " + s_chuoi.Substring(vi_tri + 1);
			else if (vi_tri_phay == 1)
				s_chuoi = s_chuoi.Substring(0, vi_tri + 1) + " " + s_chuoi.Substring(vi_tri + 2);
			else
				vi_tri_phay_cu = vi_tri + vi_tri_phay + 1;

			// Rebuilds exactly ten characters: two day characters, separator, two characters after
			// the first separator, separator, and four after the second. Tracing "12/05/2024": the
			// first separator is at 2, the second is found at offset 2 after it, so vi_tri_phay_cu
			// = 2+2+1 = 5, and the result is "12"+"/"+"05"+"/"+"2024".
			s_chuoi = s_chuoi.Substring(0, 2) + c_nhom + s_chuoi.Substring(vi_tri + 1, 2) + c_nhom + s_chuoi.Substring(vi_tri_phay_cu + 1, 4);

			vi_tri = TextBoxNgay.SelectionStart;
			TextBoxNgay.Text = s_chuoi;
			// Assigning Text moves the caret, so the saved position is restored, stepping one
			// place past a separator that sits at the caret.
			if (vi_tri < 10 && s_chuoi.Substring(vi_tri, 1) == c_nhom) vi_tri = vi_tri + 1;
			TextBoxNgay.SelectionStart = vi_tri;
		}
		// ***********************************************************************************************
		public void Dat_TextBoxSo (TextBox so, bool dau, string dang)
		{
			int ii;
			string s_chuoi=so.Text.Trim();
			int s_do_dai = s_chuoi.Length;

			// Keeps each character that parses as a number on its own, which removes letters and
			// spaces from the starting text.
			so.Text="";
			for (ii = 0 ; ii < s_do_dai ; ii++)
			{
				if (IsNumeric(s_chuoi.Substring(ii,1))) so.Text = so.Text + s_chuoi.Substring(ii,1);
			}

			c_dau=dau;
			c_dang=dang;
			c_nhom="";
			// c_nhom becomes the first '#' or '.' in the format, and stays "" when neither
			// appears.
			for (ii=0; ii <dang.Length;ii++)
			{
				s_chuoi= dang.Substring(ii,1);
				if (s_chuoi== "#" || s_chuoi == ".")
				{
					c_nhom=s_chuoi;
					break;
				}
			}
            so.Text = FormatSo(so.Text);
			TextBoxSo=so;
			TextBoxSo.KeyPress  += new KeyPressEventHandler  (TextBoxSo_OnKeyPress);
			TextBoxSo.TextChanged += new EventHandler(TextBoxSo_TextChanged);
		}
		// ***********************************************************************************************
		private void TextBoxSo_OnKeyPress(object sender, KeyPressEventArgs e)
		{
			int vi_tri;
            string s_chuoi = e.KeyChar.ToString();
            // The minus key never types itself. When negatives are allowed and no '-' is present,
            // one is prefixed and the caret is shifted one place so it stays after the same digit.
            if (s_chuoi == "-")
            {
                if (c_dau && TextBoxSo.Text.IndexOf("-") == -1)
                {
                    vi_tri = TextBoxSo.SelectionStart;
                    TextBoxSo.Text = "-" + TextBoxSo.Text;
                    TextBoxSo.SelectionStart = vi_tri + 1;
                }
                e.Handled = true;
            }
            else if (s_chuoi == ".")
            {
                // A point is refused, with a message box showing the format and the current text,
                // when the format has no point or the text already holds one.
                if (c_dang.IndexOf(".") == -1 || TextBoxSo.Text.IndexOf(".") > -1)
                {
                    MessageBox.Show(c_dang + "   " + TextBoxSo.Text);
                    e.Handled = true;
                }
            }
            else if (e.KeyChar > 31 && !IsNumeric(e.KeyChar)) e.Handled = true;
		}
		// ***********************************************************************************************
		private void TextBoxSo_TextChanged(object sender, EventArgs e)
		{

            int s_dodai_cu;
            string s_chuoi;
			string s_chuoi_text = TextBoxSo.Text.Substring(0,TextBoxSo.SelectionStart);
			s_dodai_cu = s_chuoi_text.Replace(c_nhom,"").Trim().Length;
			int vi_tri = 0;

            // Removes the separator chosen in Dat_TextBoxSo before the text is parsed.
            s_chuoi = TextBoxSo.Text.Trim().Replace(c_nhom, "");
            {
                vi_tri = TextBoxSo.SelectionStart;
                s_dodai_cu = TextBoxSo.Text.Length;
                // Empty text, a lone "-", and zero forms such as "0.", "-0." and "0.0" are left
                // exactly as typed, without parsing or formatting.
                if (s_chuoi != "" && s_chuoi != "-" && s_chuoi != "0" && s_chuoi != "0." && s_chuoi != "-0" && s_chuoi != "-0." && s_chuoi != "-0.0" && s_chuoi != "0.0")
                {
                    string s_dang = "";
                    if (s_chuoi.IndexOf(".") > -1) s_dang = ".";
                    // Parses the text and applies c_dang as a custom format. If the typed text had
                    // a '.' and the formatted text has none, a '.' is appended. So with a format
                    // such as "#,##0.##", typing "12." formats to "12" and becomes "12." again.
                    s_chuoi = string.Format("{0:" + c_dang + "}", double.Parse(s_chuoi));
                    if (s_chuoi.IndexOf(".") == -1 && s_dang == ".") s_chuoi += ".";
                    TextBoxSo.Text = s_chuoi;
                }
                // The caret shifts by the change in total length: caret 4 in a 4-character text
                // that becomes 5 characters ends at 4+5-4 = 5, and a negative result is clamped to
                // 0.
                vi_tri = vi_tri + TextBoxSo.Text.Length - s_dodai_cu;
                TextBoxSo.SelectionStart = vi_tri < 0 ? 0 : vi_tri;
            }
		}
		// ***********************************************************************************************
		private string FormatSo(string st)
		{
			// Removes the separator character and all spaces before the text is shown.
			if (c_nhom!=null) st=st.Replace(c_nhom,"");
			st=st.Replace(" ", "");
			return st;
		}
    }
}
