/*
 * Dialog outcome paired with the text the user entered.
 */
using System.Windows.Forms;

namespace PPaintAnim
{
    public class InputBoxResult
    {
        public DialogResult ReturnCode;
        public string Text;
    }
}
