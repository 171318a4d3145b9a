using System;

namespace QuameFen
{
    partial class fMain
    {
        #region các hàm
        #endregion
    }
}
