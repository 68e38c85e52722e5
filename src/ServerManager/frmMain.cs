/*
 * Main window of the server manager; its caption is read from configuration key APP.TITLE.
 */
using System.Windows.Forms;
using Globals;

namespace ServerManager
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
            this.Text = AppConfiguration.Get("APP.TITLE");
        }
    }
}
