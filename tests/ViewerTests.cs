/*
 * Exercises the log viewer's forms in-process against a scratch server folder, and checks what
 * they show and how they answer menu, key and mouse input. xUnit builds a new instance per test,
 * so each test gets its own temp root. The current directory moves into that root's viewer
 * subfolder, so the viewer's relative reads reach that test's files. Open writes raid.log, shows
 * the viewer and pumps messages; Select and Raise then drive the list as the platform would. Where
 * a message box would block, a Windows Forms timer ticks inside its modal loop and closes it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace edam_logviewer.Tests
{
    // The viewer reads ..\server\raid.log and ..\server\version.txt from the current directory,
    // which is one for the whole process, so every test stands in this one class and they run in turn.
    public class ViewerTests : IDisposable
    {
        readonly string root = Path.Combine(Path.GetTempPath(), "logviewer-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the directory from
        /// before the move, for Dispose to put back.
        /// </summary>
        readonly string oldDir = Environment.CurrentDirectory;

        public ViewerTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "server"));
            Directory.CreateDirectory(Path.Combine(root, "viewer"));
            // From here the relative path ..\server resolves to root\server, the folder Write
            // fills.
            Environment.CurrentDirectory = Path.Combine(root, "viewer");
        }

        public void Dispose()
        {
            // Restored first, so the recursive delete below does not target the process's own
            // current directory.
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(root, true);
        }

        void Write(string name, params string[] lines) => File.WriteAllLines(Path.Combine(root, "server", name), lines);

        /// <summary>
        /// Unlike Main there is no Application.Run: Show plus DoEvents runs the form's load on the
        /// test thread, and the caller gets the live form to close or dispose.
        /// </summary>
        fm_logviewer Open(params string[] lines)
        {
            Write("raid.log", lines);
            var f = new fm_logviewer();
            f.Show();
            Application.DoEvents();
            return f;
        }

        static string[] Row(ListViewItem item) => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();

        // Raises a control's protected event, as the platform does for a key or a click.
        static void Raise(Control c, string method, EventArgs e) =>
            c.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });

        // Mono's message box is a form of its own.
        static Form[] MessageBoxes() => Application.OpenForms.Cast<Form>().Where(b => b.GetType().Name == "MessageBoxForm").ToArray();

        static void Select(ListView lv, int index)
        {
            lv.SelectedIndices.Clear();
            lv.SelectedIndices.Add(index);
            Application.DoEvents();
        }

        [Fact]
        public void Start_lists_every_entry_newest_first()
        {
            // Six lines, but four rows are expected: the header without fields and the line that
            // ends after the server field are left out.
            Write("raid.log", "header line without fields",
                "2026/12/01,09:00:00,srv,0x40000001,Started.",
                "2026/12/02,10:00:00,srv,0x8000F210,Hot, 55 C, over 50 C.",
                "2026/12/03,11:00:00,srv",
                "2026/12/04,12:00:00,srv,0xc0001234,Disk failed.",
                "2026/12/05,13:00:00,srv,0x00000042,No type.");
            var f = new fm_logviewer();
            ListViewItem[] items = null;
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                // The list is virtual, so rows are reached only by index below VirtualListSize;
                // they are copied out before Close disposes the form.
                items = Enumerable.Range(0, f.listView_logviewer.VirtualListSize).Select(i => f.listView_logviewer.Items[i]).ToArray();
                f.Close();
            };
            timer.Start();
            // As Main runs it: the window has to stay open until the timer has read the list.
            Application.Run(f);
            timer.Dispose();

            Assert.Equal("RAID Manager - Log Viewer", f.Text);
            Assert.Equal(4, items.Length);
            // Newest first, so the last file line is row 0. As asserted, the type follows the
            // code's leading hex digit: 4 gives Information, 8 Warning, C Error and 0 none. So
            // 0xc0001234 shows as Error with ID 4660. Row 2 keeps its description's commas.
            Assert.Equal(new[] { "", "2026/12/05", "13:00:00", "66", "No type." }, Row(items[0]));
            Assert.Equal(new[] { "Error", "2026/12/04", "12:00:00", "4660", "Disk failed." }, Row(items[1]));
            Assert.Equal(new[] { "Warning", "2026/12/02", "10:00:00", "29200", "Hot, 55 C, over 50 C." }, Row(items[2]));
            Assert.Equal(new[] { "Information", "2026/12/01", "09:00:00", "1", "Started." }, Row(items[3]));
            // Image index per type, as expected here: Information and no type 0, Error 1, Warning
            // 2.
            Assert.Equal(new[] { 0, 2, 1, 0 }, items.Select(item => item.ImageIndex));
        }

        [Fact]
        public void Refresh_from_the_menu_and_the_context_menu_reads_appended_lines()
        {
            using (var f = Open("2026/12/01,09:00:00,srv,0x40000001,First."))
            {
                string log = Path.Combine(root, "server", "raid.log");
                // Each refresh is expected to list the newly appended line as row 0.
                File.AppendAllText(log, "2026/12/02,09:00:00,srv,0x40000002,Second.\n");
                f.refleshRToolStripMenuItem.PerformClick();
                Assert.Equal(2, f.listView_logviewer.VirtualListSize);
                Assert.Equal("Second.", f.listView_logviewer.Items[0].SubItems[4].Text);

                File.AppendAllText(log, "2026/12/03,09:00:00,srv,0x40000003,Third.\n");
                // The context menu's first item is expected to run the same refresh as the menu
                // bar command.
                f.listView_logviewer.ContextMenuStrip.Items[0].PerformClick();
                Assert.Equal("Third.", f.listView_logviewer.Items[0].SubItems[4].Text);

                // The server holds the file locked for a moment: the read waits for it. Were the
                // lock not retried, message 6002 would wait for OK; the closer makes that a failure.
                File.AppendAllText(log, "2026/12/04,09:00:00,srv,0x40000004,Fourth.\n");
                // FileShare.None makes any open of raid.log fail until the thread-pool timer
                // disposes the stream after 300 ms, while the UI thread is still in the refresh.
                // The closer ticks on the UI thread, inside a message box's modal loop.
                using (var held = new FileStream(log, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                using (new System.Threading.Timer(_ => held.Dispose(), null, 300, -1))
                using (var closer = new Timer { Interval = 100, Enabled = true })
                {
                    closer.Tick += (s, e) => Array.ForEach(MessageBoxes(), b => b.Close());
                    f.refleshRToolStripMenuItem.PerformClick();
                }
                Assert.False(f.IsDisposed);
                Assert.Equal("Fourth.", f.listView_logviewer.Items[0].SubItems[4].Text);
            }
        }

        [Fact]
        public void Properties_show_the_selected_entry_and_follow_the_selection()
        {
            using (var f = Open("2026/12/01,09:00:00,srv,0x40000001,First.", "2026/12/02,10:00:00,srv,0xC0000002,Second, with commas."))
            {
                var lv = f.listView_logviewer;
                // Properties is taken as the File menu's second item; its Enabled state is read
                // with the drop-down open and should follow whether a row is selected.
                var properties = f.fileFToolStripMenuItem.DropDownItems[1];
                f.fileFToolStripMenuItem.ShowDropDown();
                Assert.False(properties.Enabled);
                f.fileFToolStripMenuItem.HideDropDown();

                Select(lv, 0);
                // Enter on the selected row opens an fm_evtdlg owned by the viewer; row 0 is the
                // newer line, so the dialog shows the second entry.
                Raise(lv, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                var dlg = f.OwnedForms.OfType<fm_evtdlg>().Single();
                Assert.Equal(new[] { "2026/12/02", "10:00:00", "Error", "2", "Second, with commas." },
                    new[] { dlg.textBox_date.Text, dlg.textBox_time.Text, dlg.textBox_type.Text, dlg.textBox_id.Text, dlg.textBox_desc.Text });

                // Moving the selection while the dialog is open is expected to refill the same
                // dialog rather than open another.
                Select(lv, 1);
                Assert.Equal("First.", dlg.textBox_desc.Text);
                Assert.Equal("Information", dlg.textBox_type.Text);

                // CancelButton leaves the dialog disposed, so Properties afterwards has to create
                // a new instance.
                dlg.CancelButton.PerformClick();
                Assert.True(dlg.IsDisposed);
                f.fileFToolStripMenuItem.ShowDropDown();
                Assert.True(properties.Enabled);
                properties.PerformClick();
                Assert.NotSame(dlg, f.OwnedForms.OfType<fm_evtdlg>().Single());
            }
        }

        [Fact]
        public void Context_menu_opens_at_the_pointer_or_the_row_and_not_without_a_selection()
        {
            using (var f = Open("2026/12/01,09:00:00,srv,0x40000001,First.", "2026/12/02,10:00:00,srv,0x40000002,Second."))
            {
                var lv = f.listView_logviewer;
                var menu = lv.ContextMenuStrip;

                // What the platform does on a right-click: MouseDown, then the menu shown at the pointer.
                Raise(lv, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 150, 40, 0));
                menu.Show(lv, new Point(150, 40));
                // With no row selected the menu is expected to stay closed even when shown.
                Assert.False(menu.Visible);

                Select(lv, 1);
                Raise(lv, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 150, 40, 0));
                menu.Show(lv, new Point(150, 40));
                Assert.True(menu.Visible);
                Assert.Equal(lv.PointToScreen(new Point(150, 40)), menu.Location);
                menu.Close();

                // Shift+F10 marks the menu as the keyboard's, which places it at the selected row.
                Raise(lv, "OnKeyDown", new KeyEventArgs(Keys.F10 | Keys.Shift));
                menu.Show(lv, Point.Empty);
                Rectangle row = lv.Items[1].Bounds;
                Assert.True(menu.Visible);
                // A keyboard opening ignores the point given to Show and is expected 60 across and
                // 8 down inside the selected row's bounds.
                Assert.Equal(lv.PointToScreen(new Point(row.X + 60, row.Y + 8)), menu.Location);
                menu.Close();
            }
        }

        [Fact]
        public void F6_moves_the_focus_between_the_list_and_the_menu()
        {
            using (var f = Open("2026/12/01,09:00:00,srv,0x40000001,First."))
            {
                f.listView_logviewer.Focus();
                // Raise calls OnKeyDown directly, so F6 and Shift+F6 reach the viewer without real
                // keyboard input; each should move focus to the other control.
                Raise(f.listView_logviewer, "OnKeyDown", new KeyEventArgs(Keys.F6));
                Assert.True(f.menuStrip_logviewer.Focused);
                Raise(f.menuStrip_logviewer, "OnKeyDown", new KeyEventArgs(Keys.F6 | Keys.Shift));
                Assert.True(f.listView_logviewer.Focused);
            }
        }

        [Fact]
        public void About_shows_the_server_and_viewer_versions_and_keeps_the_design_without_version_txt()
        {
            // The label is expected to hold the first line without its "Name: " prefix, then \n
            // and the second line.
            Write("version.txt", "Name: Test Server", "9.8.7");
            using (var fv = new fm_version())
            {
                fv.Show();
                Assert.Equal("Test Server\n9.8.7", fv.Controls["label_name"].Text);
                Assert.Equal("Log Viewer 1.0", fv.Controls["label_name2"].Text);
                fv.CancelButton.PerformClick();
                Assert.True(fv.IsDisposed);
            }

            // Without version.txt the server label keeps its built-in text, while the viewer's own
            // version label is unchanged.
            File.Delete(Path.Combine(root, "server", "version.txt"));
            using (var fv = new fm_version())
            {
                fv.Show();
                Assert.Equal("RAID management server", fv.Controls["label_name"].Text);
                Assert.Equal("Log Viewer 1.0", fv.Controls["label_name2"].Text);
            }
        }

        [Fact]
        public void Exit_closes_the_viewer()
        {
            var f = Open("2026/12/01,09:00:00,srv,0x40000001,First.");
            f.exitXToolStripMenuItem.PerformClick();
            Assert.True(f.IsDisposed);
        }

        [Fact]
        public void A_short_id_field_fails_the_load_with_message_6002_and_closes_the_viewer()
        {
            string shown = null;
            // Started before Open, because Open does not return while the message box waits for
            // OK.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The message box's text is read and it is closed as OK would.
                foreach (Form box in MessageBoxes())
                {
                    // The box's Text is only the caption; the message sits in the private
                    // msgbox_text field, read by reflection.
                    shown = box.Text + "|" + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                    box.Close();
                }
            };
            timer.Start();
            var f = Open("2026/12/01,09:00:00,srv,0x4000,Short id.");
            timer.Dispose();
            // The short id field 0x4000 is expected to end the load in an IndexOutOfRangeException
            // under code 6002, after which the viewer is disposed.
            Assert.StartsWith("Log Viewer|The event log could not be read.\n\n6002\nSystem.IndexOutOfRangeException", shown);
            Assert.True(f.IsDisposed);
        }
    }
}
