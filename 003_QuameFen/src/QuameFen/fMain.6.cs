using System;
using System.Windows.Forms;

namespace QuameFen
{
    public partial class fMain : DevComponents.DotNetBar.Office2007Form
    {
    }
}
