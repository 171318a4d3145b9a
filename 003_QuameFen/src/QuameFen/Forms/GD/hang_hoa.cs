/*
 * Builds a data-entry window. InitializeComponent, in the designer half of this partial class,
 * creates each ma input box and the Label placed beside it, then adds all of them to the form.
 */
using Cthuvien;
using System;
using System.Windows.Forms;

namespace QuameFen.Forms.GD
{
    public partial class hang_hoa : Form
    {
        private ma so_hieu;
        private Label label1;
        private Label label3;
        private ma kluong;
        private Label label4;
        private ma loai_sp;
        private Label label6;
        /// <summary>
        /// The numbered ma boxes are identified only by the Label placed next to each, such as
        /// label6 beside ma2.
        /// </summary>
        private ma ma2;
        private Label label7;
        private Label label8;
        private ma ma3;
        private Label label9;
        private ma ma4;
        private Label label10;
        private ma ma5;
        private Label label11;
        private ma ma6;
        private Label label12;
        private ma ma7;
        private Label label13;
        private ma ma8;
        private Label label5;
        private ma ma1;
        private Label label2;
        private ma cpn;
        private Label label14;
        private ma ma9;
        private Label label15;
        private ma ma10;
        private Button button1;

        public hang_hoa()
        {
            // Every control field stays null until this call creates it.
            InitializeComponent();
        }

        private void label8_Click(object sender, EventArgs e)
        {

        }
    }
}
