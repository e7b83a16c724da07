/*
 * Builds the main window's controls by name at fixed positions and then passes the finished form
 * to EnglishUi.ApplyMain. ApplyMain finds these controls by the same names to set English text,
 * fonts and widths. The controls must therefore be added before that call.
 */
using System.Windows.Forms;

namespace RalnoRex
{
    public class MainForm : Form
    {
        public MainForm()
        {
            ClientSize = new System.Drawing.Size(600, 400);
            // AutoSize off so the width ApplyMain sets holds; tall enough for 22 pt bold.
            Controls.Add(new Label { Name = "label1", AutoSize = false, Left = 10, Top = 10, Height = 40 });
            Controls.Add(new Label { Name = "labType", Text = "Type:", Left = 10, Top = 55 });
            var open = new Button { Name = "btnOpenFile", Text = "Open file", Left = 10, Top = 85 };
            Controls.Add(open);
            // Placed just right of the button as created; the tests expect ApplyMain to shift the
            // box when it resizes the button.
            Controls.Add(new TextBox { Name = "txtFileName", Left = open.Right + 6, Top = 86, Width = 300 });
            var help = new Button { Name = "btnHelp", Text = "Help", Left = 420, Top = 85 };
            help.Click += (s, e) =>
            {
                // The using block disposes the help form once the modal dialog closes.
                using (var form = new HelpForm()) form.ShowDialog(this);
            };
            Controls.Add(help);
            var list = new ListView { Name = "lvItem", View = View.Details, Left = 10, Top = 120, Width = 580, Height = 270 };
            foreach (var title in new[] { "No.", "Time", "Packet", "Distance (cm)", "Interval (ms)" }) list.Columns.Add(title);
            Controls.Add(list);
            // Runs last so that every named control already exists for it to restyle.
            EnglishUi.ApplyMain(this);
        }
    }
}
