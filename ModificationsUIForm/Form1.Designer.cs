namespace LantaRa.ModificationsUIForm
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
            this.modTextBox = new System.Windows.Forms.TextBox();
            this.editModificationsButton = new System.Windows.Forms.Button();
            this.glycanTextBox = new System.Windows.Forms.TextBox();
            this.editGlycansButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // modTextBox
            // 
            this.modTextBox.Location = new System.Drawing.Point(36, 38);
            this.modTextBox.Multiline = true;
            this.modTextBox.Name = "modTextBox";
            this.modTextBox.Size = new System.Drawing.Size(293, 190);
            this.modTextBox.TabIndex = 1;
            this.modTextBox.TabStop = false;
            // 
            // editModificationsButton
            // 
            this.editModificationsButton.Location = new System.Drawing.Point(347, 100);
            this.editModificationsButton.Name = "editModificationsButton";
            this.editModificationsButton.Size = new System.Drawing.Size(123, 56);
            this.editModificationsButton.TabIndex = 0;
            this.editModificationsButton.Text = "Edit modifications...";
            this.editModificationsButton.UseVisualStyleBackColor = true;
            this.editModificationsButton.Click += new System.EventHandler(this.editModificationsButton_Click);
            // 
            // glycanTextBox
            // 
            this.glycanTextBox.Location = new System.Drawing.Point(36, 253);
            this.glycanTextBox.Multiline = true;
            this.glycanTextBox.Name = "glycanTextBox";
            this.glycanTextBox.Size = new System.Drawing.Size(293, 190);
            this.glycanTextBox.TabIndex = 2;
            this.glycanTextBox.TabStop = false;
            // 
            // editGlycansButton
            // 
            this.editGlycansButton.Location = new System.Drawing.Point(347, 313);
            this.editGlycansButton.Name = "editGlycansButton";
            this.editGlycansButton.Size = new System.Drawing.Size(123, 56);
            this.editGlycansButton.TabIndex = 3;
            this.editGlycansButton.Text = "Edit glycans...";
            this.editGlycansButton.UseVisualStyleBackColor = true;
            this.editGlycansButton.Click += new System.EventHandler(this.editGlycansButton_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(522, 513);
            this.Controls.Add(this.editGlycansButton);
            this.Controls.Add(this.glycanTextBox);
            this.Controls.Add(this.editModificationsButton);
            this.Controls.Add(this.modTextBox);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Form1";
            this.Text = "Modifications and Glycans";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox modTextBox;
        private System.Windows.Forms.Button editModificationsButton;
        private System.Windows.Forms.TextBox glycanTextBox;
        private System.Windows.Forms.Button editGlycansButton;

    }
}
