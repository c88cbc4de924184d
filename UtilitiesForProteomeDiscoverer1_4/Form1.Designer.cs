namespace LantaRa.UtilitiesForProteomeDiscoverer1_4
{
    partial class Form1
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.editModificationsButton = new System.Windows.Forms.Button();
            this.editGlycansButton = new System.Windows.Forms.Button();
            this.modificationsPictureBox = new System.Windows.Forms.PictureBox();
            this.glycansPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.modificationsPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.glycansPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // editModificationsButton
            // 
            this.editModificationsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editModificationsButton.Location = new System.Drawing.Point(25, 85);
            this.editModificationsButton.Name = "editModificationsButton";
            this.editModificationsButton.Size = new System.Drawing.Size(263, 76);
            this.editModificationsButton.TabIndex = 0;
            this.editModificationsButton.Text = "Edit Modifications File";
            this.editModificationsButton.UseVisualStyleBackColor = true;
            this.editModificationsButton.Click += new System.EventHandler(this.editModificationsButton_Click);
            // 
            // editGlycansButton
            // 
            this.editGlycansButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.editGlycansButton.Location = new System.Drawing.Point(25, 284);
            this.editGlycansButton.Name = "editGlycansButton";
            this.editGlycansButton.Size = new System.Drawing.Size(263, 76);
            this.editGlycansButton.TabIndex = 1;
            this.editGlycansButton.Text = "Edit Glycans File";
            this.editGlycansButton.UseVisualStyleBackColor = true;
            this.editGlycansButton.Click += new System.EventHandler(this.editGlycansButton_Click);
            // 
            // modificationsPictureBox
            // 
            this.modificationsPictureBox.Location = new System.Drawing.Point(294, 48);
            this.modificationsPictureBox.Name = "modificationsPictureBox";
            this.modificationsPictureBox.Size = new System.Drawing.Size(396, 150);
            this.modificationsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.modificationsPictureBox.TabIndex = 3;
            this.modificationsPictureBox.TabStop = false;
            // 
            // glycansPictureBox
            // 
            this.glycansPictureBox.Location = new System.Drawing.Point(294, 247);
            this.glycansPictureBox.Name = "glycansPictureBox";
            this.glycansPictureBox.Size = new System.Drawing.Size(396, 150);
            this.glycansPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.glycansPictureBox.TabIndex = 4;
            this.glycansPictureBox.TabStop = false;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(715, 449);
            this.Controls.Add(this.glycansPictureBox);
            this.Controls.Add(this.modificationsPictureBox);
            this.Controls.Add(this.editGlycansButton);
            this.Controls.Add(this.editModificationsButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Proteome Discoverer 1.4 Utilities";
            ((System.ComponentModel.ISupportInitialize)(this.modificationsPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.glycansPictureBox)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button editModificationsButton;
        private System.Windows.Forms.Button editGlycansButton;
        private System.Windows.Forms.PictureBox modificationsPictureBox;
        private System.Windows.Forms.PictureBox glycansPictureBox;
    }
}
