/*
 * Gives existing WinForms forms English captions and a layout that fits them, and fills a help
 * text box at runtime. ApplyMain first applies a 9pt Arial font to the whole control tree through
 * Style. It then adjusts the named controls it finds anywhere under the form and skips any name
 * that is absent. ApplyHelp sizes the help form and walks its controls recursively to fill the
 * help box.
 */
using System.Drawing;
using System.Windows.Forms;

namespace RalnoRex
{
    public static class EnglishUi
    {
        /// <summary>
        /// A verbatim literal keeps whatever line endings the source file has, so FillHelp
        /// normalizes them before display.
        /// </summary>
        public const string HelpText = @"SR04M-2 UART Test - English guide

1. Check your board version. This tool is for the distance-packet format used by the existing test program; it is not a universal driver for every SR04 or AJ-SR04M variant.
2. Disconnect power before wiring. Follow the board labels: 5V, GND, RX and TX. Cross module TX to adapter RX, and module RX to adapter TX. Check the signal levels separately.
3. Choose the adapter's COM port and the correct baud rate. The existing recording shows 9600 baud. Click Open port.
4. In automatic UART mode, observe incoming data without sending commands. Request once and Repeat request are for command-driven mode only; use a command supported by your board revision.
5. Start logging saves received packets, distances in centimetres, timestamps and intervals. The text log can be imported as a tab-separated file.
6. Extract the complete ZIP. Keep all DLLs, the EXE configuration, param.txt and logo files with the program.

Readings look incorrect?
- Use a flat, hard target, perpendicular to the sensor. Secure both parts; measure from the sensor face with a ruler.
- Test several distances inside the usable range of your board version. Record a series at each position; compare the median and spread with the ruler reading.
- Check millimetres versus centimetres. The original program divides the two-byte distance value by ten to display centimetres.
- Check nearby reflecting surfaces, angled or soft targets, sensor alignment, loose connections and supply stability.
- Do not apply a fixed offset until the cause has been identified. A test display does not certify accuracy, maximum range or a waterproof rating.

Display note: the coloured gauge is only a visual display. Its scale and colour zones are not calibrated limits, safety ratings or guaranteed sensor range.

Verification: English text and software replay tests are separate from a physical test with your board. No new physical calibration was performed for this translation.";

        public static void ApplyMain(Form form)
        {
            form.Text = "SR04M-2 UART Test - English";
            // Style must run before the tweaks below, because the explicit fonts set on label1 and
            // labType afterwards override its 9pt default.
            Style(form);
            var labels = form.Controls.Find("label1", true);
            if (labels.Length > 0)
            {
                labels[0].Font = new Font("Arial", 22f, FontStyle.Bold);
                labels[0].Width = 155;
                labels[0].Text = "Distance:";
            }
            var type = form.Controls.Find("labType", true);
            if (type.Length > 0)
            {
                type[0].Font = new Font("Arial", 9f, FontStyle.Bold);
                type[0].Width = 210;
            }
            var open = form.Controls.Find("btnOpenFile", true);
            var file = form.Controls.Find("txtFileName", true);
            if (open.Length > 0)
            {
                // The button's change in width is passed to the file box so its right edge stays
                // put. A 75-wide button gives delta 25, so the box moves right 25 and shrinks 25.
                // A button wider than 100 gives a negative delta, so the box moves left and grows.
                int delta = 100 - open[0].Width;
                open[0].Width = 100;
                if (file.Length > 0)
                {
                    file[0].Left += delta;
                    file[0].Width -= delta;
                }
            }
            var items = form.Controls.Find("lvItem", true);
            if (items.Length > 0)
            {
                // The cast throws if a control named lvItem is not a ListView.
                var list = (ListView)items[0];
                int[] widths = { 60, 115, 105, 145, 120 };
                // The loop stops at the shorter of the array and the column list, so fewer columns
                // do no harm and any extra columns keep their width.
                for (int i = 0; i < widths.Length && i < list.Columns.Count; i++) list.Columns[i].Width = widths[i];
            }
        }

        public static void ApplyHelp(Form form)
        {
            form.Text = "SR04M-2 UART Test - Help";
            form.ClientSize = new Size(850, 660);
            // Starts from the top-level controls; FillHelp descends into nested containers itself.
            foreach (Control c in form.Controls) FillHelp(c);
        }

        private static void FillHelp(Control c)
        {
            // Only a TextBox named textBox1 is filled; every other control is only searched for
            // children.
            if (c is TextBox box && c.Name == "textBox1")
            {
                // Collapsing CRLF to LF first and then expanding every LF avoids doubled returns:
                // "a\r\nb\nc" becomes "a\nb\nc" and then "a\r\nb\r\nc".
                c.Text = HelpText.Replace("\r\n", "\n").Replace("\n", "\r\n");
                c.Font = new Font("Arial", 10f);
                c.Dock = DockStyle.Fill;
                box.Multiline = true;
                box.ReadOnly = true;
                box.ScrollBars = ScrollBars.Vertical;
            }
            foreach (Control child in c.Controls) FillHelp(child);
        }

        private static void Style(Control c)
        {
            // Labels of 18pt or more keep their size, and each restyled control keeps its current
            // style flags.
            if (c is Button || c is ComboBox || c is ListView || (c is Label && c.Font.Size < 18f))
                c.Font = new Font("Arial", 9f, c.Font.Style);
            if (c is Button) ((Button)c).AutoEllipsis = false;
            foreach (Control child in c.Controls) Style(child);
        }
    }
}
