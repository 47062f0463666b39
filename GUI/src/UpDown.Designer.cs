namespace GUI
{
    partial class UpDown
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbDown = new System.Windows.Forms.PictureBox();
            this.pbUp = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUp)).BeginInit();
            this.SuspendLayout();
            // 
            // pbDown
            // 
            this.pbDown.BackColor = System.Drawing.Color.Transparent;
            this.pbDown.Image = global::GUI.Properties.Resources.Down;
            this.pbDown.Location = new System.Drawing.Point(0, 10);
            this.pbDown.Margin = new System.Windows.Forms.Padding(0);
            this.pbDown.Name = "pbDown";
            this.pbDown.Size = new System.Drawing.Size(15, 10);
            this.pbDown.TabIndex = 1;
            this.pbDown.TabStop = false;
            this.pbDown.Click += new System.EventHandler(this.pbDown_Click);
            this.pbDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbDown_MouseDown);
            this.pbDown.MouseEnter += new System.EventHandler(this.pbDown_MouseEnter);
            this.pbDown.MouseLeave += new System.EventHandler(this.pbDown_MouseLeave);
            this.pbDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbDown_MouseUp);
            // 
            // pbUp
            // 
            this.pbUp.BackColor = System.Drawing.Color.Transparent;
            this.pbUp.Image = global::GUI.Properties.Resources.Up;
            this.pbUp.Location = new System.Drawing.Point(0, 0);
            this.pbUp.Margin = new System.Windows.Forms.Padding(0);
            this.pbUp.Name = "pbUp";
            this.pbUp.Size = new System.Drawing.Size(15, 10);
            this.pbUp.TabIndex = 0;
            this.pbUp.TabStop = false;
            this.pbUp.Click += new System.EventHandler(this.pbUp_Click);
            this.pbUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbUp_MouseDown);
            this.pbUp.MouseEnter += new System.EventHandler(this.pbUp_MouseEnter);
            this.pbUp.MouseLeave += new System.EventHandler(this.pbUp_MouseLeave);
            this.pbUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbUp_MouseUp);
            // 
            // UpDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbDown);
            this.Controls.Add(this.pbUp);
            this.MaximumSize = new System.Drawing.Size(15, 20);
            this.MinimumSize = new System.Drawing.Size(15, 20);
            this.Name = "UpDown";
            this.Size = new System.Drawing.Size(15, 20);
            ((System.ComponentModel.ISupportInitialize)(this.pbDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbUp)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbUp;
        private System.Windows.Forms.PictureBox pbDown;
    }
}
