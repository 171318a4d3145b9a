using System;
using System.Data.OracleClient;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace Cthuvien
{
    public partial class form
    {
    }
}
