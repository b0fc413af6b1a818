namespace edam_logviewer
{
    partial class fm_logviewer
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_logviewer));
            this.menuStrip_logviewer = new System.Windows.Forms.MenuStrip();
            this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refleshRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip_logviewer = new System.Windows.Forms.StatusStrip();
            this.listView_logviewer = new System.Windows.Forms.ListView();
            this.column_type = new System.Windows.Forms.ColumnHeader();
            this.column_date = new System.Windows.Forms.ColumnHeader();
            this.column_time = new System.Windows.Forms.ColumnHeader();
            this.column_id = new System.Windows.Forms.ColumnHeader();
            this.column_description = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refleshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.propertiesToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList_logviewer = new System.Windows.Forms.ImageList(this.components);
            this.menuStrip_logviewer.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip_logviewer
            // 
            this.menuStrip_logviewer.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this.menuStrip_logviewer, "menuStrip_logviewer");
            this.menuStrip_logviewer.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileFToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip_logviewer.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStrip_logviewer.Name = "menuStrip_logviewer";
            this.menuStrip_logviewer.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.menuStrip_logviewer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.menuStrip_logviewer_KeyDown);

            // 
            // fileFToolStripMenuItem
            // 
            this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refleshRToolStripMenuItem,
            this.propertiesToolStripMenuItem,
            this.exitXToolStripMenuItem});
            this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
            resources.ApplyResources(this.fileFToolStripMenuItem, "fileFToolStripMenuItem");
            this.fileFToolStripMenuItem.DropDownOpening += new System.EventHandler(this.fileFToolStripMenuItem_DropDownOpening);
            // 
            // refleshRToolStripMenuItem
            // 
            this.refleshRToolStripMenuItem.Name = "refleshRToolStripMenuItem";
            resources.ApplyResources(this.refleshRToolStripMenuItem, "refleshRToolStripMenuItem");
            this.refleshRToolStripMenuItem.Click += new System.EventHandler(this.refleshRToolStripMenuItem_Click);
            // 
            // propertiesToolStripMenuItem
            // 
            this.propertiesToolStripMenuItem.Name = "propertiesToolStripMenuItem";
            resources.ApplyResources(this.propertiesToolStripMenuItem, "propertiesToolStripMenuItem");
            this.propertiesToolStripMenuItem.Click += new System.EventHandler(this.propertiesToolStripMenuItem_Click);
            // 
            // exitXToolStripMenuItem
            // 
            this.exitXToolStripMenuItem.Name = "exitXToolStripMenuItem";
            resources.ApplyResources(this.exitXToolStripMenuItem, "exitXToolStripMenuItem");
            this.exitXToolStripMenuItem.Click += new System.EventHandler(this.exitXToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";

            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // statusStrip_logviewer
            // 
            resources.ApplyResources(this.statusStrip_logviewer, "statusStrip_logviewer");
            this.statusStrip_logviewer.Name = "statusStrip_logviewer";
            // 
            // listView_logviewer
            // 
            this.listView_logviewer.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.column_type,
            this.column_date,
            this.column_time,
            this.column_id,
            this.column_description});
            this.listView_logviewer.ContextMenuStrip = this.contextMenuStrip;
            resources.ApplyResources(this.listView_logviewer, "listView_logviewer");
            this.listView_logviewer.FullRowSelect = true;
            this.listView_logviewer.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_logviewer.HideSelection = false;
            this.listView_logviewer.MultiSelect = false;
            this.listView_logviewer.Name = "listView_logviewer";
            this.listView_logviewer.SmallImageList = this.imageList_logviewer;
            this.listView_logviewer.UseCompatibleStateImageBehavior = false;
            this.listView_logviewer.View = System.Windows.Forms.View.Details;
            this.listView_logviewer.VirtualListSize = 50000;
            this.listView_logviewer.VirtualMode = true;
            this.listView_logviewer.DoubleClick += new System.EventHandler(this.listView_logviewer_DoubleClick);
            this.listView_logviewer.SelectedIndexChanged += new System.EventHandler(this.listView_logviewer_SelectedIndexChanged);
            this.listView_logviewer.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listView_logviewer_KeyDown);
            this.listView_logviewer.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_logviewer_MouseDown);
            //
            // column_type
            // 
            resources.ApplyResources(this.column_type, "column_type");
            // 
            // column_date
            // 
            resources.ApplyResources(this.column_date, "column_date");
            // 
            // column_time
            // 
            resources.ApplyResources(this.column_time, "column_time");
            // 
            // column_id
            // 
            resources.ApplyResources(this.column_id, "column_id");
            // 
            // column_description
            // 
            resources.ApplyResources(this.column_description, "column_description");
            
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refleshToolStripMenuItem,
            this.propertiesToolStripMenuItem1});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // refleshToolStripMenuItem
            // 
            this.refleshToolStripMenuItem.Name = "refleshToolStripMenuItem";
            resources.ApplyResources(this.refleshToolStripMenuItem, "refleshToolStripMenuItem");
            this.refleshToolStripMenuItem.Click += new System.EventHandler(this.refleshToolStripMenuItem_Click);
            // 
            // propertiesToolStripMenuItem1
            // 
            this.propertiesToolStripMenuItem1.Name = "propertiesToolStripMenuItem1";
            resources.ApplyResources(this.propertiesToolStripMenuItem1, "propertiesToolStripMenuItem1");
            this.propertiesToolStripMenuItem1.Click += new System.EventHandler(this.propertiesToolStripMenuItem1_Click);
            // 
            // imageList_logviewer
            // 
            this.imageList_logviewer.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_logviewer.ImageStream")));
            this.imageList_logviewer.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_logviewer.Images.SetKeyName(0, "info.bmp");
            this.imageList_logviewer.Images.SetKeyName(1, "warn.bmp");
            this.imageList_logviewer.Images.SetKeyName(2, "error.bmp");
            // 
            // fm_logviewer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.listView_logviewer);
            this.Controls.Add(this.statusStrip_logviewer);
            this.Controls.Add(this.menuStrip_logviewer);
            this.MainMenuStrip = this.menuStrip_logviewer;
            this.Name = "fm_logviewer";
            this.Load += new System.EventHandler(this.fm_logviewer_Load);
            this.menuStrip_logviewer.ResumeLayout(false);
            this.menuStrip_logviewer.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.MenuStrip menuStrip_logviewer;
        public System.Windows.Forms.ToolStripMenuItem fileFToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem refleshRToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem exitXToolStripMenuItem;
        public System.Windows.Forms.StatusStrip statusStrip_logviewer;
        public System.Windows.Forms.ListView listView_logviewer;
        private System.Windows.Forms.ColumnHeader column_type;
        private System.Windows.Forms.ColumnHeader column_id;
        private System.Windows.Forms.ColumnHeader column_date;
        private System.Windows.Forms.ColumnHeader column_time;
        private System.Windows.Forms.ColumnHeader column_description;
        private System.Windows.Forms.ImageList imageList_logviewer;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem propertiesToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem refleshToolStripMenuItem;
    }

    public partial class fm_execute : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_execute));
            this.progressBar_execute = new System.Windows.Forms.ProgressBar();
            this.label_execute = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBar_execute
            // 
            this.progressBar_execute.AccessibleDescription = null;
            this.progressBar_execute.AccessibleName = null;
            resources.ApplyResources(this.progressBar_execute, "progressBar_execute");
            this.progressBar_execute.BackgroundImage = null;
            this.progressBar_execute.Font = null;
            this.progressBar_execute.MarqueeAnimationSpeed = 20;
            this.progressBar_execute.Name = "progressBar_execute";

            this.progressBar_execute.Step = 1;
            // 
            // label_execute
            // 
            this.label_execute.AccessibleDescription = null;
            this.label_execute.AccessibleName = null;
            resources.ApplyResources(this.label_execute, "label_execute");
            this.label_execute.Font = null;
            this.label_execute.Name = "label_execute";
            // 
            // fm_execute
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.ControlBox = false;
            this.Controls.Add(this.label_execute);
            this.Controls.Add(this.progressBar_execute);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.Name = "fm_execute";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public System.Windows.Forms.ProgressBar progressBar_execute;
        public System.Windows.Forms.Label label_execute;


    }

    public partial class fm_version : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_version));
            this.button_close = new System.Windows.Forms.Button();
            this.label_name = new System.Windows.Forms.Label();
            this.label_name2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // button_close
            // 
            this.button_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_close, "button_close");
            this.button_close.Name = "button_close";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // label_name
            // 
            resources.ApplyResources(this.label_name, "label_name");
            this.label_name.Name = "label_name";
            // 
            // label_name2
            // 
            resources.ApplyResources(this.label_name2, "label_name2");
            this.label_name2.Name = "label_name2";
            // 
            // pictureBox1
            // 
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // fm_version
            // 
            this.AcceptButton = this.button_close;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_close;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label_name2);
            this.Controls.Add(this.label_name);
            this.Controls.Add(this.button_close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fm_version";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.fm_version_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button button_close;
        private System.Windows.Forms.Label label_name;
        private System.Windows.Forms.Label label_name2;
        private System.Windows.Forms.PictureBox pictureBox1;

    }

    public partial class fm_evtdlg : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fm_evtdlg));
            this.label_date = new System.Windows.Forms.Label();
            this.label_time = new System.Windows.Forms.Label();
            this.label_type = new System.Windows.Forms.Label();
            this.label_id = new System.Windows.Forms.Label();
            this.label_desc = new System.Windows.Forms.Label();
            this.textBox_date = new System.Windows.Forms.TextBox();
            this.textBox_time = new System.Windows.Forms.TextBox();
            this.textBox_type = new System.Windows.Forms.TextBox();
            this.textBox_id = new System.Windows.Forms.TextBox();
            this.textBox_desc = new System.Windows.Forms.TextBox();
            this.button_close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_date, label_time, label_type, label_id, label_desc
            // 
            resources.ApplyResources(this.label_date, "label_date");
            this.label_date.Name = "label_date";
            resources.ApplyResources(this.label_time, "label_time");
            this.label_time.Name = "label_time";
            resources.ApplyResources(this.label_type, "label_type");
            this.label_type.Name = "label_type";
            resources.ApplyResources(this.label_id, "label_id");
            this.label_id.Name = "label_id";
            resources.ApplyResources(this.label_desc, "label_desc");
            this.label_desc.Name = "label_desc";
            // 
            // textBox_date, textBox_time, textBox_type, textBox_id
            // 
            resources.ApplyResources(this.textBox_date, "textBox_date");
            this.textBox_date.Name = "textBox_date";
            this.textBox_date.ReadOnly = true;
            resources.ApplyResources(this.textBox_time, "textBox_time");
            this.textBox_time.Name = "textBox_time";
            this.textBox_time.ReadOnly = true;
            resources.ApplyResources(this.textBox_type, "textBox_type");
            this.textBox_type.Name = "textBox_type";
            this.textBox_type.ReadOnly = true;
            resources.ApplyResources(this.textBox_id, "textBox_id");
            this.textBox_id.Name = "textBox_id";
            this.textBox_id.ReadOnly = true;
            // 
            // textBox_desc
            // 
            this.textBox_desc.Multiline = true;
            this.textBox_desc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            resources.ApplyResources(this.textBox_desc, "textBox_desc");
            this.textBox_desc.Name = "textBox_desc";
            this.textBox_desc.ReadOnly = true;
            // 
            // button_close
            // 
            this.button_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_close, "button_close");
            this.button_close.Name = "button_close";
            this.button_close.UseVisualStyleBackColor = true;
            this.button_close.Click += new System.EventHandler(this.button_close_Click);
            // 
            // fm_evtdlg
            // 
            this.AcceptButton = this.button_close;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_close;
            this.Controls.Add(this.button_close);
            this.Controls.Add(this.textBox_desc);
            this.Controls.Add(this.label_desc);
            this.Controls.Add(this.textBox_id);
            this.Controls.Add(this.label_id);
            this.Controls.Add(this.textBox_type);
            this.Controls.Add(this.label_type);
            this.Controls.Add(this.textBox_time);
            this.Controls.Add(this.label_time);
            this.Controls.Add(this.textBox_date);
            this.Controls.Add(this.label_date);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "fm_evtdlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_date;
        private System.Windows.Forms.Label label_time;
        private System.Windows.Forms.Label label_type;
        private System.Windows.Forms.Label label_id;
        private System.Windows.Forms.Label label_desc;
        public System.Windows.Forms.TextBox textBox_date;
        public System.Windows.Forms.TextBox textBox_time;
        public System.Windows.Forms.TextBox textBox_type;
        public System.Windows.Forms.TextBox textBox_id;
        public System.Windows.Forms.TextBox textBox_desc;
        private System.Windows.Forms.Button button_close;
    }
}
