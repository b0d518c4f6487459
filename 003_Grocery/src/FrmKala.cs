using System.Windows.Forms;

namespace Grocery
{
    public class FrmKala : Form
    {
        public FrmKala()
        {
        }
    }
}
