using System.Windows.Forms;
using CommonLayer;

namespace Grocery
{
    public class FrmFaktor : Form
    {
        public FrmFaktor(FaktorMod mod)
        {
        }
    }
}
