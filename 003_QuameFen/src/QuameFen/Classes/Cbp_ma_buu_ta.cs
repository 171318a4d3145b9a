using System.Data;
using Cthuvien;

namespace QuameFen.Classes
{
    /// <summary>
    /// The postman list that the route form (BP_DUONGTHU_BUUTA) offers for a route. No file of the
    /// program held this class; it is written from that caller, in the way of the other Cbp_ classes.
    /// </summary>
    class Cbp_ma_buu_ta
    {
        public static DataTable P_LKE()
        {
            return dbsql.Fdt_LKE("PBP_MA_BUU_TA_XEM");
        }
    }
}
