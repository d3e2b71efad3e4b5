namespace QuateRia {
	partial class variabilityInput {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuateRia.variabilityInput));
      this.btnClose = new System.Windows.Forms.Button();
      this.lblNominal = new System.Windows.Forms.Label();
      this.lblMin = new System.Windows.Forms.Label();
      this.lblMax = new System.Windows.Forms.Label();
      this.cmbDistribution = new System.Windows.Forms.ComboBox();
      this.lblDistribution = new System.Windows.Forms.Label();
      this.pnlDist = new System.Windows.Forms.Panel();
      this.txtMax = new QuateRia.TextBoxSD();
      this.txtMin = new QuateRia.TextBoxSD();
      this.txtNominal = new QuateRia.TextBoxSD();
      this.SuspendLayout();
      // 
      // btnClose
      // 
      resources.ApplyResources(this.btnClose, "btnClose");
      this.btnClose.Name = "btnClose";
      this.btnClose.UseVisualStyleBackColor = true;
      this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
      // 
      // lblNominal
      // 
      resources.ApplyResources(this.lblNominal, "lblNominal");
      this.lblNominal.Name = "lblNominal";
      // 
      // lblMin
      // 
      resources.ApplyResources(this.lblMin, "lblMin");
      this.lblMin.Name = "lblMin";
      // 
      // lblMax
      // 
      resources.ApplyResources(this.lblMax, "lblMax");
      this.lblMax.Name = "lblMax";
      // 
      // cmbDistribution
      // 
      resources.ApplyResources(this.cmbDistribution, "cmbDistribution");
      this.cmbDistribution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cmbDistribution.FormattingEnabled = true;
      this.cmbDistribution.Name = "cmbDistribution";
      this.cmbDistribution.SelectedIndexChanged += new System.EventHandler(this.cmbDistribution_SelectedIndexChanged);
      // 
      // lblDistribution
      // 
      resources.ApplyResources(this.lblDistribution, "lblDistribution");
      this.lblDistribution.Name = "lblDistribution";
      // 
      // pnlDist
      // 
      resources.ApplyResources(this.pnlDist, "pnlDist");
      this.pnlDist.Name = "pnlDist";
      // 
      // txtMax
      // 
      resources.ApplyResources(this.txtMax, "txtMax");
      this.txtMax.Name = "txtMax";
      // 
      // txtMin
      // 
      resources.ApplyResources(this.txtMin, "txtMin");
      this.txtMin.Name = "txtMin";
      // 
      // txtNominal
      // 
      resources.ApplyResources(this.txtNominal, "txtNominal");
      this.txtNominal.Name = "txtNominal";
      // 
      // variabilityInput
      // 
      this.AcceptButton = this.btnClose;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ControlBox = false;
      this.Controls.Add(this.cmbDistribution);
      this.Controls.Add(this.pnlDist);
      this.Controls.Add(this.lblDistribution);
      this.Controls.Add(this.txtMax);
      this.Controls.Add(this.lblMax);
      this.Controls.Add(this.txtMin);
      this.Controls.Add(this.lblMin);
      this.Controls.Add(this.txtNominal);
      this.Controls.Add(this.lblNominal);
      this.Controls.Add(this.btnClose);
      this.Name = "variabilityInput";
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
      this.Load += new System.EventHandler(this.variabilityInput_Load);
      this.ResumeLayout(false);
      this.PerformLayout();
    }

		#endregion

		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Label lblNominal;
		private QuateRia.TextBoxSD txtNominal;
		private QuateRia.TextBoxSD txtMin;
		private System.Windows.Forms.Label lblMin;
		private QuateRia.TextBoxSD txtMax;
		private System.Windows.Forms.Label lblMax;
		private System.Windows.Forms.ComboBox cmbDistribution;
		private System.Windows.Forms.Label lblDistribution;
		private System.Windows.Forms.Panel pnlDist;
	}
}
