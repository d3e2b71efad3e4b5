using System;
using System.Reflection;
using System.Windows.Forms;

namespace QuateRia
{
    /// <summary>
    /// Shows the program's name, version, copyright and legal text.
    /// </summary>
    public partial class About : Form
    {
        public About()
        {
            InitializeComponent();
            this.picAbout.Image = Properties.Resources.about;
            this.lblProduct.Text = Properties.Resources.notrans_version;
            // The designer loads lblVersion's text from resources as a format string, and {0}
            // receives the executing assembly's version number.
            this.lblVersion.Text = string.Format(this.lblVersion.Text, Assembly.GetExecutingAssembly().GetName().Version.ToString());
            this.lblCopyright.Text = Properties.Resources.copyright;
            this.lblLegal.Text = Properties.Resources.msgAboutLegal;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
