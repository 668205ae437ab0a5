using System.Windows.Forms;

namespace TALBETO
{
    // The 8821 function dialog for 單控/電源 (written on the function dialogs' base once it lands).
    public class FSingle_8821 : Form { public FSingle_8821(Form callingForm) { } }
}
