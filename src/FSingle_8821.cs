using System.Windows.Forms;

namespace TALBETO
{
    // NMainForm_8821's function dialog, opened for both 單控 and 電源 (its comboBox_Action list: Function, 單控, 電源).
    // Bytes set (byte 1 = A6 ... byte 10 = FE; byte 5 = function): 01, byte 6 relay 1-8, byte 8 ON 01 / OFF 00.
    public class FSingle_8821 : FunctionDialog
    {
        public FSingle_8821(Form callingForm) : base(callingForm, "8821 單控", 0x01) { Number("迴路", 6, 1, 8); OnOff(8); }
    }
}
