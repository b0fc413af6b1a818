/*
 * Reads the server's raid.log, turns each comma-separated line into a row, and shows the rows
 * newest first in a virtual ListView, with a dialog that shows one entry's fields. The constructor
 * hooks RetrieveVirtualItem. Load and both Refresh items call init_view, which shows a progress
 * window, opens the file with retries, parses it into lvi, reverses it and sets VirtualListSize so
 * the list reads its rows from lvi. Double-click, Enter and both Properties items call
 * create_prop, which fills one reused fm_evtdlg. Right-click and the Apps or Shift+F10 keys record
 * in shared fields where the next context menu opens, and contextMenuStrip_Opening reads them.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Resources;
using System.Windows.Forms;
using System.Drawing;

namespace edam_logviewer
{
    public partial class fm_logviewer : Form
    {
        /// <summary>
        /// Built from the logview_res type, so it resolves the same "edam_logviewer.logview_res"
        /// resources by key. Lookups use the current UI culture, not logview_res.Culture.
        /// </summary>
        ResourceManager log_res = new ResourceManager(typeof(logview_res));

        /// <summary>
        /// Parsed log rows in display order. Row n of the virtual list is lvi[n]. init_view
        /// replaces it with a new list on each run.
        /// </summary>
        List<ListViewItem> lvi = new List<ListViewItem>();

        public fm_logviewer()
        {
            InitializeComponent();

            // The title is two resource strings joined by " - ".
            this.Text = log_res.GetString("APP_NAME_BASE") + " - " + log_res.GetString("APP_NAME");

	    // The list is in virtual mode, so every row it draws or returns through Items[] comes from
	    // this handler.
	    listView_logviewer.RetrieveVirtualItem += new RetrieveVirtualItemEventHandler(listView_logviewer_Virtual);
        }
        
        /// <summary>
        /// Reports anything that escapes init_view under code 6000 and disposes the viewer.
        /// </summary>
        private void fm_logviewer_Load(object sender, EventArgs e)
        {
            try
            {
                init_view();
            }
            catch (Exception ex)
            {
                msg_system.msg_box(6000, ex.ToString());
                Dispose();
            }
        }

        /// <summary>
        /// Called from Load and both Refresh items. If raid.log is absent, lvi stays empty and the
        /// list shows no rows. Any failure is reported under code 6002 and disposes the viewer. The
        /// finally block always closes the reader and the progress window.
        /// </summary>
        private void init_view()
        {
            StreamReader sr = null;
            fm_execute fExecute = new fm_execute();

            try
            {
                long i_max = 0;

                fExecute.StartPosition = FormStartPosition.Manual;
                // Centers the progress window on the viewer. For example, with the viewer at X=100
                // and 800 wide and the window 300 wide, X = 100 + (800 - 300) / 2 = 350.
                fExecute.Location = new Point(Location.X + (Width - fExecute.Width)/ 2, Location.Y + (Height - fExecute.Height)/ 2);
                fExecute.Show();
                // The parse loop below runs on the UI thread without pumping messages, so the
                // label is painted now or not until the end.
                fExecute.label_execute.Update();

                // Items.Clear() throws on a virtual list under Mono and does nothing on .NET.
                if (!listView_logviewer.VirtualMode) listView_logviewer.Items.Clear();

                // raid.log チェック
                string filename = "..\\server\\raid.log";
                // The path is relative, so it resolves against the process's current directory,
                // not the executable's folder.
                FileInfo fi = new FileInfo(filename);
                if (fi.Exists)
                {
                    // The file length in bytes, read once and used as the progress denominator.
                    i_max = fi.Length;
                    int retry = 0;
                    while (true)
                    {
                        try
                        {
                            // FileShare.ReadWrite lets the open succeed while another process
                            // still holds the file open for writing.
                            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                            BufferedStream bs = new BufferedStream(fs);
                            sr = new StreamReader(bs);
                            break;
                        }
                        catch (IOException fe)
                        {
                            // An IOException, such as the sharing violation of a file the server
                            // holds locked, is retried up to 100 times, 10 ms apart, which is about
                            // one second in all. Any other exception goes straight to the outer
                            // catch.
                            System.Threading.Thread.Sleep(10);
                            retry++;
                            if (retry < 100)
                            {
                                continue;
                            }
                            else
                            {
                                throw fe;
                            }
                        }
                        catch (Exception e)
                        {
                            throw e;
                        }
                    }
                }

                string line;
                int progress = 0;
                long i = 0;

                lvi = new List<ListViewItem>();

                if (fi.Exists)
                {
                    // For example, with i_max = 1000 and lines totalling 250 bytes read so far,
                    // progress is 100 * 250 / 1000 = 25.
                    while ((line = sr.ReadLine()) != null)
                    {
                        i += System.Text.Encoding.UTF8.GetByteCount(line);
                        // The count is the UTF-8 bytes of each line without its line break, so it
                        // runs behind i_max. A file that was empty when i_max was taken but has
                        // lines by now counts as read in full.
                        progress = i_max > 0 ? (int)((100 * i) / i_max) : 100;
                        // The byte count can pass i_max if the file grew after its length was
                        // taken, so the bar is capped at 100.
                        if (progress > 100)
                        {
                            fExecute.progressBar_execute.Value = 100;
                        }
                        else
                        {
                            fExecute.progressBar_execute.Value = progress;
                        }

                        char[] delimiter = { ',' };
                        // The limit of 5 keeps any commas in the last field inside the
                        // description. Lines with fewer than five fields are skipped. Field 2 is
                        // never read.
                        string[] splitStr = line.Split(delimiter, 5);
                        if (splitStr.Length == 5)
                        {
                            string spl_date = splitStr[0];
                            string spl_time = splitStr[1];
                            string spl_id = splitStr[3];
                            string spl_desc = splitStr[4];
                            string spl_type = null;
                            int spl_img_id = 0;

                            // The id's third character picks the row type and icon: '4' info (0),
                            // '8' warning (1), 'C' or 'c' error (2). Any other character leaves
                            // the type text null and icon 0. An id shorter than three characters
                            // throws and ends the whole load in the outer catch.
                            switch (spl_id[2])
                            {
                                case '4':

                                    spl_type = log_res.GetString("INFO_TEXT");
                                    spl_img_id = 0;
                                    break;

                                case '8':
                                    spl_type = log_res.GetString("WARN_TEXT");
                                    spl_img_id = 1;
                                    break;

                                case 'C':
                                case 'c':
                                    spl_type = log_res.GetString("ERR_TEXT");
                                    spl_img_id = 2;
                                    break;
                                default:
                                    break;
                            }

                            string spl_id2 = null;
                            // Takes the eight characters at indices 2 to 9 as hex. For example,
                            // "40001234" gives 0x40001234, and masking the low 15 bits leaves
                            // 0x1234, which is shown as "4660". A shorter id or a non-hex digit
                            // throws and aborts the load.
                            for (int spl_id_idx = 0; spl_id_idx < 8; spl_id_idx++)
                            {
                                spl_id2 += spl_id[2 + spl_id_idx];
                            }
                            int spl_id16 = Convert.ToInt32(spl_id2, 16);
                            spl_id = (spl_id16 & 0x7FFF).ToString();

                            // Subitem order matches the column order. create_prop and
                            // SelectedIndexChanged read fields back by these indices: 0 type, 1
                            // date, 2 time, 3 id, 4 description.
                            lvi.Add(new ListViewItem(new string[] { spl_type, spl_date, spl_time, spl_id, spl_desc }, spl_img_id));
                        }
                    }
                }
                fExecute.progressBar_execute.Value = 100;

                // The file's last line becomes row 0.
                lvi.Reverse();

                // Replaces the designer's preset size. The list then asks for rows 0 to Count - 1
                // only.
                listView_logviewer.VirtualListSize = lvi.Count;
            }
            catch (Exception e)
            {
                msg_system.msg_box(6002, e.ToString());
                Dispose();
            }
            finally
            {
                // sr is null when the file is absent or every open attempt failed.
                if (sr != null)
                {
                    sr.Close();
                }
                if (fExecute != null)
                {
                    fExecute.Close();
                }
            }

        }

	/// <summary>
	/// Row indexes map straight onto lvi, so lvi must hold at least VirtualListSize items.
	/// </summary>
	private void listView_logviewer_Virtual(object sender, RetrieveVirtualItemEventArgs e)
	{
	    // While lvi is empty, an empty item is handed. This covers requests made under the preset
	    // size before any entries are loaded (Mono makes them while the handle is created).
	    if (lvi.Count > 0)
	    {
            	e.Item = lvi[e.ItemIndex];     
            }
	    else e.Item = new ListViewItem();
	}

	/// <summary>
	/// Rereads the whole file and rebuilds the list, as the context menu's Refresh does.
	/// </summary>
	private void refleshRToolStripMenuItem_Click(object sender, EventArgs e)
	{
	    init_view();
	}

        private void refleshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            init_view();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Modal, so the viewer is blocked until the about box closes.
            Form fv = new fm_version();
            fv.ShowDialog();
        }

        private void exitXToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// F6 moves focus between the menu strip and the list. The plain F6 test already covers
        /// Shift+F6, so both keys act alike. This runs only when the menu strip's or the list's
        /// KeyDown handler forwards to it.
        /// </summary>
        private void logviewer_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Shift && e.KeyCode == Keys.F6) || e.KeyCode == Keys.F6)
            {
                if (menuStrip_logviewer.Focused)
                {
                    listView_logviewer.Focus();
                }
                else
                {
                    if (listView_logviewer.Focused)
                    {
                        menuStrip_logviewer.Focus();
                    }
                }
            }
        }

        private void menuStrip_logviewer_KeyDown(object sender, KeyEventArgs e)
        {
            logviewer_KeyDown(sender, e);
        }

        private void listView_logviewer_KeyDown(object sender, KeyEventArgs e)
        {
            // Apps or Shift+F10 marks the coming context menu as keyboard-opened, so Opening
            // places it beside the selected row. Enter opens the detail dialog, and any other key
            // goes on to the F6 handling.
            if (e.KeyCode == Keys.Apps ||
                (e.Shift && e.KeyCode == Keys.F10))
            {
                mark_menu_position = 1;
            }
            else
            {
                if (e.KeyCode == Keys.Enter)
                {
                    create_prop();
                }
                else
                {
                    logviewer_KeyDown(sender, e);
                }
            }
        }

        private void listView_logviewer_DoubleClick(object sender, EventArgs e)
        {
            create_prop();
        }

        private void propertiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            create_prop();
        }

        private void propertiesToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            create_prop();
        }

        private void fileFToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // MultiSelect is off, so the count is 0 or 1, and Properties is enabled only while a
            // row is selected.
            if (listView_logviewer.SelectedIndices.Count == 1)
            {
                propertiesToolStripMenuItem.Enabled = true;
            }
            else
            {
                propertiesToolStripMenuItem.Enabled = false;
            }
        }

        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Show() below raises Opening again under Mono; that inner call returns at once.
            if (menu_showing) return;
            menu_showing = true;
            // Mode 1 (keyboard) opens the menu 60 px right and 8 px below the selected row's
            // top-left corner. Mode 2 opens it at the last right-click point. Mode 0, or no
            // selected row, cancels the menu.
            if (listView_logviewer.SelectedIndices.Count == 1)
            {
                if (mark_menu_position == 1)
                {
                    // Items[] on a virtual list goes through listView_logviewer_Virtual, so this
                    // is the lvi item for the selected row.
                    contextMenuStrip.Show(listView_logviewer, listView_logviewer.Items[listView_logviewer.SelectedIndices[0]].Bounds.X + 60, listView_logviewer.Items[listView_logviewer.SelectedIndices[0]].Bounds.Y + 8);
                }
                else if (mark_menu_position == 2)
                {
                    contextMenuStrip.Show(listView_logviewer, menu_point);
                }
                else
                {
                    e.Cancel = true;
                }
            }
            else
            {
                e.Cancel = true;
            }
            menu_showing = false;
        }

        /// <summary>
        /// While the detail dialog is open, it follows the selection. A closed dialog reports
        /// Created as false and is not reopened here.
        /// </summary>
        private void listView_logviewer_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (fmevt != null)
            {
                if (fmevt.Created && listView_logviewer.SelectedIndices.Count == 1)
                {
                    fmevt.textBox_date.Text = (listView_logviewer.Items[listView_logviewer.SelectedIndices[0]]).SubItems[1].Text;
                    fmevt.textBox_time.Text = (listView_logviewer.Items[listView_logviewer.SelectedIndices[0]]).SubItems[2].Text;
                    fmevt.textBox_type.Text = (listView_logviewer.Items[listView_logviewer.SelectedIndices[0]]).SubItems[0].Text;
                    fmevt.textBox_id.Text = (listView_logviewer.Items[listView_logviewer.SelectedIndices[0]]).SubItems[3].Text;
                    fmevt.textBox_desc.Text = (listView_logviewer.Items[listView_logviewer.SelectedIndices[0]]).SubItems[4].Text;
                    fmevt.Show();
                }
            }
        }

        /// <summary>
        /// The single detail dialog. create_prop reuses it while it exists and replaces it once it
        /// has been closed.
        /// </summary>
        private fm_evtdlg fmevt = null;

        /// <summary>
        /// Where the next context menu opens: 0 not set, 1 at the selected row (keyboard), 2 at
        /// menu_point (right-click).
        /// </summary>
        private int mark_menu_position = 0;

        /// <summary>
        /// Set only while contextMenuStrip_Opening runs, so a nested Opening returns at once.
        /// </summary>
        private bool menu_showing = false;

        /// <summary>
        /// The last right-click position, used when mark_menu_position is 2.
        /// </summary>
        private Point menu_point;

        /// <summary>
        /// Does nothing unless exactly one row is selected. It copies that row's five fields into
        /// the dialog, creating the dialog if none is open, and brings it to the front.
        /// </summary>
        public void create_prop()
        {
            if (listView_logviewer.SelectedIndices.Count == 1)
            {
                if (fmevt == null || !fmevt.Created)
                {
                    // Passing the viewer as owner keeps the dialog above it.
                    fmevt = new fm_evtdlg(this);
                }
                fmevt.textBox_date.Text = (listView_logviewer.Items[listView_logviewer.SelectedIndices[0]]).SubItems[1].Text;
                fmevt.textBox_time.Text = (listView_logviewer.Items[listView_logviewer.SelectedIndices[0]]).SubItems[2].Text;
                fmevt.textBox_type.Text = (listView_logviewer.Items[listView_logviewer.SelectedIndices[0]]).SubItems[0].Text;
                fmevt.textBox_id.Text = (listView_logviewer.Items[listView_logviewer.SelectedIndices[0]]).SubItems[3].Text;
                fmevt.textBox_desc.Text = (listView_logviewer.Items[listView_logviewer.SelectedIndices[0]]).SubItems[4].Text;
                fmevt.Show();
                fmevt.Activate();
            }
        }

        private void listView_logviewer_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Client coordinates of the list, which is the frame Show(listView, menu_point)
                // expects.
                menu_point = new Point(e.X, e.Y);
                mark_menu_position = 2;
            }
        }
    }

    public partial class fm_execute : Form
    {
        public fm_execute()
        {
            InitializeComponent();
        }
    }

    public partial class fm_version : Form
    {
        /// <summary>
        /// Reads strings by key like the viewer's own manager.
        /// </summary>
        ResourceManager log_res = new ResourceManager(typeof(logview_res));

        public fm_version()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Line one of version.txt, with "Name: " removed, and line two fill the first label. Any
        /// failure, including a missing file or a file under two lines, is swallowed and leaves
        /// that label as the designer set it. The second label is always set.
        /// </summary>
        private void fm_version_Load(object sender, EventArgs e)
        {
            try
            {
                using (StreamReader sr = new StreamReader("..\\server\\version.txt"))
                {
                    string name = sr.ReadLine().Replace("Name: ", "");
                    string version = sr.ReadLine();
                    label_name.Text = name + "\n" + version;
                }
            }
            catch
            {
            }
            
            label_name2.Text = log_res.GetString("APP_NAME") + " " + log_res.GetString("APP_VERSION");
        }

        /// <summary>
        /// The button is both AcceptButton and CancelButton, so Enter, Esc and a click all end
        /// here.
        /// </summary>
        private void button_close_Click(object sender, EventArgs e)
        {
            Dispose();
        }
    }

    public partial class fm_evtdlg : Form
    {
        /// <summary>
        /// Setting Owner keeps the dialog above the viewer and ties its minimizing to the viewer's.
        /// </summary>
        public fm_evtdlg(fm_logviewer owner)
        {
            InitializeComponent();
            Owner = owner;
        }

        private void button_close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }

    static class msg_system
    {
        // Shows the message for code in an error box captioned with the viewer's name, with the
        // code and the caller's detail under it.
        public static void msg_box(int code, string detail)
        {
            ResourceManager log_res = new ResourceManager(typeof(logview_res));
            string mess;
            // Code 6000 is the start failure and 6002 the log-reading failure. Every other code
            // gets the generic message.
            switch (code)
            {
                case 6000:
                    mess = log_res.GetString("ERR_START_LOGVIEW");
                    break;
                case 6002:
                    mess = log_res.GetString("ERR_GET_LOGINFO");
                    break;
                default:
                    mess = log_res.GetString("ERR_UNEXPRECTED");
                    break;
            }
            MessageBox.Show(mess + "\n\n" + code + "\n" + detail, log_res.GetString("APP_NAME"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }

    /// <summary>
    /// Typed access to the "edam_logviewer.logview_res" strings, one property per key. The forms
    /// shown here build their own ResourceManager and call GetString with the same key names
    /// instead of using these properties.
    /// </summary>
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class logview_res {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal logview_res() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Created on first use and cached in resourceMan for later calls.
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("edam_logviewer.logview_res", typeof(logview_res).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // A culture set here applies only to lookups through this class's properties, not to
            // the forms' own ResourceManager instances.
            set {
                resourceCulture = value;
            }
        }
        
        internal static string APP_COPYRIGHT {
            get {
                return ResourceManager.GetString("APP_COPYRIGHT", resourceCulture);
            }
        }
        
        internal static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        internal static string APP_NAME_BASE {
            get {
                return ResourceManager.GetString("APP_NAME_BASE", resourceCulture);
            }
        }
        
        internal static string APP_VERSION {
            get {
                return ResourceManager.GetString("APP_VERSION", resourceCulture);
            }
        }
        
        internal static string ERR_ALREADY_RUN {
            get {
                return ResourceManager.GetString("ERR_ALREADY_RUN", resourceCulture);
            }
        }
        
        internal static string ERR_GET_LOGINFO {
            get {
                return ResourceManager.GetString("ERR_GET_LOGINFO", resourceCulture);
            }
        }
        
        internal static string ERR_MESS {
            get {
                return ResourceManager.GetString("ERR_MESS", resourceCulture);
            }
        }
        
        internal static string ERR_NOT_ADMIN {
            get {
                return ResourceManager.GetString("ERR_NOT_ADMIN", resourceCulture);
            }
        }
        
        internal static string ERR_START_LOGVIEW {
            get {
                return ResourceManager.GetString("ERR_START_LOGVIEW", resourceCulture);
            }
        }
        
        internal static string ERR_TEXT {
            get {
                return ResourceManager.GetString("ERR_TEXT", resourceCulture);
            }
        }
        
        internal static string ERR_TYPE {
            get {
                return ResourceManager.GetString("ERR_TYPE", resourceCulture);
            }
        }
        
        internal static string ERR_UNEXPRECTED {
            get {
                return ResourceManager.GetString("ERR_UNEXPRECTED", resourceCulture);
            }
        }
        
        internal static string EXECUTE_TEXT {
            get {
                return ResourceManager.GetString("EXECUTE_TEXT", resourceCulture);
            }
        }
        
        internal static string INFO_TEXT {
            get {
                return ResourceManager.GetString("INFO_TEXT", resourceCulture);
            }
        }
        
        internal static string WARN_TEXT {
            get {
                return ResourceManager.GetString("WARN_TEXT", resourceCulture);
            }
        }
    }
}
