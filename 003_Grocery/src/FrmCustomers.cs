using System.Windows.Forms;

namespace Grocery
{
    public class FrmCustomers : Form
    {
        public FrmCustomers()
        {
        }
    }
}
