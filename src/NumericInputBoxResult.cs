/*
 * Dialog outcome paired with the whole number the user entered.
 */
using System.Windows.Forms;

namespace PPaintAnim
{
    public class NumericInputBoxResult
    {
        public DialogResult ReturnCode;
        public int Value;
    }
}
