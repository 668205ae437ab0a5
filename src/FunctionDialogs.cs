using System.Windows.Forms;

namespace TALBETO
{
    // The function dialogs the main forms open from CallForm1 (see issue "function dialogs").
    public class FSingle_5685 : Form { public FSingle_5685(Form callingForm) { } }
    public class FMulti_5685 : Form { public FMulti_5685(Form callingForm) { } }
    public class Scene_10 : Form { public Scene_10(Form callingForm) { } }
    public class FSingle_9821 : Form { public FSingle_9821(Form callingForm) { } }
    public class FMulti_9821 : Form { public FMulti_9821(Form callingForm) { } }
    public class Scene : Form { public Scene(Form callingForm) { } }
    public class Power : Form { public Power(Form callingForm) { } }
    public class AutoBrightCtrl : Form { public AutoBrightCtrl(Form callingForm) { } }
    public class AutoBright : Form { public AutoBright(Form callingForm) { } }
    public class AutoBrightMix : Form { public AutoBrightMix(Form callingForm) { } }
    public class ManualBrightCtrl : Form { public ManualBrightCtrl(Form callingForm) { } }
    public class Delaytime : Form { public Delaytime(Form callingForm) { } }
    public class Scene_8 : Form { public Scene_8(Form callingForm) { } }
}
