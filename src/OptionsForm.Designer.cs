namespace AppManager
{
    partial class OptionsForm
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
            this.folder_label = new System.Windows.Forms.Label();
            this.folder_textBox = new System.Windows.Forms.TextBox();
            this.browse_button = new System.Windows.Forms.Button();
            this.colorScheme_label = new System.Windows.Forms.Label();
            this.colorScheme_comboBox = new System.Windows.Forms.ComboBox();
            this.ok_button = new System.Windows.Forms.Button();
            this.cancel_button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // folder_label
            // 
            this.folder_label.AutoSize = true;
            this.folder_label.Location = new System.Drawing.Point(12, 15);
            this.folder_label.Name = "folder_label";
            this.folder_label.Size = new System.Drawing.Size(108, 17);
            this.folder_label.TabIndex = 0;
            this.folder_label.Text = "Download folder";
            // 
            // folder_textBox
            // 
            this.folder_textBox.Location = new System.Drawing.Point(15, 38);
            this.folder_textBox.Name = "folder_textBox";
            this.folder_textBox.Size = new System.Drawing.Size(300, 23);
            this.folder_textBox.TabIndex = 1;
            // 
            // browse_button
            // 
            this.browse_button.Location = new System.Drawing.Point(325, 36);
            this.browse_button.Name = "browse_button";
            this.browse_button.Size = new System.Drawing.Size(85, 27);
            this.browse_button.TabIndex = 2;
            this.browse_button.Text = "Browse...";
            this.browse_button.UseVisualStyleBackColor = true;
            this.browse_button.Click += new System.EventHandler(this.browse_button_Click);
            // 
            // colorScheme_label
            // 
            this.colorScheme_label.AutoSize = true;
            this.colorScheme_label.Location = new System.Drawing.Point(12, 75);
            this.colorScheme_label.Name = "colorScheme_label";
            this.colorScheme_label.Size = new System.Drawing.Size(131, 17);
            this.colorScheme_label.TabIndex = 3;
            this.colorScheme_label.Text = "Button colour scheme";
            // 
            // colorScheme_comboBox
            // 
            this.colorScheme_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.colorScheme_comboBox.Location = new System.Drawing.Point(15, 98);
            this.colorScheme_comboBox.Name = "colorScheme_comboBox";
            this.colorScheme_comboBox.Size = new System.Drawing.Size(160, 24);
            this.colorScheme_comboBox.TabIndex = 4;
            // 
            // ok_button
            // 
            this.ok_button.Location = new System.Drawing.Point(234, 140);
            this.ok_button.Name = "ok_button";
            this.ok_button.Size = new System.Drawing.Size(85, 27);
            this.ok_button.TabIndex = 5;
            this.ok_button.Text = "OK";
            this.ok_button.UseVisualStyleBackColor = true;
            this.ok_button.Click += new System.EventHandler(this.ok_button_Click);
            // 
            // cancel_button
            // 
            this.cancel_button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel_button.Location = new System.Drawing.Point(325, 140);
            this.cancel_button.Name = "cancel_button";
            this.cancel_button.Size = new System.Drawing.Size(85, 27);
            this.cancel_button.TabIndex = 6;
            this.cancel_button.Text = "Cancel";
            this.cancel_button.UseVisualStyleBackColor = true;
            // 
            // OptionsForm
            // 
            this.AcceptButton = this.ok_button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel_button;
            this.ClientSize = new System.Drawing.Size(424, 181);
            this.Controls.Add(this.folder_label);
            this.Controls.Add(this.folder_textBox);
            this.Controls.Add(this.browse_button);
            this.Controls.Add(this.colorScheme_label);
            this.Controls.Add(this.colorScheme_comboBox);
            this.Controls.Add(this.ok_button);
            this.Controls.Add(this.cancel_button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Preferences";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label folder_label;
        private System.Windows.Forms.TextBox folder_textBox;
        private System.Windows.Forms.Button browse_button;
        private System.Windows.Forms.Label colorScheme_label;
        private System.Windows.Forms.ComboBox colorScheme_comboBox;
        private System.Windows.Forms.Button ok_button;
        private System.Windows.Forms.Button cancel_button;
    }
}
