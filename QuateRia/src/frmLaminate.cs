using System;
using System.Windows.Forms;

namespace QuateRia
{
    /// <summary>
    /// Asks for a laminate name. OK is enabled only while a name is given; the caller checks
    /// whether the name is already used.
    /// </summary>
    public partial class frmLaminate : Form
    {
        public frmLaminate() : this(string.Empty)
        {
        }

        public frmLaminate(string name)
        {
            InitializeComponent();
            this.txtName.Text = name;
            this.txtName.SelectAll();
            txtName_TextChanged(null, null);
        }

        public string LmtName
        {
            get { return this.txtName.Text.Trim(); }
        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {
            this.btnOK.Enabled = this.LmtName.Length > 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.LmtName.Length == 0)
                return;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
