/*
 * Read-only help window whose text is set when InitializeComponent runs.
 */
using System;
using System.Windows.Forms;

namespace NWN2_Audolo
{
    public partial class How_is_this_working : Form
    {
        public How_is_this_working()
        {
            InitializeComponent();
        }
    }
}
