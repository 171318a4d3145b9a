namespace QuameFen.Forms.GD
{
	using System;
	using System.Data;
	using System.Data.OleDb;
    using System.Linq;
    using ClosedXML.Excel;

    public partial class giao_dich_ds : Cthuvien.fnhap
    {
    }
    
}
