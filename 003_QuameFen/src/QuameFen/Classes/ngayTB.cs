/*
 * A masked text box for day/month/year entry that starts on today's date, rejects unparsable input
 * when focus leaves, and overwrites a digit in place when the mask does not move the caret on a
 * key press.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace QuameFen.Classes
{
    public class ngayTB : MaskedTextBox
    {
        public ngayTB()
        {
            this.Mask = "00/00/0000";
            this.ValidatingType = typeof(System.DateTime);
            this.Width = 65;
            this.Text = DateTime.Now.ToString("dd/MM/yyyy");
        }
        protected override void OnLeave(EventArgs e)
        {
            DateTime daResult;
            CultureInfo provider = new CultureInfo("en-Ie");
            // Parsing is exact on dd/MM/yyyy, so a day of 32 fails; on failure the text is
            // cleared, focus returns and base.OnLeave is skipped, so Leave handlers do not run.
            if (DateTime.TryParseExact(this.Text, "dd/MM/yyyy", provider, DateTimeStyles.None, out daResult) == false)
            {
                MessageBox.Show("Ngày nhập không đúng!");
                this.Text = "";
                this.Focus();
                return;
            }
            else
                base.OnLeave(e);
        }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            int vCVt = this.SelectionStart;
            base.OnKeyPress(e);
            int vAVt = this.SelectionStart;
            // An unmoved caret means the base handling did not place the key; the code then
            // replaces the character at the caret, stepping over a "/" there. For example,
            // "12/34/5678" with the caret at 2 and key 9 becomes "12/94/5678", with the caret at
            // 3.
            if (vCVt == vAVt)
            {
                string vcNgay = this.Text;
                string vaNgay = vcNgay.Substring(0, vCVt);
                if (vCVt < vcNgay.Length)
                {
                    if (vcNgay.Substring(vCVt, 1) == "/")
                    {
                        vaNgay = vaNgay + "/" + e.KeyChar.ToString();
                        vaNgay = vaNgay + vcNgay.Substring(vCVt + 2, vcNgay.Length - vCVt - 2);
                    }
                    else
                    {
                        vaNgay = vaNgay + e.KeyChar.ToString();
                        vaNgay = vaNgay + vcNgay.Substring(vCVt + 1, vcNgay.Length - vCVt - 1);
                    }
                    this.Text = vaNgay;
                    if (vCVt + 1 < vcNgay.Length)
                    {
                        if (vcNgay.Substring(vCVt + 1, 1) != "/")
                            this.SelectionStart = vCVt + 1;
                        else
                            this.SelectionStart = vCVt + 2;
                    }
                }
            }
        }
    }
}
