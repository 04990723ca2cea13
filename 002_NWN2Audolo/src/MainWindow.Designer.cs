namespace NWN2_Audolo
{
    partial class MainWindow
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader_File = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_local = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Status = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_MD5 = new System.Windows.Forms.ColumnHeader();
            this.Download1Button = new System.Windows.Forms.Button();
            this.Download2Button = new System.Windows.Forms.Button();
            this.StatusAnzeige = new System.Windows.Forms.TextBox();
            this.ExitButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.AddButton = new System.Windows.Forms.Button();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workWithAddresDataProfiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createMD5ForLocalFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.howIsThisProgramWorkingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_File,
            this.columnHeader_local,
            this.columnHeader_Status,
            this.columnHeader_MD5});
            this.listView1.Cursor = System.Windows.Forms.Cursors.Default;
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView1.Location = new System.Drawing.Point(12, 64);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(671, 229);
            this.listView1.TabIndex = 3;
            this.listView1.TabStop = false;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_File
            // 
            this.columnHeader_File.Text = "remote File";
            this.columnHeader_File.Width = 155;
            // 
            // columnHeader_local
            // 
            this.columnHeader_local.DisplayIndex = 2;
            this.columnHeader_local.Text = "local File";
            this.columnHeader_local.Width = 236;
            // 
            // columnHeader_Status
            // 
            this.columnHeader_Status.DisplayIndex = 1;
            this.columnHeader_Status.Text = "Status (local)";
            this.columnHeader_Status.Width = 112;
            // 
            // columnHeader_MD5
            // 
            this.columnHeader_MD5.Text = "size + MD5 (remote)";
            this.columnHeader_MD5.Width = 125;
            // 
            // Download1Button
            // 
            this.Download1Button.Location = new System.Drawing.Point(12, 299);
            this.Download1Button.Name = "Download1Button";
            this.Download1Button.Size = new System.Drawing.Size(204, 23);
            this.Download1Button.TabIndex = 4;
            this.Download1Button.Text = "1.) Download Ini File + Check local Files";
            this.Download1Button.UseVisualStyleBackColor = true;
            this.Download1Button.Click += new System.EventHandler(this.Download1Button_Click);
            // 
            // Download2Button
            // 
            this.Download2Button.Location = new System.Drawing.Point(222, 299);
            this.Download2Button.Name = "Download2Button";
            this.Download2Button.Size = new System.Drawing.Size(154, 23);
            this.Download2Button.TabIndex = 5;
            this.Download2Button.Text = "2.) Download missing Files";
            this.Download2Button.UseVisualStyleBackColor = true;
            this.Download2Button.Click += new System.EventHandler(this.Download2Button_Click);
            // 
            // StatusAnzeige
            // 
            this.StatusAnzeige.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.StatusAnzeige.Location = new System.Drawing.Point(12, 328);
            this.StatusAnzeige.MaxLength = 327670;
            this.StatusAnzeige.Multiline = true;
            this.StatusAnzeige.Name = "StatusAnzeige";
            this.StatusAnzeige.ReadOnly = true;
            this.StatusAnzeige.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.StatusAnzeige.Size = new System.Drawing.Size(671, 115);
            this.StatusAnzeige.TabIndex = 8;
            this.StatusAnzeige.TabStop = false;
            // 
            // ExitButton
            // 
            this.ExitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ExitButton.Location = new System.Drawing.Point(497, 299);
            this.ExitButton.Name = "ExitButton";
            this.ExitButton.Size = new System.Drawing.Size(75, 23);
            this.ExitButton.TabIndex = 6;
            this.ExitButton.Text = "Exit";
            this.ExitButton.UseVisualStyleBackColor = true;
            this.ExitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 40);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 7;
            this.label1.Text = "Address: Ini-File";
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(95, 37);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(416, 21);
            this.comboBox1.TabIndex = 1;
            // 
            // AddButton
            // 
            this.AddButton.Font = new System.Drawing.Font("Arial", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AddButton.Location = new System.Drawing.Point(540, 37);
            this.AddButton.Name = "AddButton";
            this.AddButton.Size = new System.Drawing.Size(74, 21);
            this.AddButton.TabIndex = 2;
            this.AddButton.Text = "Save Address";
            this.AddButton.UseVisualStyleBackColor = true;
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Visible;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem,
            this.toolStripMenuItem1});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(695, 24);
            this.menuStrip1.TabIndex = 9;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem
            // 
            this.editToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.workWithAddresDataProfiToolStripMenuItem,
            this.createMD5ForLocalFilesToolStripMenuItem});
            this.editToolStripMenuItem.Name = "editToolStripMenuItem";
            this.editToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.editToolStripMenuItem.Text = "Edit";
            // 
            // workWithAddresDataProfiToolStripMenuItem
            // 
            this.workWithAddresDataProfiToolStripMenuItem.Name = "workWithAddresDataProfiToolStripMenuItem";
            this.workWithAddresDataProfiToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.workWithAddresDataProfiToolStripMenuItem.Text = "Work with Addres List";
            this.workWithAddresDataProfiToolStripMenuItem.Click += new System.EventHandler(this.workWithAddresDataProfiToolStripMenuItem_Click);
            // 
            // createMD5ForLocalFilesToolStripMenuItem
            // 
            this.createMD5ForLocalFilesToolStripMenuItem.Name = "createMD5ForLocalFilesToolStripMenuItem";
            this.createMD5ForLocalFilesToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.createMD5ForLocalFilesToolStripMenuItem.Text = "Create MD5 for local Files";
            this.createMD5ForLocalFilesToolStripMenuItem.Click += new System.EventHandler(this.createMD5ForLocalFilesToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.howIsThisProgramWorkingToolStripMenuItem,
            this.toolStripSeparator1,
            this.aboutToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(40, 20);
            this.toolStripMenuItem1.Text = "Help";
            // 
            // howIsThisProgramWorkingToolStripMenuItem
            // 
            this.howIsThisProgramWorkingToolStripMenuItem.Name = "howIsThisProgramWorkingToolStripMenuItem";
            this.howIsThisProgramWorkingToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.howIsThisProgramWorkingToolStripMenuItem.Text = "How is this program working ?";
            this.howIsThisProgramWorkingToolStripMenuItem.Click += new System.EventHandler(this.howIsThisProgramWorkingToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(224, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(227, 22);
            this.aboutToolStripMenuItem.Text = "About ...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // MainWindow
            // 
            this.AcceptButton = this.Download1Button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlLight;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.CancelButton = this.ExitButton;
            this.ClientSize = new System.Drawing.Size(695, 455);
            this.Controls.Add(this.AddButton);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ExitButton);
            this.Controls.Add(this.StatusAnzeige);
            this.Controls.Add(this.Download2Button);
            this.Controls.Add(this.Download1Button);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainWindow";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.Text = "NWN2 Audolo";
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader_File;
        private System.Windows.Forms.ColumnHeader columnHeader_Status;
        private System.Windows.Forms.ColumnHeader columnHeader_local;
        private System.Windows.Forms.Button Download1Button;
        private System.Windows.Forms.Button Download2Button;
        private System.Windows.Forms.TextBox StatusAnzeige;
        private System.Windows.Forms.ColumnHeader columnHeader_MD5;
        private System.Windows.Forms.Button ExitButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button AddButton;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem workWithAddresDataProfiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createMD5ForLocalFilesToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem howIsThisProgramWorkingToolStripMenuItem;
    }
}
