/*
 * Runs one data-synchronisation step, pull or push, chosen by the ten_bao_cao value the caller
 * sets. Load fills the date and shift boxes from Cthuvien.se.Fse_KTRA() and may hide the button.
 * The button calls lay_sl or day_sl, which convert the date with Cthuvien.chuyen.CNG_SO and pass
 * it to khaithac, showing a message only when that returns 1.
 */
using Cthuvien;
using System;
using System.ComponentModel;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using QuameFen.Classes;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;

namespace QuameFen
{
    public class dongbo_sl : Form
    {
        /// <summary>
        /// Must hold "lay_sl" or "day_sl" before the button is clicked; any other value, null
        /// included, makes the click do nothing.
        /// </summary>
        private string m_ten_bao_cao;
        private UltraButton ultraButton1;
        private UltraTextEditor ca_sl;
        private UltraLabel ultraLabel1;
        private UltraTextEditor ngay_sl;
        private UltraLabel lbl2;
        private UltraLabel lbl1;

        public string ten_bao_cao
        {
            get
            {
                return m_ten_bao_cao;
            }
            set
            {
                m_ten_bao_cao = value;
            }
        }

        private IContainer components = null;

        public dongbo_sl()
        {
            InitializeComponent();
        }

        private void dongbo_sl_Load(object sender, EventArgs e)
        {
            Cthuvien.se.se_nsd c_ktra = Cthuvien.se.Fse_KTRA();
            this.ngay_sl.Text = c_ktra.ngay_kt;
            this.ca_sl.Text = c_ktra.ca_kt;
            // The button stays visible only when the string from P_NSD_NV_KT("CH") contains "3";
            // otherwise no sync can be started from this form.
            bool flag = c_htmansd.P_NSD_NV_KT("CH").IndexOf("3") == -1;
            if (flag)
            {
                this.ultraButton1.Visible = false;
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            bool flag = this.m_ten_bao_cao == "lay_sl";
            if (flag)
            {
                this.lay_sl();
            }
            else
            {
                bool flag2 = this.m_ten_bao_cao == "day_sl";
                if (flag2)
                {
                    this.day_sl();
                }
            }
        }

        private void day_sl()
        {
            Cthuvien.se.se_nsd c_ktra = Cthuvien.se.Fse_KTRA();
            int cng_SO;
            // If the typed date can't be converted, the stored ngay_kt is used instead, so a bad
            // entry still runs for that date.
            try
            {
                cng_SO = Cthuvien.chuyen.CNG_SO(this.ngay_sl.Text);
            }
            catch
            {
                cng_SO = Cthuvien.chuyen.CNG_SO(c_ktra.ngay_kt);
            }
            // int.Parse throws if ca_kt is not a whole number, before the sync call is made.
            int ca = int.Parse(c_ktra.ca_kt);
            int num = QuameFen.Classes.khaithac.PBP_DONGBO_DAY_SL_DKY(c_ktra.ma_dvi, cng_SO, ca);
            if (num == 1)
            {
                MessageBox.Show("Đã cập nhật số liệu ngày " + c_ktra.ngay_kt);
                base.Close();
            }
        }

        private void lay_sl()
        {
            Cthuvien.se.se_nsd c_ktra = Cthuvien.se.Fse_KTRA();
            // Ignores the date box and always uses the stored ngay_kt; the form stays open
            // afterwards.
            int cng_SO = Cthuvien.chuyen.CNG_SO(c_ktra.ngay_kt);
            int num = QuameFen.Classes.khaithac.PBP_DONGBO_LAY_SL_DKY(c_ktra.ma_dvi, cng_SO);
            if (num == 1)
            {
                MessageBox.Show("Đã cập nhật số liệu ngày " + this.ngay_sl.Text);
            }
        }

        private void dongbo_sl_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so Escape reaches here even when an editor
            // has focus.
            bool flag = e.KeyCode == Keys.Escape;
            if (flag)
            {
                base.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            bool flag = disposing && this.components != null;
            if (flag)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.lbl1 = new Infragistics.Win.Misc.UltraLabel();
            this.lbl2 = new Infragistics.Win.Misc.UltraLabel();
            this.ngay_sl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ca_sl = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.ngay_sl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ca_sl)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl1
            // 
            appearance1.TextHAlignAsString = "Center";
            this.lbl1.Appearance = appearance1;
            this.lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl1.Location = new System.Drawing.Point(51, 12);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(224, 23);
            this.lbl1.TabIndex = 54;
            this.lbl1.Text = "Đồng bộ số liệu";
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(21, 48);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(52, 23);
            this.lbl2.TabIndex = 66;
            this.lbl2.Text = "Ngày kt";
            // 
            // ngay_sl
            // 
            this.ngay_sl.Location = new System.Drawing.Point(68, 44);
            this.ngay_sl.Name = "ngay_sl";
            this.ngay_sl.Size = new System.Drawing.Size(79, 21);
            this.ngay_sl.StyleSetName = "1";
            this.ngay_sl.TabIndex = 67;
            // 
            // ultraButton1
            // 
            this.ultraButton1.Location = new System.Drawing.Point(117, 88);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(79, 23);
            this.ultraButton1.TabIndex = 68;
            this.ultraButton1.Text = "Thực hiện";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(174, 48);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(39, 23);
            this.ultraLabel1.TabIndex = 69;
            this.ultraLabel1.Text = "Ca kt";
            // 
            // ca_sl
            // 
            this.ca_sl.Location = new System.Drawing.Point(213, 44);
            this.ca_sl.Name = "ca_sl";
            this.ca_sl.Size = new System.Drawing.Size(79, 21);
            this.ca_sl.StyleSetName = "1";
            this.ca_sl.TabIndex = 70;
            // 
            // dongbo_sl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 155);
            this.Controls.Add(this.ca_sl);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraButton1);
            this.Controls.Add(this.ngay_sl);
            this.Controls.Add(this.lbl2);
            this.Controls.Add(this.lbl1);
            this.KeyPreview = true;
            this.Name = "dongbo_sl";
            this.Text = "dongbo_sl";
            this.Load += new System.EventHandler(this.dongbo_sl_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dongbo_sl_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ngay_sl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ca_sl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
