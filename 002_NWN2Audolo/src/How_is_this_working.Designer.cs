namespace NWN2_Audolo
{
    partial class How_is_this_working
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
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox1.TabIndex = 0;
            this.textBox1.Text =
                "Address: enter the address of the Ini-File (a URL, or URL|Login|Password for a server that asks for a login).\r\n" +
                "\"Save Address\" keeps it in NWN2_Audolo.List_of_Server.ini for the next start.\r\n\r\n" +
                "1.) Download Ini File + Check local Files: downloads the list to NWN2_Audolo.ini and checks size and MD5 of each local file (ok, nok (missing), nok (wrong MD5)).\r\n\r\n" +
                "2.) Download missing Files: downloads each file that is not ok. A remote .7z file for a local file that is not .7z is decompressed. Only files inside the program folder are written.\r\n\r\n" +
                "Edit > Create MD5 for local Files: writes NWN2_Audolo.gen.ini, the list with the checksums of your local files.\r\n\r\n" +
                "List format: one file a line, remote file, local file and size,MD5, separated by tabs. A line starting with # is a comment.";
            // 
            // How_is_this_working
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 260);
            this.Controls.Add(this.textBox1);
            this.Name = "How_is_this_working";
            this.Text = "How is this program working ?";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBox1;
    }
}
