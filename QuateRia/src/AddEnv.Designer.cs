namespace QuateRia
{
    partial class AddEnv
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEnv));
            this.lblTemp = new System.Windows.Forms.Label();
            this.txtTemp = new System.Windows.Forms.TextBox();
            this.lblMoisture = new System.Windows.Forms.Label();
            this.cmbMoisture = new System.Windows.Forms.ComboBox();
            this.lblCopy = new System.Windows.Forms.Label();
            this.cmbCopy = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblTemp
            // 
            this.lblTemp.AutoSize = true;
            this.lblTemp.Location = new System.Drawing.Point(12, 15);
            this.lblTemp.Name = "lblTemp";
            resources.ApplyResources(this.lblTemp, "lblTemp");
            // 
            // txtTemp
            // 
            this.txtTemp.Location = new System.Drawing.Point(120, 12);
            this.txtTemp.Name = "txtTemp";
            this.txtTemp.Size = new System.Drawing.Size(160, 20);
            this.txtTemp.TabIndex = 0;
            // 
            // lblMoisture
            // 
            this.lblMoisture.AutoSize = true;
            this.lblMoisture.Location = new System.Drawing.Point(12, 42);
            this.lblMoisture.Name = "lblMoisture";
            resources.ApplyResources(this.lblMoisture, "lblMoisture");
            // 
            // cmbMoisture
            // 
            this.cmbMoisture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMoisture.Location = new System.Drawing.Point(120, 39);
            this.cmbMoisture.Name = "cmbMoisture";
            this.cmbMoisture.Size = new System.Drawing.Size(160, 21);
            this.cmbMoisture.TabIndex = 1;
            // 
            // lblCopy
            // 
            this.lblCopy.AutoSize = true;
            this.lblCopy.Location = new System.Drawing.Point(12, 69);
            this.lblCopy.Name = "lblCopy";
            resources.ApplyResources(this.lblCopy, "lblCopy");
            // 
            // cmbCopy
            // 
            this.cmbCopy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCopy.Location = new System.Drawing.Point(120, 66);
            this.cmbCopy.Name = "cmbCopy";
            this.cmbCopy.Size = new System.Drawing.Size(160, 21);
            this.cmbCopy.TabIndex = 2;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(124, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(205, 100);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // AddEnv
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 135);
            this.Controls.Add(this.lblTemp);
            this.Controls.Add(this.txtTemp);
            this.Controls.Add(this.lblMoisture);
            this.Controls.Add(this.cmbMoisture);
            this.Controls.Add(this.lblCopy);
            this.Controls.Add(this.cmbCopy);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddEnv";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTemp;
        private System.Windows.Forms.TextBox txtTemp;
        private System.Windows.Forms.Label lblMoisture;
        private System.Windows.Forms.ComboBox cmbMoisture;
        private System.Windows.Forms.Label lblCopy;
        private System.Windows.Forms.ComboBox cmbCopy;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
