using System;
using System.Globalization;
using System.Windows.Forms;

namespace QuateRia
{
    /// <summary>
    /// Asks for the temperature and moisture of an environment. Made with a material it adds one
    /// and offers the material's environments as a source to copy; made with an environment it
    /// edits that one's values. Canceled stays true unless OK accepts the input.
    /// </summary>
    public partial class AddEnv : Form
    {
        public double Temperature { get; private set; }
        public string Moisture { get; private set; }
        public string CopyMoisture { get; private set; }
        public bool Canceled { get; private set; }

        private AddEnv(string tempLabel)
        {
            InitializeComponent();
            this.Canceled = true;
            this.Moisture = string.Empty;
            this.CopyMoisture = string.Empty;
            this.lblTemp.Text = string.Format(this.lblTemp.Text, tempLabel);

            // The list order follows MaterialEnvironment.MoistureContent.
            this.cmbMoisture.Items.Add(Properties.Resources.msgAmbient);
            this.cmbMoisture.Items.Add(Properties.Resources.msgDry);
            this.cmbMoisture.Items.Add(Properties.Resources.msgWet);
            this.cmbMoisture.SelectedIndex = 0;
        }

        public AddEnv(string tempLabel, Material mat) : this(tempLabel)
        {
            this.btnOK.Text = Properties.Resources.msgAddText;

            this.cmbCopy.DisplayMember = "Display";
            foreach (MaterialEnvironment env in mat.Environs)
                this.cmbCopy.Items.Add(env);
            if (this.cmbCopy.Items.Count > 0)
                this.cmbCopy.SelectedIndex = 0;
        }

        public AddEnv(string tempLabel, MaterialEnvironment env) : this(tempLabel)
        {
            this.btnOK.Text = Properties.Resources.msgSaveText;

            this.txtTemp.Text = env.Temperature.ToString(CultureInfo.CurrentCulture);
            if ((int)env.Moisture < this.cmbMoisture.Items.Count)
                this.cmbMoisture.SelectedIndex = (int)env.Moisture;

            // No copy source when editing.
            this.lblCopy.Visible = false;
            this.cmbCopy.Visible = false;
            int shift = this.btnOK.Top - this.cmbCopy.Top;
            this.btnOK.Top -= shift;
            this.btnCancel.Top -= shift;
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height - shift);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double temp;
            // Text that is not a number is refused like a temperature at absolute zero.
            if (!double.TryParse(this.txtTemp.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out temp))
                temp = 0.0;
            if (!(temp > 0))
            {
                MessageBox.Show(this, Properties.Resources.errorInputTempAbsoluteZero, Properties.Resources.msgError);
                this.txtTemp.Focus();
                this.txtTemp.SelectAll();
                return;
            }

            this.Temperature = temp;
            this.Moisture = (string)this.cmbMoisture.SelectedItem;
            MaterialEnvironment source = this.cmbCopy.SelectedItem as MaterialEnvironment;
            if (source != null)
                this.CopyMoisture = MaterialEnvironment.MoistureToString(source.Moisture);
            this.Canceled = false;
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
