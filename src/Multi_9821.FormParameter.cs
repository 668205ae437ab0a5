/*
 * Nests in the Multi_9821 form a small holder for one function-number string, stored in a private
 * field behind a plain get/set property.
 */
using MetroFramework.Forms;
using System.DirectoryServices;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO.Ports;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace TALBETO
{
    public partial class Multi_9821 : MetroForm
    {
        #region 電文用
        public class FormParameter
        {
            private string _FuncNum;
            /// <summary>
            /// Reads return null until a value is set, and any string is stored unchanged.
            /// </summary>
            public string FuncNum
            {
                set { _FuncNum = value; }
                get { return _FuncNum; }
            }
        }
        #endregion
    }
}
