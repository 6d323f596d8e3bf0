using System;
using System.Windows.Forms;

namespace PseudoTerm
{
    /// <summary>
    /// This class implements the dialog shown at each start of an unregistered copy.
    /// It says that the copy is unregistered and offers the registration of UserRegistDialog:
    /// Result is OK when a key was registered in it, else Cancel (the program goes on as a trial).
    /// </summary>
    public partial class ExpirationDialog : UserRegistDialog
    {
        public ExpirationDialog()
        {
            InitializeComponent();
        }
    }
}
