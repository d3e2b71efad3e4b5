/*
 * A fixed-size dialog edits one Variation: the nominal, min and max text boxes bind to its Value,
 * Min and Max, and the drop-down lists its Dists. Choosing a distribution rebuilds pnlDist with
 * one label and one bound text box per parameter, laid out to line up with the fixed rows above.
 * The constructor runs that rebuild once by hand, so the panel is filled before the dialog first
 * shows.
 */
using System;
using System.Windows.Forms;

namespace QuateRia {
    public partial class variabilityInput : Form {
        public variabilityInput(Variation variation) {
            InitializeComponent();

            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            // Pinning both limits to the designer size keeps the dialog from being resized.
            this.MinimumSize = this.MaximumSize = this.Size;

            this.variation = variation;

            cmbDistribution.DataSource = this.variation.Dists;
            // Assumes Dists has at least one entry.
            cmbDistribution.SelectedItem = this.variation.Dists[0];
            cmbDistribution.DataBindings.Clear();

            txtNominal.AddBinding("Text", this.variation, "Value");
            txtMin.AddBinding("Text", this.variation, "Min");
            txtMax.AddBinding("Text", this.variation, "Max");

            // The panel spans the whole form from x = 0, so its rows can reuse the form's label
            // and text box X positions.
            pnlDist.Location = new System.Drawing.Point(0, pnlDist.Location.Y);
            pnlDist.Width = this.Width;

            // Initialize the controls for the default selection.
            cmbDistribution_SelectedIndexChanged(null, null);
        }

        private Variation variation;

        void variabilityInput_Load(object sender, EventArgs e) {
            this.ActiveControl = txtNominal;    // Give the nominal textbox focus.

            // Select contents of textbox.
            txtNominal.SelectionStart = 0;
            txtNominal.SelectionLength = txtNominal.Text.Length;
        }

        void btnClose_Click(object sender, EventArgs e) {
            // This button is the only way out, since the control box is hidden and it is also the
            // accept button.
            this.Close();
        }

        void cmbDistribution_SelectedIndexChanged(object sender, EventArgs e) {
            var dist = (cmbDistribution.SelectedItem as Distribution);

            // Define the dimensions for the fixed layout of the TextBoxes and Labels.
            int ySpace = Math.Abs(txtNominal.Location.Y - txtMin.Location.Y) - txtNominal.Height;
            int labelWidth = txtNominal.Location.X - lblNominal.Location.X - 2;	// The width for Labels in the panel.
            int textWidth  = txtNominal.Width;
            int labelX     = lblNominal.Location.X;
            int textX      = txtNominal.Location.X;

            int curY = 0;    // The current vertical positioning of the controls in the panel.

            // Disposing runs from last to first so indices stay valid if a disposed control leaves
            // the collection, and Clear then empties anything left.
            for (int i = pnlDist.Controls.Count - 1; i >= 0; i--)
                pnlDist.Controls[i].Dispose();
            pnlDist.Controls.Clear();

            foreach (Distribution.Parameter p in dist.Parameters) {
                var label = new Label {
                    AutoSize = true,
                    Text     = p.DisplayName,
                    Location = new System.Drawing.Point(labelX, curY),
                    Width    = labelWidth
                };

                var txt = new TextBoxSD();
                // Edits go straight to the parameter's Value on the selected distribution.
                txt.AddBinding("Text", p, "Value");
                txt.Location = new System.Drawing.Point(textX, curY);
                txt.Width = textWidth;

                // For example, rows at y 10 and 36 with height 20 give ySpace 6, so each new row
                // starts 26 lower.
                curY += (txt.Height + ySpace);

                pnlDist.Controls.Add(label);
                pnlDist.Controls.Add(txt);
            }
        }
    }
}
