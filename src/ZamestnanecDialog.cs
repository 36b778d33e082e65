/*
 * Modal dialog for creating or editing an employee. To edit, the caller sets the public
 * zamestnanec field before showing the dialog; OnLoad then fills the fields and locks the login.
 * When the dialog is closed with OK, OnFormClosing checks the input and keeps the dialog open at
 * the first failing check. OnFormClosed then copies the fields into zamestnanec, creating a new
 * object if it was null. The role list is filled in the constructor, so it is ready before OnLoad
 * looks for the employee's role.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace CrmSystems
{
    class ZamestnanecDialog : Form
    {
        private Label label1;
        private TextBox loginTextBox;
        private Label label2;
        private TextBox jmenoTextBox;
        private Label label3;
        private TextBox prijmeniTextBox;
        private Button okButton;
        private Button stornoButton;
        private Label label4;
        private Label label5;
        private TextBox emailTextBox;
        private Label label6;
        private TextBox telefonTextBox;
        private Label nepovinneLabel;
        private Label label7;
        private ComboBox roleComboBox;
        private IContainer components = null;
        /// <summary>
        /// Input and output of the dialog: null means a new employee. An existing object is changed
        /// in place on OK and left untouched on Cancel.
        /// </summary>
        public Zamestnanec zamestnanec = null;

        /// <summary>
        /// Dialog pro vytvoření/editaci zaměstnance v aplikaci
        /// </summary>
        public ZamestnanecDialog()
        {
            InitializeComponent();
            foreach (Role r in ZamestnanecControl.NajdiVsechnyRole())
            {
                // Adds whole Role objects; DisplayMember shows Nazev, while the code later reads
                // RoleID straight from the selected item.
                roleComboBox.Items.Add(r);
            }
            roleComboBox.DisplayMember = "Nazev";
            roleComboBox.ValueMember = "RoleID";

            // With no preselection, a new employee cannot pass validation without choosing a role.
            roleComboBox.SelectedIndex = -1;
        }

        #region Initializers
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout sets length limits on the inputs (login 15, names and email 30, phone 9). OK and
        /// Storno carry DialogResult OK and Cancel and act as the Enter and Esc buttons.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZamestnanecDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.loginTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.jmenoTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.prijmeniTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.stornoButton = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.telefonTextBox = new System.Windows.Forms.TextBox();
            this.nepovinneLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.roleComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(33, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Login";
            // 
            // loginTextBox
            // 
            this.loginTextBox.Location = new System.Drawing.Point(87, 25);
            this.loginTextBox.MaxLength = 15;
            this.loginTextBox.Name = "loginTextBox";
            this.loginTextBox.Size = new System.Drawing.Size(130, 20);
            this.loginTextBox.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(43, 73);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Jméno";
            // 
            // jmenoTextBox
            // 
            this.jmenoTextBox.Location = new System.Drawing.Point(87, 70);
            this.jmenoTextBox.MaxLength = 30;
            this.jmenoTextBox.Name = "jmenoTextBox";
            this.jmenoTextBox.Size = new System.Drawing.Size(130, 20);
            this.jmenoTextBox.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(33, 99);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Příjmení";
            // 
            // prijmeniTextBox
            // 
            this.prijmeniTextBox.Location = new System.Drawing.Point(87, 96);
            this.prijmeniTextBox.MaxLength = 30;
            this.prijmeniTextBox.Name = "prijmeniTextBox";
            this.prijmeniTextBox.Size = new System.Drawing.Size(130, 20);
            this.prijmeniTextBox.TabIndex = 6;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(45, 244);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 14;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // stornoButton
            // 
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stornoButton.Location = new System.Drawing.Point(142, 244);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 15;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.Location = new System.Drawing.Point(22, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(174, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Přihlašovací jméno musí být unikátní";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(42, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(39, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Email *";
            // 
            // emailTextBox
            // 
            this.emailTextBox.Location = new System.Drawing.Point(87, 122);
            this.emailTextBox.MaxLength = 30;
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(130, 20);
            this.emailTextBox.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(31, 151);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 13);
            this.label6.TabIndex = 9;
            this.label6.Text = "Telefon *";
            // 
            // telefonTextBox
            // 
            this.telefonTextBox.Location = new System.Drawing.Point(87, 148);
            this.telefonTextBox.MaxLength = 9;
            this.telefonTextBox.Name = "telefonTextBox";
            this.telefonTextBox.Size = new System.Drawing.Size(130, 20);
            this.telefonTextBox.TabIndex = 10;
            // 
            // nepovinneLabel
            // 
            this.nepovinneLabel.AutoSize = true;
            this.nepovinneLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nepovinneLabel.Location = new System.Drawing.Point(22, 224);
            this.nepovinneLabel.Name = "nepovinneLabel";
            this.nepovinneLabel.Size = new System.Drawing.Size(72, 13);
            this.nepovinneLabel.TabIndex = 13;
            this.nepovinneLabel.Text = "*  Nepovinné ";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(52, 177);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(29, 13);
            this.label7.TabIndex = 11;
            this.label7.Text = "Role";
            // 
            // roleComboBox
            // 
            this.roleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.roleComboBox.FormattingEnabled = true;
            this.roleComboBox.Location = new System.Drawing.Point(87, 174);
            this.roleComboBox.Name = "roleComboBox";
            this.roleComboBox.Size = new System.Drawing.Size(130, 21);
            this.roleComboBox.Sorted = true;
            this.roleComboBox.TabIndex = 12;
            // 
            // ZamestnanecDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stornoButton;
            this.ClientSize = new System.Drawing.Size(260, 289);
            this.Controls.Add(this.roleComboBox);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.nepovinneLabel);
            this.Controls.Add(this.telefonTextBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.emailTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.stornoButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.prijmeniTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.jmenoTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.loginTextBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZamestnanecDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Uživatel CRM";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Vypln formulář/dialog v případě editace zaměstnance
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (zamestnanec != null)
            {
                loginTextBox.Text = zamestnanec.Login;
                jmenoTextBox.Text = zamestnanec.Jmeno;
                prijmeniTextBox.Text = zamestnanec.Prijmeni;
                emailTextBox.Text = zamestnanec.Email;
                // Telefon is numeric, so an employee saved with an empty phone (stored as 0) shows
                // "0" here.
                telefonTextBox.Text = zamestnanec.Telefon.ToString();
                // In edit mode the login cannot be changed, since the form states it must be
                // unique.
                loginTextBox.ReadOnly = true;

                foreach (Role r in roleComboBox.Items)
                {
                    // Selects by matching RoleID. If no listed role matches, SelectedIndex stays
                    // -1 and closing with OK will demand a role.
                    if (r.RoleID == zamestnanec.RoleID) roleComboBox.SelectedItem = r;
                }
            }
        }

        /// <summary>
        /// Metoda pro kontrolu uživatelského vstupu před uzavřením formuláře/dialogu
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Validation runs only when closing with a result other than Cancel, and only if
            // nothing has already cancelled the close.
            if (DialogResult == DialogResult.Cancel || e.Cancel) return;

            e.Cancel = false;

            // The checks run in order and only the first failure is reported: its message is
            // shown, its field gets focus and the close is cancelled.
            if (loginTextBox.Text.Length < 3)
            {
                MessageBox.Show("Přihlašovací jméno musí mít minimálně 3 znaky.",
                    "Uživatel CRM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                loginTextBox.Focus();
                e.Cancel = true;
            }
            else if (string.IsNullOrEmpty(jmenoTextBox.Text))
            {
                MessageBox.Show("Nebylo zadáno jméno uživatele.", "Uživatel CRM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                jmenoTextBox.Focus();
                e.Cancel = true;
            }
            else if (string.IsNullOrEmpty(prijmeniTextBox.Text))
            {
                MessageBox.Show("Nebylo zadáno příjmení uživatele.", "Uživatel CRM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                prijmeniTextBox.Focus();
                e.Cancel = true;
            }
            else if (emailTextBox.Text.Length > 0 && !EmailControl.JeEmail(emailTextBox.Text))
            {
                MessageBox.Show("Není zadána validní emailová adresa!", "Uživatel CRM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                emailTextBox.Focus();
                e.Cancel = true;
            }
            else if (telefonTextBox.Text.Length > 0 && !int.TryParse(telefonTextBox.Text, out int telefon))
            {
                MessageBox.Show("Špatně zadané telefonní číslo.", "Uživatel CRM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                telefonTextBox.Focus();
                e.Cancel = true;
            }
            else if(roleComboBox.SelectedIndex == -1)
            {
                MessageBox.Show("Musíte vybrat uživatelskou roli.", "Uživatel CRM", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                roleComboBox.Focus();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Metoda, která po uzavření formuláře/dialogu vytvoří objekt zaměstnance, pokud vše proběhlo korektně
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            // Only OK writes the result, so after Cancel a new-employee dialog leaves zamestnanec
            // null.
            if (DialogResult != DialogResult.OK) return;

            if (zamestnanec == null) zamestnanec = new Zamestnanec();

            zamestnanec.Login = loginTextBox.Text;
            zamestnanec.Jmeno = jmenoTextBox.Text;
            zamestnanec.Prijmeni = prijmeniTextBox.Text;
            zamestnanec.Email = emailTextBox.Text;
            // An empty phone is stored as 0, matching what OnLoad shows as "0".
            if (string.IsNullOrEmpty(telefonTextBox.Text))
                zamestnanec.Telefon = 0;
            else
                zamestnanec.Telefon = int.Parse(telefonTextBox.Text);
            // Validation has already guaranteed a selected item, so the cast yields a Role here.
            zamestnanec.RoleID = (roleComboBox.SelectedItem as Role).RoleID;
        }
    }
}
