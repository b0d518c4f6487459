using System.Windows.Forms;

namespace Grocery
{
    public class FrmChek : Form
    {
        public FrmChek()
        {
        }
    }
}
