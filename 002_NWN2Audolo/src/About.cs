/*
 * Dialog that shows the program name and the version text its caller passes in.
 */
using System;
using System.Windows.Forms;

namespace NWN2_Audolo
{
    public partial class About : Form
    {
        public About(string VersionText)
        {
            InitializeComponent();
            labelVersion.Text = VersionText;
        }
    }
}
