/*
 * Builds a group box of labelled text boxes, exposed publicly, from the designer layout.
 */
using System.Windows.Forms;

namespace QuateRia {
	public partial class onsetGeneral : UserControl {

		public onsetGeneral() {
			InitializeComponent();
		}
	}
}
