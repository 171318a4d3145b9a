using System;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using Cthuvien;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using System.Net.Http;
using Newtonsoft.Json;
namespace QuameFen.Forms.GD
{
    public partial class giao_dich_ad_moi : Cthuvien.fnhap
    {


      
    }
}
