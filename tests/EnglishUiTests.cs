/*
 * Checks EnglishUi against real WinForms forms: the shipped MainForm and HelpForm, and bare forms
 * that hold only the controls a case needs. Controls are found by name through a recursive search,
 * so nested controls count. The cases pin exact texts, font sizes, widths and column widths. They
 * also check how ApplyMain copes with absent controls, a control of the wrong type, and list views
 * with fewer or more than five columns.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RalnoRex
{
    public class EnglishUiTests
    {
        private static Control Find(Control form, string name)
        {
            // Searches all descendants; indexing [0] throws when the name is absent, so a missing
            // control fails the test.
            return form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void MainFormIsEnglish()
        {
            using (var form = new MainForm())
            {
                Assert.Equal("SR04M-2 UART Test - English", form.Text);
                var label = Find(form, "label1");
                Assert.Equal("Distance:", label.Text);
                Assert.Equal(22f, label.Font.Size);
                Assert.True(label.Font.Bold);
                Assert.Equal(155, label.Width);
                var type = Find(form, "labType");
                Assert.Equal(9f, type.Font.Size);
                Assert.True(type.Font.Bold);
                Assert.Equal(210, type.Width);
                var open = Find(form, "btnOpenFile");
                Assert.Equal(100, open.Width);
                // Asserts only that the file box stays right of the button, not any particular
                // gap.
                Assert.True(Find(form, "txtFileName").Left > open.Right);
                var list = (ListView)Find(form, "lvItem");
                Assert.Equal(new[] { 60, 115, 105, 145, 120 }, list.Columns.Cast<ColumnHeader>().Select(c => c.Width));
            }
        }

        [Fact]
        public void MissingControlsAreSkippedAndAWrongListTypeThrows()
        {
            using (var form = new Form())
            {
                // This form has no named controls, yet it still gets its title, so ApplyMain is
                // expected to skip controls it cannot find.
                EnglishUi.ApplyMain(form);
                Assert.Equal("SR04M-2 UART Test - English", form.Text);
                form.Controls.Add(new Label { Name = "lvItem" });
                // Under the list's name, a Label is expected to make ApplyMain throw
                // InvalidCastException instead of being skipped.
                Assert.Throws<InvalidCastException>(() => EnglishUi.ApplyMain(form));
            }
        }

        [Fact]
        public void ColumnsPastTheFifthAndShortListsAreTolerated()
        {
            using (var form = new Form())
            {
                var list = new ListView { Name = "lvItem" };
                list.Columns.Add("a", 10);
                list.Columns.Add("b", 10);
                form.Controls.Add(list);
                // Only two columns exist here, and the call must not fail; the second column gets
                // 115, the same value MainFormIsEnglish expects.
                EnglishUi.ApplyMain(form);
                Assert.Equal(115, list.Columns[1].Width);
                for (int i = 0; i < 4; i++) list.Columns.Add("c", 77);
                EnglishUi.ApplyMain(form);
                Assert.Equal(120, list.Columns[4].Width);
                // The fifth column gets 120 but the sixth keeps its own 77, so only the first five
                // widths are set.
                Assert.Equal(77, list.Columns[5].Width);
            }
        }

        [Fact]
        public void FileBoxKeepsItsRightEdgeWhenTheButtonShrinks()
        {
            using (var form = new Form())
            {
                form.Controls.Add(new Button { Name = "btnOpenFile", Width = 150 });
                var file = new TextBox { Name = "txtFileName", Left = 160, Width = 200 };
                form.Controls.Add(file);
                EnglishUi.ApplyMain(form);
                // The 150-wide button shrinks to 100, so the box moves left by 50, from 160 to
                // 110, and widens from 200 to 250, keeping its right edge at 360.
                Assert.Equal(110, file.Left);
                Assert.Equal(360, file.Right);
            }
        }

        [Fact]
        public void StyleShrinksSmallControlsToArial9AndKeepsLargeLabels()
        {
            using (var form = new Form())
            {
                var panel = new Panel();
                form.Controls.Add(panel);
                var large = new Label { Font = new Font("Courier New", 18f) };
                var small = new Label { Font = new Font("Courier New", 12f, FontStyle.Italic) };
                // These kinds of control are expected to become Arial 9 while keeping their style;
                // the 18 pt label is expected to keep its font.
                Control[] styled = { small, new Button { Font = new Font("Courier New", 12f, FontStyle.Bold) }, new ComboBox(), new ListView() };
                panel.Controls.Add(large);
                panel.Controls.AddRange(styled);
                // Styles are captured before ApplyMain so the loop can confirm that italic and
                // bold survive the font change.
                var styles = Array.ConvertAll(styled, c => c.Font.Style);
                EnglishUi.ApplyMain(form);
                Assert.Equal(18f, large.Font.Size);
                Assert.Equal("Courier New", large.Font.OriginalFontName);
                for (int i = 0; i < styled.Length; i++)
                {
                    Assert.Equal("Arial", styled[i].Font.OriginalFontName);
                    Assert.Equal(9f, styled[i].Font.Size);
                    Assert.Equal(styles[i], styled[i].Font.Style);
                }
            }
        }

        [Fact]
        public void HelpFormShowsTheWholeGuide()
        {
            using (var form = new HelpForm())
            {
                Assert.Equal("SR04M-2 UART Test - Help", form.Text);
                Assert.Equal(new Size(850, 660), form.ClientSize);
                var box = (TextBox)Find(form, "textBox1");
                // Expected text is normalised to LF before splitting, and the box text is split on
                // CRLF. The comparison therefore passes whatever endings HelpText uses, and shows
                // the box separates lines with CRLF.
                Assert.Equal(EnglishUi.HelpText.Replace("\r\n", "\n").Split('\n'), box.Text.Split(new[] { "\r\n" }, StringSplitOptions.None));
                Assert.True(box.ReadOnly && box.Multiline);
                Assert.Equal(DockStyle.Fill, box.Dock);
                Assert.Equal(ScrollBars.Vertical, box.ScrollBars);
            }
        }

        [Fact]
        public void NestedHelpBoxIsFilled()
        {
            using (var form = new Form())
            {
                var panel = new Panel();
                var box = new TextBox { Name = "textBox1" };
                panel.Controls.Add(box);
                form.Controls.Add(panel);
                EnglishUi.ApplyHelp(form);
                // The box sits inside a panel, so ApplyHelp must search nested controls; every
                // line break is expected as CRLF.
                Assert.Equal(EnglishUi.HelpText.Replace("\r\n", "\n").Replace("\n", "\r\n"), box.Text);
            }
        }
    }
}
