/*
 * Holds one text box named textBox1, which EnglishUi.ApplyHelp then configures.
 */
using System.Windows.Forms;

namespace RalnoRex
{
    public class HelpForm : Form
    {
        public HelpForm()
        {
            Controls.Add(new TextBox { Name = "textBox1" });
            EnglishUi.ApplyHelp(this);
        }
    }
}
