/*
 * A modal login dialog that returns the typed login and password through two public fields. OK and
 * Storno close it with the matching DialogResult, and the fields are filled in as the form closes.
 */
using System;
using System.Windows.Forms;

namespace CrmSystems
{
    /// <summary>
    /// Přihlašovací dialog; po OK nese zadané jméno a heslo.
    /// </summary>
    class LoginWindow : Form
    {
        private Label label1;
        private TextBox jmenoTextBox;
        private Label label2;
        private TextBox hesloTextBox;
        private Button okButton;
        private Button stornoButton;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Both are empty until the form closes, so the caller reads them only after ShowDialog
        /// returns.
        /// </summary>
        public string jmeno = "";
        public string heslo = "";

        public LoginWindow()
        {
            InitializeComponent();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            // This runs however the dialog is closed, so the caller must check DialogResult to
            // tell OK from Storno.
            jmeno = jmenoTextBox.Text;
            heslo = hesloTextBox.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoginWindow));
            this.label1 = new System.Windows.Forms.Label();
            this.jmenoTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.hesloTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.stornoButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(30, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Login";
            // 
            // jmenoTextBox
            // 
            this.jmenoTextBox.Location = new System.Drawing.Point(80, 20);
            this.jmenoTextBox.MaxLength = 25;
            this.jmenoTextBox.Name = "jmenoTextBox";
            this.jmenoTextBox.Size = new System.Drawing.Size(130, 20);
            this.jmenoTextBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(30, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Heslo";
            // 
            // hesloTextBox
            // 
            this.hesloTextBox.Location = new System.Drawing.Point(80, 47);
            this.hesloTextBox.MaxLength = 25;
            this.hesloTextBox.Name = "hesloTextBox";
            this.hesloTextBox.Size = new System.Drawing.Size(130, 20);
            this.hesloTextBox.TabIndex = 3;
            this.hesloTextBox.UseSystemPasswordChar = true;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(39, 87);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // stornoButton
            // 
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stornoButton.Location = new System.Drawing.Point(135, 87);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 5;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // LoginWindow
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stornoButton;
            this.ClientSize = new System.Drawing.Size(250, 130);
            this.Controls.Add(this.stornoButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.hesloTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.jmenoTextBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoginWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CRM Systems - přihlášení";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
