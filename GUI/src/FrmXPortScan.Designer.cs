namespace GUI
{
    using System;

    partial class FrmXPortScan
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.components = new System.ComponentModel.Container();
            this.dgXPortDevices = new System.Windows.Forms.DataGridView();
            this.IsOpen = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Open = new System.Windows.Forms.DataGridViewButtonColumn();
            this.iPDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SerialNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xPortConnectionDataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btnClose = new System.Windows.Forms.Button();
            this.btnScan = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgXPortDevices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xPortConnectionDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // dgXPortDevices
            // 
            this.dgXPortDevices.AllowUserToAddRows = false;
            this.dgXPortDevices.AllowUserToDeleteRows = false;
            this.dgXPortDevices.AllowUserToOrderColumns = true;
            this.dgXPortDevices.AllowUserToResizeColumns = false;
            this.dgXPortDevices.AllowUserToResizeRows = false;
            this.dgXPortDevices.AutoGenerateColumns = false;
            this.dgXPortDevices.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgXPortDevices.BackgroundColor = System.Drawing.Color.White;
            this.dgXPortDevices.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgXPortDevices.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsOpen,
            this.Open,
            this.iPDataGridViewTextBoxColumn,
            this.Model,
            this.SerialNumber});
            this.dgXPortDevices.DataSource = this.xPortConnectionDataBindingSource;
            this.dgXPortDevices.Location = new System.Drawing.Point(12, 12);
            this.dgXPortDevices.Name = "dgXPortDevices";
            this.dgXPortDevices.RowHeadersVisible = false;
            this.dgXPortDevices.ShowEditingIcon = false;
            this.dgXPortDevices.Size = new System.Drawing.Size(903, 345);
            this.dgXPortDevices.TabIndex = 0;
            this.dgXPortDevices.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgXPortDevices_CellContentClick);
            // 
            // IsOpen
            // 
            this.IsOpen.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.IsOpen.DataPropertyName = "IsOpen";
            this.IsOpen.FillWeight = 253.8071F;
            this.IsOpen.HeaderText = "Already open";
            this.IsOpen.Name = "IsOpen";
            this.IsOpen.ReadOnly = true;
            this.IsOpen.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.IsOpen.Width = 140;
            // 
            // Open
            // 
            this.Open.FillWeight = 61.54822F;
            this.Open.HeaderText = "Action";
            this.Open.Name = "Open";
            this.Open.ReadOnly = true;
            this.Open.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Open.Text = "Open";
            this.Open.UseColumnTextForButtonValue = true;
            // 
            // iPDataGridViewTextBoxColumn
            // 
            this.iPDataGridViewTextBoxColumn.DataPropertyName = "IP";
            this.iPDataGridViewTextBoxColumn.FillWeight = 61.54822F;
            this.iPDataGridViewTextBoxColumn.HeaderText = "IP";
            this.iPDataGridViewTextBoxColumn.Name = "iPDataGridViewTextBoxColumn";
            this.iPDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Model
            // 
            this.Model.DataPropertyName = "Model";
            this.Model.FillWeight = 61.54822F;
            this.Model.HeaderText = "Model";
            this.Model.Name = "Model";
            this.Model.ReadOnly = true;
            // 
            // SerialNumber
            // 
            this.SerialNumber.DataPropertyName = "SerialNumber";
            this.SerialNumber.FillWeight = 61.54822F;
            this.SerialNumber.HeaderText = "Serial Number";
            this.SerialNumber.Name = "SerialNumber";
            this.SerialNumber.ReadOnly = true;
            // 
            // xPortConnectionDataBindingSource
            // 
            this.xPortConnectionDataBindingSource.DataSource = typeof(ComEngine.XPortConnectionData);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(840, 391);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnScan
            // 
            this.btnScan.Location = new System.Drawing.Point(759, 391);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(75, 23);
            this.btnScan.TabIndex = 4;
            this.btnScan.Text = "Scan";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(12, 363);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(225, 51);
            this.textBox1.TabIndex = 5;
            this.textBox1.Text = "Please make sure that the Firewall o the computer allows incoming connections to " +
    "UDP port 30718.";
            // 
            // FrmXPortScan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(927, 426);
            this.ControlBox = false;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.btnScan);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.dgXPortDevices);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FrmXPortScan";
            this.Shown += new System.EventHandler(this.FrmXPortScan_Shown);
            this.Text = _cTitle;
            ((System.ComponentModel.ISupportInitialize)(this.dgXPortDevices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xPortConnectionDataBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.DataGridView dgXPortDevices;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.BindingSource xPortConnectionDataBindingSource;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsOpen;
        private System.Windows.Forms.DataGridViewButtonColumn Open;
        private System.Windows.Forms.DataGridViewTextBoxColumn iPDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Model;
        private System.Windows.Forms.DataGridViewTextBoxColumn SerialNumber;
        private System.Windows.Forms.TextBox textBox1;
    }
}
