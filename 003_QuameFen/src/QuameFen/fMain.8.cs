/*
 * Deletes files created more than a day ago from a folder tree, descending only into subfolders
 * that are themselves over a day old; folders are emptied but never removed.
 */
using System.Net;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Text;
using System.Windows.Forms;
using Cthuvien;
using System.Net.Http;
using System.Xml;
using System.Web;
using Express.tracking;
using System.Data.OleDb;
using static System.Net.WebRequestMethods;
using QuameFen.Forms;
using QuameFen.Forms.Chuyen_Thu.Fom;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.SuperGrid;
using QuameFen.Forms.GD;
namespace QuameFen
{
    public partial class fMain : DevComponents.DotNetBar.Office2007Form
    {
        void EmptyFolder(DirectoryInfo directoryInfo)
        {
            foreach (FileInfo file in directoryInfo.GetFiles())
            {
                // The cutoff is read afresh from the clock for each file, so a file created 25
                // hours ago is deleted and one created 23 hours ago is kept.
                if (file.CreationTime < DateTime.Now.AddDays(-1))
                {
                    file.Delete();
                }
            }

            foreach (DirectoryInfo subfolder in directoryInfo.GetDirectories())
            {
                // A newer subfolder is skipped whole, even if it holds older files.
                if (subfolder.CreationTime < DateTime.Now.AddDays(-1))
                {
                    EmptyFolder(subfolder);
                }
            }
        }
    }
}
