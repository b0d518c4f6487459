using System.Windows.Forms;

namespace Grocery
{
    public class FrmAnbar : Form
    {
        public FrmAnbar()
        {
        }
    }
}
