namespace QuateRia {
	partial class onsetGeneral {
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
		
		#region Component Designer generated code
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuateRia.onsetGeneral));
      this.onsetCritInv = new System.Windows.Forms.GroupBox();
      this.lblFibCompDistCI = new System.Windows.Forms.Label();
      this.txtCompStnCI = new QuateRia.TextBoxSD();
      this.lblCompStnCI = new System.Windows.Forms.Label();
      this.lblTensStnCI = new System.Windows.Forms.Label();
      this.txtTensStnCI = new QuateRia.TextBoxSD();
      this.lblDistCI = new System.Windows.Forms.Label();
      this.txtDistCI = new QuateRia.TextBoxSD();
      this.txtFibCompDistCI = new QuateRia.TextBoxSD();
      this.lblDilaCI = new System.Windows.Forms.Label();
      this.txtFibTensDistCI = new QuateRia.TextBoxSD();
      this.txtDilaCI = new QuateRia.TextBoxSD();
      this.lblFibTensDistCI = new System.Windows.Forms.Label();
      this.onsetCritInv.SuspendLayout();
      this.SuspendLayout();
      // 
      // onsetCritInv
      // 
      resources.ApplyResources(this.onsetCritInv, "onsetCritInv");
      this.onsetCritInv.Controls.Add(this.lblFibCompDistCI);
      this.onsetCritInv.Controls.Add(this.txtCompStnCI);
      this.onsetCritInv.Controls.Add(this.lblCompStnCI);
      this.onsetCritInv.Controls.Add(this.lblTensStnCI);
      this.onsetCritInv.Controls.Add(this.txtTensStnCI);
      this.onsetCritInv.Controls.Add(this.lblDistCI);
      this.onsetCritInv.Controls.Add(this.txtDistCI);
      this.onsetCritInv.Controls.Add(this.txtFibCompDistCI);
      this.onsetCritInv.Controls.Add(this.lblDilaCI);
      this.onsetCritInv.Controls.Add(this.txtFibTensDistCI);
      this.onsetCritInv.Controls.Add(this.txtDilaCI);
      this.onsetCritInv.Controls.Add(this.lblFibTensDistCI);
      this.onsetCritInv.Name = "onsetCritInv";
      this.onsetCritInv.TabStop = false;
      // 
      // lblFibCompDistCI
      // 
      resources.ApplyResources(this.lblFibCompDistCI, "lblFibCompDistCI");
      this.lblFibCompDistCI.Name = "lblFibCompDistCI";
      // 
      // txtCompStnCI
      // 
      resources.ApplyResources(this.txtCompStnCI, "txtCompStnCI");
      this.txtCompStnCI.Name = "txtCompStnCI";
      // 
      // lblCompStnCI
      // 
      resources.ApplyResources(this.lblCompStnCI, "lblCompStnCI");
      this.lblCompStnCI.Name = "lblCompStnCI";
      // 
      // lblTensStnCI
      // 
      resources.ApplyResources(this.lblTensStnCI, "lblTensStnCI");
      this.lblTensStnCI.Name = "lblTensStnCI";
      // 
      // txtTensStnCI
      // 
      resources.ApplyResources(this.txtTensStnCI, "txtTensStnCI");
      this.txtTensStnCI.Name = "txtTensStnCI";
      // 
      // lblDistCI
      // 
      resources.ApplyResources(this.lblDistCI, "lblDistCI");
      this.lblDistCI.Name = "lblDistCI";
      // 
      // txtDistCI
      // 
      resources.ApplyResources(this.txtDistCI, "txtDistCI");
      this.txtDistCI.Name = "txtDistCI";
      // 
      // txtFibCompDistCI
      // 
      resources.ApplyResources(this.txtFibCompDistCI, "txtFibCompDistCI");
      this.txtFibCompDistCI.Name = "txtFibCompDistCI";
      // 
      // lblDilaCI
      // 
      resources.ApplyResources(this.lblDilaCI, "lblDilaCI");
      this.lblDilaCI.Name = "lblDilaCI";
      // 
      // txtFibTensDistCI
      // 
      resources.ApplyResources(this.txtFibTensDistCI, "txtFibTensDistCI");
      this.txtFibTensDistCI.Name = "txtFibTensDistCI";
      // 
      // txtDilaCI
      // 
      resources.ApplyResources(this.txtDilaCI, "txtDilaCI");
      this.txtDilaCI.Name = "txtDilaCI";
      // 
      // lblFibTensDistCI
      // 
      resources.ApplyResources(this.lblFibTensDistCI, "lblFibTensDistCI");
      this.lblFibTensDistCI.Name = "lblFibTensDistCI";
      // 
      // onsetGeneral
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.onsetCritInv);
      this.Name = "onsetGeneral";
      this.onsetCritInv.ResumeLayout(false);
      this.onsetCritInv.PerformLayout();
      this.ResumeLayout(false);
    }

		#endregion
		
		private System.Windows.Forms.GroupBox onsetCritInv;
		private System.Windows.Forms.Label lblFibCompDistCI;
		private System.Windows.Forms.Label lblTensStnCI;
		private System.Windows.Forms.Label lblDistCI;
		private System.Windows.Forms.Label lblDilaCI;
		private System.Windows.Forms.Label lblFibTensDistCI;
		private System.Windows.Forms.Label lblCompStnCI;
		public QuateRia.TextBoxSD txtTensStnCI;
		public QuateRia.TextBoxSD txtDistCI;
		public QuateRia.TextBoxSD txtFibCompDistCI;
		public QuateRia.TextBoxSD txtFibTensDistCI;
		public QuateRia.TextBoxSD txtDilaCI;
		public QuateRia.TextBoxSD txtCompStnCI;
		
	}
}
