/*
 * Shows a fixed About dialog; the constructor fills its info label from
 * PublicConst.ApplicationInfo, and OK closes it.
 */
using System;
using System.Windows.Forms;
using RenroVex.Lib;

namespace RenroVex
{
    public partial class AboutForm : System.Windows.Forms.Form
    {
        public AboutForm()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the label.
            labelInfo.Text = PublicConst.ApplicationInfo;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
