namespace QuateRia
{
    partial class frmSettings
    {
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSettings));
            this.lblMechErr = new System.Windows.Forms.Label();
            this.txtMechErr = new System.Windows.Forms.TextBox();
            this.lblThermErr = new System.Windows.Forms.Label();
            this.txtThermErr = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMechErr
            // 
            this.lblMechErr.AutoSize = true;
            this.lblMechErr.Location = new System.Drawing.Point(12, 15);
            this.lblMechErr.Name = "lblMechErr";
            resources.ApplyResources(this.lblMechErr, "lblMechErr");
            // 
            // txtMechErr
            // 
            this.txtMechErr.Location = new System.Drawing.Point(190, 12);
            this.txtMechErr.Name = "txtMechErr";
            this.txtMechErr.Size = new System.Drawing.Size(90, 20);
            this.txtMechErr.TabIndex = 0;
            // 
            // lblThermErr
            // 
            this.lblThermErr.AutoSize = true;
            this.lblThermErr.Location = new System.Drawing.Point(12, 41);
            this.lblThermErr.Name = "lblThermErr";
            resources.ApplyResources(this.lblThermErr, "lblThermErr");
            // 
            // txtThermErr
            // 
            this.txtThermErr.Location = new System.Drawing.Point(190, 38);
            this.txtThermErr.Name = "txtThermErr";
            this.txtThermErr.Size = new System.Drawing.Size(90, 20);
            this.txtThermErr.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(205, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSettings
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 107);
            this.Controls.Add(this.lblMechErr);
            this.Controls.Add(this.txtMechErr);
            this.Controls.Add(this.lblThermErr);
            this.Controls.Add(this.txtThermErr);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblMechErr;
        private System.Windows.Forms.TextBox txtMechErr;
        private System.Windows.Forms.Label lblThermErr;
        private System.Windows.Forms.TextBox txtThermErr;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
