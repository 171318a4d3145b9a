using System;
using DevComponents.DotNetBar;
using Cthuvien;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using DevComponents.DotNetBar.Controls;
using System.Data;
using QuameFen.Forms.KH;
using Express.Forms.Ma;
using QuameFen.Forms.Ma;
using QuameFen.Forms.GD;
using QuameFen.Forms;

namespace QuameFen
{
    public partial class fMain : Office2007Form
    {
        #region Button Click : GD
        #endregion
        
        #region Button Click : GD : Báo Phát
        #endregion

        #region Button Click : DM : Khu Vuc
        #endregion
                
        #region Button Click : DM : Ma Huyen
        #endregion
                
        #region Button Click : DM : Ma Tinh
        #endregion

        #region Button Click : DM : Ma Vung
        #endregion

        #region Button Click : DM : Ma Nuoc
        #endregion

        #region Button Click : DM : Loai San Pham
        #endregion
                
        #region Button Click : DM : Loại Bảng Cuoc
        #endregion

        #region Button Click : DM : Ma Cuoc Chi tiet theo khach hang
        #endregion

        #region Button Click : DM : Ma Don Vi
        #endregion

        #region Button Click : DM : Ty Gia
        #endregion

        #region Button Click : DM : Phong Ban
        #endregion

        #region Button Click : DM : Can Bo
        #endregion

    }
}
