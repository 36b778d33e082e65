/*
 * Extends SetPasswordDialog with an old-password field above its controls, and copies that entry
 * into stareHeslo whenever the dialog closes, whatever the result. The inherited controls are
 * moved down to make room.
 */
using System.Windows.Forms;

namespace CrmSystems
{
    /// <summary>
    /// SetPasswordDialog se starým heslem; kontroly nového hesla zůstávají v SetPasswordDialog.
    /// </summary>
    class ChangePasswordDialog : SetPasswordDialog
    {
        private Label stareHesloLabel;
        private TextBox stareHesloTextBox;

        public string stareHeslo = "";

        public ChangePasswordDialog()
        {
            InitializeComponent();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            stareHeslo = stareHesloTextBox.Text;
        }

        private void InitializeComponent()
        {
            // SetPasswordDialog is already laid out at the screen font's scale (it was designed at
            // 6x13); its rows move down by one row and the new row gets the same scale.
            System.Drawing.SizeF skala = new System.Drawing.SizeF(this.AutoScaleDimensions.Width / 6F, this.AutoScaleDimensions.Height / 13F);
            int posun = (int)(27 * skala.Height);
            this.stareHesloLabel = new System.Windows.Forms.Label();
            this.stareHesloTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // posun prvků SetPasswordDialogu níže
            // 
            foreach (Control c in this.Controls)
                c.Top += posun;
            // 
            // stareHesloLabel
            // 
            this.stareHesloLabel.AutoSize = true;
            this.stareHesloLabel.Location = new System.Drawing.Point(33, 18);
            this.stareHesloLabel.Name = "stareHesloLabel";
            this.stareHesloLabel.Size = new System.Drawing.Size(64, 13);
            this.stareHesloLabel.TabIndex = 7;
            this.stareHesloLabel.Text = "Staré heslo";
            // 
            // stareHesloTextBox
            // 
            this.stareHesloTextBox.Location = new System.Drawing.Point(103, 15);
            this.stareHesloTextBox.MaxLength = 25;
            this.stareHesloTextBox.Name = "stareHesloTextBox";
            this.stareHesloTextBox.Size = new System.Drawing.Size(130, 20);
            this.stareHesloTextBox.TabIndex = 0;
            this.stareHesloTextBox.UseSystemPasswordChar = true;
            // 
            // ChangePasswordDialog
            // 
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height + posun);
            this.stareHesloLabel.Scale(skala);
            this.stareHesloTextBox.Scale(skala);
            this.Controls.Add(this.stareHesloTextBox);
            this.Controls.Add(this.stareHesloLabel);
            this.Name = "ChangePasswordDialog";
            this.Text = "Změnit heslo";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
