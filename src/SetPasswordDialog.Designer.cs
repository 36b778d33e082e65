namespace CrmSystems
{
	partial class SetPasswordDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetPasswordDialog));
			this.label2 = new System.Windows.Forms.Label();
			this.noveHesloTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.overeniHesloTextBox = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.stornoButton = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(36, 39);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(61, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Nové heslo";
			// 
			// noveHesloTextBox
			// 
			this.noveHesloTextBox.Location = new System.Drawing.Point(103, 36);
			this.noveHesloTextBox.MaxLength = 25;
			this.noveHesloTextBox.Name = "noveHesloTextBox";
			this.noveHesloTextBox.Size = new System.Drawing.Size(130, 20);
			this.noveHesloTextBox.TabIndex = 2;
			this.noveHesloTextBox.UseSystemPasswordChar = true;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(50, 66);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(47, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Ověření";
			// 
			// overeniHesloTextBox
			// 
			this.overeniHesloTextBox.Location = new System.Drawing.Point(103, 63);
			this.overeniHesloTextBox.MaxLength = 25;
			this.overeniHesloTextBox.Name = "overeniHesloTextBox";
			this.overeniHesloTextBox.Size = new System.Drawing.Size(130, 20);
			this.overeniHesloTextBox.TabIndex = 4;
			this.overeniHesloTextBox.UseSystemPasswordChar = true;
			// 
			// okButton
			// 
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(39, 107);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(75, 23);
			this.okButton.TabIndex = 5;
			this.okButton.Text = "OK";
			this.okButton.UseVisualStyleBackColor = true;
			// 
			// stornoButton
			// 
			this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.stornoButton.Location = new System.Drawing.Point(144, 107);
			this.stornoButton.Name = "stornoButton";
			this.stornoButton.Size = new System.Drawing.Size(75, 23);
			this.stornoButton.TabIndex = 6;
			this.stornoButton.Text = "Storno";
			this.stornoButton.UseVisualStyleBackColor = true;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label4.Location = new System.Drawing.Point(22, 20);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(165, 13);
			this.label4.TabIndex = 0;
			this.label4.Text = "Heslo musí mít minimálně 5 znaků.";
			// 
			// SetPasswordDialog
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.stornoButton;
			this.ClientSize = new System.Drawing.Size(265, 150);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.stornoButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.overeniHesloTextBox);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.noveHesloTextBox);
			this.Controls.Add(this.label2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetPasswordDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Nastavit heslo";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox noveHesloTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox overeniHesloTextBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button stornoButton;
		private System.Windows.Forms.Label label4;
	}
}
