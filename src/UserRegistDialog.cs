using System.Windows.Forms;

namespace PseudoTerm
{
    // SKELETON: replaced by the five-dialogs issue
    public class UserRegistDialog : Form
    {
        public DialogResult Result { get; set; }
    }
}
