using System;
using System.Globalization;
using System.Windows.Forms;

namespace QuateRia
{
    /// <summary>
    /// Edits the material's fit tolerances. OK stores both values only when each is above zero;
    /// Cancel leaves the settings as they were.
    /// </summary>
    public partial class frmSettings : Form
    {
        private Settings settings;

        public frmSettings(Settings settings)
        {
            InitializeComponent();
            this.settings = settings;
            this.txtMechErr.Text = settings.MechErr.ToString(CultureInfo.CurrentCulture);
            this.txtThermErr.Text = settings.ThermErr.ToString(CultureInfo.CurrentCulture);
        }

        private static double ParseOrZero(string text)
        {
            double val;
            // Text that is not a number is refused like a value not above zero.
            if (!double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out val)) return 0.0;
            return val;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            double mech = ParseOrZero(this.txtMechErr.Text);
            double therm = ParseOrZero(this.txtThermErr.Text);
            if (!(mech > 0))
            {
                MessageBox.Show(this, Properties.Resources.errorMechanicalGreaterZero);
                this.txtMechErr.Focus();
                return;
            }
            if (!(therm > 0))
            {
                MessageBox.Show(this, Properties.Resources.errorThermalGreaterZero);
                this.txtThermErr.Focus();
                return;
            }
            this.settings.MechErr = mech;
            this.settings.ThermErr = therm;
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
