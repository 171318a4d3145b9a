namespace QuameFen.Forms.GD
{
    partial class giao_dich_580
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
    }
}
