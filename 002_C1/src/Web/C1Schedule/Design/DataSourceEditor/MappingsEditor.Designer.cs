namespace C1.Web.C1Schedule.Design.DataSourceEditor
{
	partial class MappingsEditor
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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this._lblStatus = new System.Windows.Forms.Label();
			this._groupBox1 = new System.Windows.Forms.GroupBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this._cmbDM = new System.Windows.Forms.ComboBox();
			this._cmbDS = new System.Windows.Forms.ComboBox();
			this._btn_ConfigureDataSource = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// _lblStatus
			// 
			this._lblStatus.AutoSize = true;
			this._lblStatus.ForeColor = System.Drawing.SystemColors.HotTrack;
			this._lblStatus.Location = new System.Drawing.Point(274, 39);
			this._lblStatus.Name = "_lblStatus";
			this._lblStatus.Size = new System.Drawing.Size(80, 13);
			this._lblStatus.TabIndex = 9;
			this._lblStatus.Text = "Unbound mode";
			// 
			// _groupBox1
			// 
			this._groupBox1.Enabled = false;
			this._groupBox1.Location = new System.Drawing.Point(6, 61);
			this._groupBox1.Name = "_groupBox1";
			this._groupBox1.Padding = new System.Windows.Forms.Padding(2);
			this._groupBox1.Size = new System.Drawing.Size(322, 250);
			this._groupBox1.TabIndex = 10;
			this._groupBox1.TabStop = false;
			this._groupBox1.Text = "Mappings";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(3, 11);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Data &Source:";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(4, 39);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(74, 13);
			this.label4.TabIndex = 7;
			this.label4.Text = "Data &Member:";
			// 
			// _cmbDM
			// 
			this._cmbDM.FormattingEnabled = true;
			this._cmbDM.Items.AddRange(new object[] {
            ""});
			this._cmbDM.Location = new System.Drawing.Point(88, 36);
			this._cmbDM.Name = "_cmbDM";
			this._cmbDM.Size = new System.Drawing.Size(163, 21);
			this._cmbDM.TabIndex = 8;
			// 
			// _cmbDS
			// 
			this._cmbDS.FormattingEnabled = true;
			this._cmbDS.Location = new System.Drawing.Point(88, 11);
			this._cmbDS.Name = "_cmbDS";
			this._cmbDS.Size = new System.Drawing.Size(163, 21);
			this._cmbDS.TabIndex = 11;
			// 
			// _btn_ConfigureDataSource
			// 
			this._btn_ConfigureDataSource.Location = new System.Drawing.Point(277, 10);
			this._btn_ConfigureDataSource.Name = "_btn_ConfigureDataSource";
			this._btn_ConfigureDataSource.Size = new System.Drawing.Size(75, 23);
			this._btn_ConfigureDataSource.TabIndex = 12;
			this._btn_ConfigureDataSource.Text = "Configure";
			this._btn_ConfigureDataSource.UseVisualStyleBackColor = true;
			this._btn_ConfigureDataSource.Click += new System.EventHandler(this._btn_ConfigureDataSource_Click);
			// 
			// MappingsEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.Controls.Add(this._btn_ConfigureDataSource);
			this.Controls.Add(this._cmbDS);
			this.Controls.Add(this._lblStatus);
			this.Controls.Add(this._groupBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label4);
			this.Controls.Add(this._cmbDM);
			this.Name = "MappingsEditor";
			this.Size = new System.Drawing.Size(360, 320);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		protected System.Windows.Forms.Label _lblStatus;
		internal System.Windows.Forms.GroupBox _groupBox1;

		#region Extra Controls
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		internal System.Windows.Forms.ComboBox _cmbDM;
		internal System.Windows.Forms.ComboBox _cmbDS;
		private System.Windows.Forms.Button _btn_ConfigureDataSource;
		#endregion Extra Controls
	}
}
