/*
 * A modal WinForms dialog that creates or edits one customer with an address, reading from and
 * writing to the public zakaznik field. The address is picked through five dependent combo boxes
 * (kraj, okres, obec, cobec, psc), each filled from AdresaControl by the handler of the combo
 * above it. OnLoad copies an existing zakaznik into the controls and replays that cascade by
 * calling the handlers directly. OnFormClosing validates the input and keeps the dialog open on
 * the first failure. OnFormClosed then writes the values back only when the result is OK, creating
 * a new ZakaznikAdresa if none was supplied.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace CrmSystems
{
    internal class ZakaznikDialog : Form
    {
        private Button okButton;
        private Button stornoButton;
        private Label nepovinneLabel;
        private GroupBox zakaznikGroupBox;
        private GroupBox adresaGroupBox;
        private TextBox telefonTextBox;
        private Label label4;
        private TextBox emailTextBox;
        private Label label3;
        private TextBox icoTextBox;
        private Label label2;
        private TextBox nazevTextBox;
        private Label label1;
        private TextBox poznamkaTextBox;
        private Label label5;
        private TextBox cpTextBox;
        private Label label7;
        private TextBox uliceTextBox;
        private Label label6;
        private ComboBox okresComboBox;
        private Label label9;
        private ComboBox krajComboBox;
        private Label label8;
        private ComboBox pscComboBox;
        private Label label12;
        private ComboBox cobecComboBox;
        private Label label11;
        private ComboBox obecComboBox;
        private Label label10;



        /// <summary>
        /// Shared input and output of the dialog: set it before the form loads to prefill the
        /// controls, and read it after an OK close. It is updated in place, or created in
        /// OnFormClosed if still null.
        /// </summary>
        public ZakaznikAdresa zakaznik = null;

        private System.ComponentModel.IContainer components = null;


        public ZakaznikDialog()
        {
            this.InitializeComponent();

            // BeginUpdate/EndUpdate stops the list from redrawing once per added region, and the
            // finally block restores drawing even if the lookup throws.
            this.krajComboBox.BeginUpdate();
            try
            {
                foreach (Kraj kraj in AdresaControl.NajdiVsechnyKraje())
                {
                    this.krajComboBox.Items.Add(kraj);
                }

                // These strings must match property names on Kraj; if a name does not match, the
                // combo falls back to each item's ToString for its text.
                this.krajComboBox.DisplayMember = "NazKraje";
                this.krajComboBox.ValueMember = "KodKraje";
            }
            finally
            {
                this.krajComboBox.EndUpdate();
            }

            // No region is preselected, so okres and the lower combos stay empty until the user
            // commits a choice.
            this.krajComboBox.SelectedIndex = -1;

        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (this.zakaznik != null)
            {
                this.nazevTextBox.Text = this.zakaznik.Nazev;

                // Zero stands for "not given", so the box is left empty instead of showing "0".
                // OnFormClosed stores 0 for an empty box, so the value round-trips; the same
                // applies to Telefon below.
                if (this.zakaznik.ICO != 0)
                    this.icoTextBox.Text = this.zakaznik.ICO.ToString();

                this.emailTextBox.Text = this.zakaznik.Email;

                if (this.zakaznik.Telefon != 0)
                    this.telefonTextBox.Text = this.zakaznik.Telefon.ToString();

                this.poznamkaTextBox.Text = this.zakaznik.Poznamka;
                this.uliceTextBox.Text = this.zakaznik.Ulice;
                // The house number is required, so it is shown even when it is 0.
                this.cpTextBox.Text = this.zakaznik.CP.ToString();

                // The loop has no break, so if two items share the code, the last one wins. If
                // none match, nothing is selected.
                foreach (Kraj kraj in this.krajComboBox.Items)
                    if (kraj.KodKraje == this.zakaznik.KodKraje)
                        this.krajComboBox.SelectedItem = kraj;

                // Setting SelectedItem in code does not raise SelectionChangeCommitted, so the
                // handler is called by hand. It ignores sender and e, so null is passed. This
                // order is required: each following loop searches the items that the previous call
                // just loaded. If the kraj code is not found, the okres list stays empty, every
                // later match fails, and no PSC ends up selected.
                this.krajComboBox_SelectionChangeCommitted(null, null);

                foreach (Okres okres in this.okresComboBox.Items)
                    if (okres.KodOkresu == this.zakaznik.KodOkresu)
                        this.okresComboBox.SelectedItem = okres;

                this.okresComboBox_SelectionChangeCommitted(null, null);

                foreach (Obec obec in this.obecComboBox.Items)
                    if (obec.KodObce == this.zakaznik.KodObce)
                        this.obecComboBox.SelectedItem = obec;

                this.obecComboBox_SelectionChangeCommitted(null, null);

                foreach (CObce cObce in this.cobecComboBox.Items)
                    if (cObce.KodCObce == this.zakaznik.KodCObce)
                        this.cobecComboBox.SelectedItem = cObce;

                this.cobecComboBox_SelectionChangeCommitted(null, null);

                // PSC is the last level, so no handler call follows it.
                foreach (Psc psc in this.pscComboBox.Items)
                    if (psc.PSC == this.zakaznik.PSC)
                        this.pscComboBox.SelectedItem = psc;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Validation is skipped when the dialog is cancelled or another handler has already
            // cancelled the close.
            base.OnFormClosing(e);

            if (this.DialogResult == DialogResult.Cancel || e.Cancel == true)
                return;

            e.Cancel = false;

            // The checks run in a fixed order and stop at the first failure. Each failure shows a
            // message, focuses the offending field and sets e.Cancel so the dialog stays open. For
            // example, a name of "AB" (2 characters) is rejected.
            if (this.nazevTextBox.Text.Length < 3)
            {
                MessageBox.Show("Název zákazníka musí mít minimálně 3 znaky.", "Zákazník CRM", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.nazevTextBox.Focus();
                e.Cancel = true;
            }
            else if (this.icoTextBox.Text.Length > 0 && (Int32.TryParse(this.icoTextBox.Text, out int ico) == false))
            {
                // ICO is optional, but non-empty text must parse as Int32; the box's MaxLength
                // limits it to 8 characters.
                MessageBox.Show("Špatně zadané IČO.", "Zákazník CRM", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.icoTextBox.Focus();
                e.Cancel = true;
            }
            else if (this.emailTextBox.Text.Length > 0 && (EmailControl.JeEmail(this.emailTextBox.Text) == false))
            {
                MessageBox.Show("Není zadána validní emailová adresa!", "Zákazník CRM", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.emailTextBox.Focus();
                e.Cancel = true;
            }
            else if (this.telefonTextBox.Text.Length > 0 && (Int32.TryParse(this.telefonTextBox.Text, out int telefon) == false))
            {
                // The box allows 13 characters, but any value above 2147483647, such as a 12-digit
                // number, fails Int32.TryParse and lands here.
                MessageBox.Show("Špatně zadané telefonní číslo.", "Zákazník CRM", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.telefonTextBox.Focus();
                e.Cancel = true;
            }
            else if (string.IsNullOrEmpty(this.uliceTextBox.Text))
            {
                MessageBox.Show("Není zadána ulice.", "Zákazník CRM", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.uliceTextBox.Focus();
                e.Cancel = true;
            }
            else if (Int32.TryParse(this.cpTextBox.Text, out int cp) == false)
            {
                // An empty house number also fails TryParse, so this field is effectively
                // required.
                MessageBox.Show("Špatně zadané číslo popisné.", "Zákazník CRM", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.cpTextBox.Focus();
                e.Cancel = true;
            }
            else if (this.pscComboBox.SelectedIndex == -1)
            {
                // Only the PSC combo is checked. PSC items are loaded only after a cobec is
                // chosen, and any change higher up clears them, so a selected PSC implies the
                // whole chain was picked.
                MessageBox.Show("Musíte nastavit adresu.", "Zákazník CRM", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.pscComboBox.Focus();
                e.Cancel = true;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            if (this.DialogResult == DialogResult.OK)
            {
                // A null zakaznik means the dialog was used to create a new customer.
                if (this.zakaznik == null)
                    this.zakaznik = new ZakaznikAdresa();

                this.zakaznik.Nazev = this.nazevTextBox.Text;

                if (string.IsNullOrEmpty(this.icoTextBox.Text))
                    this.zakaznik.ICO = 0;
                else
                    this.zakaznik.ICO = Int32.Parse(this.icoTextBox.Text);

                this.zakaznik.Email = this.emailTextBox.Text;

                if (string.IsNullOrEmpty(this.telefonTextBox.Text))
                    this.zakaznik.Telefon = 0;
                else
                    this.zakaznik.Telefon = Int32.Parse(this.telefonTextBox.Text);

                this.zakaznik.Poznamka = this.poznamkaTextBox.Text;
                this.zakaznik.Ulice = this.uliceTextBox.Text;
                this.zakaznik.CP = Int32.Parse(this.cpTextBox.Text);

                if (this.pscComboBox.SelectedItem != null)
                {
                    // The selected Psc item supplies both the postal code and the
                    // part-of-municipality code.
                    this.zakaznik.PSC = (this.pscComboBox.SelectedItem as Psc).PSC;
                    this.zakaznik.KodCObce = (this.pscComboBox.SelectedItem as Psc).KodCObce;
                }
            }
        }

        private void krajComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The okres list and every level below it are cleared first, so no choice from a
            // previously selected region survives. ResetText also clears the displayed text.
            this.okresComboBox.Items.Clear();
            this.okresComboBox.ResetText();
            
            // SelectedItem is null when OnLoad found no matching region; in that case the method
            // only clears the lower levels.
            if (this.krajComboBox.SelectedItem != null)
            {
                this.okresComboBox.BeginUpdate();
                try
                {
                    foreach (Okres okres in AdresaControl.KrajNajdiOkresy((this.krajComboBox.SelectedItem as Kraj).KodKraje))
                    {
                        this.okresComboBox.Items.Add(okres);
                    }
                    this.okresComboBox.DisplayMember = "NazOkresu";
                    this.okresComboBox.ValueMember = "KodOkresu";
                }
                finally
                {
                    this.okresComboBox.EndUpdate();
                }
            }

            this.okresComboBox.SelectedIndex = -1;

            this.obecComboBox.Items.Clear();
            this.obecComboBox.ResetText();

            this.obecComboBox.SelectedIndex = -1;

            this.cobecComboBox.Items.Clear();
            this.cobecComboBox.ResetText();

            this.cobecComboBox.SelectedIndex = -1;

            this.pscComboBox.Items.Clear();
            this.pscComboBox.ResetText();

            this.pscComboBox.SelectedIndex = -1;
        }

        private void okresComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // This handler works like the kraj handler one level down: it reloads the
            // municipalities for the chosen district and clears cobec and psc.
            this.obecComboBox.Items.Clear();
            this.obecComboBox.ResetText();

            if (this.okresComboBox.SelectedItem != null)
            {
                this.obecComboBox.BeginUpdate();
                try
                {
                    foreach (Obec obec in AdresaControl.OkresNajdiObce((this.okresComboBox.SelectedItem as Okres).KodOkresu))
                    {
                        this.obecComboBox.Items.Add(obec);
                    }
                    this.obecComboBox.DisplayMember = "NazObce";
                    this.obecComboBox.ValueMember = "KodObce";
                }
                finally
                {
                    this.obecComboBox.EndUpdate();
                }
            }

            this.obecComboBox.SelectedIndex = -1;

            this.cobecComboBox.Items.Clear();
            this.cobecComboBox.ResetText();

            this.cobecComboBox.SelectedIndex = -1;

            this.pscComboBox.Items.Clear();
            this.pscComboBox.ResetText();

            this.pscComboBox.SelectedIndex = -1;
        }

        private void obecComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Reloads the parts of the chosen municipality and clears the PSC list, so a code from
            // another municipality cannot stay selected.
            this.cobecComboBox.Items.Clear();
            this.cobecComboBox.ResetText();

            if (this.obecComboBox.SelectedItem != null)
            {
                this.cobecComboBox.BeginUpdate();
                try
                {
                    foreach (CObce cObce in AdresaControl.ObecNajdiCObce((this.obecComboBox.SelectedItem as Obec).KodObce))
                    {
                        this.cobecComboBox.Items.Add(cObce);
                    }
                    this.cobecComboBox.DisplayMember = "NazCObce";
                    this.cobecComboBox.ValueMember = "KodCObce";
                }
                finally
                {
                    this.cobecComboBox.EndUpdate();
                }
            }

            this.cobecComboBox.SelectedIndex = -1;

            this.pscComboBox.Items.Clear();
            this.pscComboBox.ResetText();

            this.pscComboBox.SelectedIndex = -1;
        }

        private void cobecComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Fills the final level, the postal codes for the chosen part of the municipality.
            // OnFormClosing requires a selection from this list.
            this.pscComboBox.Items.Clear();
            this.pscComboBox.ResetText();

            if (this.cobecComboBox.SelectedItem != null)
            {
                this.pscComboBox.BeginUpdate();
                try
                {
                    foreach (Psc psc in AdresaControl.CObceNajdiPsc((this.cobecComboBox.SelectedItem as CObce).KodCObce))
                    {
                        this.pscComboBox.Items.Add(psc);
                    }
                    this.pscComboBox.DisplayMember = "PSC";
                    // KodCObce is used as the value member because OnFormClosed reads both PSC and
                    // KodCObce from the selected item.
                    this.pscComboBox.ValueMember = "KodCObce";
                }
                finally
                {
                    this.pscComboBox.EndUpdate();
                }
            }

            this.pscComboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components; it is disposed only on an explicit
            // Dispose, not during finalization.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZakaznikDialog));
            this.okButton = new System.Windows.Forms.Button();
            this.stornoButton = new System.Windows.Forms.Button();
            this.nepovinneLabel = new System.Windows.Forms.Label();
            this.zakaznikGroupBox = new System.Windows.Forms.GroupBox();
            this.poznamkaTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.telefonTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.icoTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nazevTextBox = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.adresaGroupBox = new System.Windows.Forms.GroupBox();
            this.pscComboBox = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cobecComboBox = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.obecComboBox = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.okresComboBox = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.krajComboBox = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cpTextBox = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.uliceTextBox = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.zakaznikGroupBox.SuspendLayout();
            this.adresaGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(127, 271);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 3;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // stornoButton
            // 
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stornoButton.Location = new System.Drawing.Point(224, 271);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 4;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // nepovinneLabel
            // 
            this.nepovinneLabel.AutoSize = true;
            this.nepovinneLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nepovinneLabel.Location = new System.Drawing.Point(12, 256);
            this.nepovinneLabel.Name = "nepovinneLabel";
            this.nepovinneLabel.Size = new System.Drawing.Size(72, 13);
            this.nepovinneLabel.TabIndex = 2;
            this.nepovinneLabel.Text = "*  Nepovinné ";
            // 
            // zakaznikGroupBox
            // 
            this.zakaznikGroupBox.Controls.Add(this.poznamkaTextBox);
            this.zakaznikGroupBox.Controls.Add(this.label5);
            this.zakaznikGroupBox.Controls.Add(this.telefonTextBox);
            this.zakaznikGroupBox.Controls.Add(this.label4);
            this.zakaznikGroupBox.Controls.Add(this.emailTextBox);
            this.zakaznikGroupBox.Controls.Add(this.label3);
            this.zakaznikGroupBox.Controls.Add(this.icoTextBox);
            this.zakaznikGroupBox.Controls.Add(this.label2);
            this.zakaznikGroupBox.Controls.Add(this.nazevTextBox);
            this.zakaznikGroupBox.Controls.Add(this.label1);
            this.zakaznikGroupBox.Location = new System.Drawing.Point(12, 12);
            this.zakaznikGroupBox.Name = "zakaznikGroupBox";
            this.zakaznikGroupBox.Size = new System.Drawing.Size(200, 220);
            this.zakaznikGroupBox.TabIndex = 0;
            this.zakaznikGroupBox.TabStop = false;
            this.zakaznikGroupBox.Text = "Zákazník";
            // 
            // poznamkaTextBox
            // 
            this.poznamkaTextBox.Location = new System.Drawing.Point(24, 155);
            this.poznamkaTextBox.MaxLength = 100;
            this.poznamkaTextBox.Multiline = true;
            this.poznamkaTextBox.Name = "poznamkaTextBox";
            this.poznamkaTextBox.Size = new System.Drawing.Size(170, 40);
            this.poznamkaTextBox.TabIndex = 9;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Poznámka *";
            // 
            // telefonTextBox
            // 
            this.telefonTextBox.Location = new System.Drawing.Point(64, 97);
            this.telefonTextBox.MaxLength = 13;
            this.telefonTextBox.Name = "telefonTextBox";
            this.telefonTextBox.Size = new System.Drawing.Size(130, 20);
            this.telefonTextBox.TabIndex = 7;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 100);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Telefon *";
            // 
            // emailTextBox
            // 
            this.emailTextBox.Location = new System.Drawing.Point(64, 71);
            this.emailTextBox.MaxLength = 30;
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(130, 20);
            this.emailTextBox.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 74);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Email *";
            // 
            // icoTextBox
            // 
            this.icoTextBox.Location = new System.Drawing.Point(64, 45);
            this.icoTextBox.MaxLength = 8;
            this.icoTextBox.Name = "icoTextBox";
            this.icoTextBox.Size = new System.Drawing.Size(130, 20);
            this.icoTextBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(26, 46);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(32, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "IČO *";
            // 
            // nazevTextBox
            // 
            this.nazevTextBox.Location = new System.Drawing.Point(64, 19);
            this.nazevTextBox.MaxLength = 50;
            this.nazevTextBox.Name = "nazevTextBox";
            this.nazevTextBox.Size = new System.Drawing.Size(130, 20);
            this.nazevTextBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Název";
            // 
            // adresaGroupBox
            // 
            this.adresaGroupBox.Controls.Add(this.pscComboBox);
            this.adresaGroupBox.Controls.Add(this.label12);
            this.adresaGroupBox.Controls.Add(this.cobecComboBox);
            this.adresaGroupBox.Controls.Add(this.label11);
            this.adresaGroupBox.Controls.Add(this.obecComboBox);
            this.adresaGroupBox.Controls.Add(this.label10);
            this.adresaGroupBox.Controls.Add(this.okresComboBox);
            this.adresaGroupBox.Controls.Add(this.label9);
            this.adresaGroupBox.Controls.Add(this.krajComboBox);
            this.adresaGroupBox.Controls.Add(this.label8);
            this.adresaGroupBox.Controls.Add(this.cpTextBox);
            this.adresaGroupBox.Controls.Add(this.label7);
            this.adresaGroupBox.Controls.Add(this.uliceTextBox);
            this.adresaGroupBox.Controls.Add(this.label6);
            this.adresaGroupBox.Location = new System.Drawing.Point(218, 12);
            this.adresaGroupBox.Name = "adresaGroupBox";
            this.adresaGroupBox.Size = new System.Drawing.Size(200, 220);
            this.adresaGroupBox.TabIndex = 1;
            this.adresaGroupBox.TabStop = false;
            this.adresaGroupBox.Text = "Adresa";
            // 
            // pscComboBox
            // 
            this.pscComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.pscComboBox.FormattingEnabled = true;
            this.pscComboBox.Location = new System.Drawing.Point(73, 185);
            this.pscComboBox.Name = "pscComboBox";
            this.pscComboBox.Size = new System.Drawing.Size(121, 21);
            this.pscComboBox.Sorted = true;
            this.pscComboBox.TabIndex = 13;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(39, 188);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(28, 13);
            this.label12.TabIndex = 12;
            this.label12.Text = "PSČ";
            // 
            // cobecComboBox
            // 
            this.cobecComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobecComboBox.FormattingEnabled = true;
            this.cobecComboBox.Location = new System.Drawing.Point(73, 155);
            this.cobecComboBox.Name = "cobecComboBox";
            this.cobecComboBox.Size = new System.Drawing.Size(121, 21);
            this.cobecComboBox.Sorted = true;
            this.cobecComboBox.TabIndex = 11;
            this.cobecComboBox.SelectionChangeCommitted += new System.EventHandler(this.cobecComboBox_SelectionChangeCommitted);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 158);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(55, 13);
            this.label11.TabIndex = 10;
            this.label11.Text = "Část obce";
            // 
            // obecComboBox
            // 
            this.obecComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.obecComboBox.FormattingEnabled = true;
            this.obecComboBox.Location = new System.Drawing.Point(73, 125);
            this.obecComboBox.Name = "obecComboBox";
            this.obecComboBox.Size = new System.Drawing.Size(121, 21);
            this.obecComboBox.Sorted = true;
            this.obecComboBox.TabIndex = 9;
            this.obecComboBox.SelectionChangeCommitted += new System.EventHandler(this.obecComboBox_SelectionChangeCommitted);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(34, 128);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(33, 13);
            this.label10.TabIndex = 8;
            this.label10.Text = "Obec";
            // 
            // okresComboBox
            // 
            this.okresComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.okresComboBox.FormattingEnabled = true;
            this.okresComboBox.Location = new System.Drawing.Point(73, 98);
            this.okresComboBox.Name = "okresComboBox";
            this.okresComboBox.Size = new System.Drawing.Size(121, 21);
            this.okresComboBox.Sorted = true;
            this.okresComboBox.TabIndex = 7;
            this.okresComboBox.SelectionChangeCommitted += new System.EventHandler(this.okresComboBox_SelectionChangeCommitted);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(32, 101);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 13);
            this.label9.TabIndex = 6;
            this.label9.Text = "Okres";
            // 
            // krajComboBox
            // 
            this.krajComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.krajComboBox.FormattingEnabled = true;
            this.krajComboBox.Location = new System.Drawing.Point(73, 71);
            this.krajComboBox.Name = "krajComboBox";
            this.krajComboBox.Size = new System.Drawing.Size(121, 21);
            this.krajComboBox.Sorted = true;
            this.krajComboBox.TabIndex = 5;
            this.krajComboBox.SelectionChangeCommitted += new System.EventHandler(this.krajComboBox_SelectionChangeCommitted);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(42, 74);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(25, 13);
            this.label8.TabIndex = 4;
            this.label8.Text = "Kraj";
            // 
            // cpTextBox
            // 
            this.cpTextBox.Location = new System.Drawing.Point(74, 45);
            this.cpTextBox.MaxLength = 5;
            this.cpTextBox.Name = "cpTextBox";
            this.cpTextBox.Size = new System.Drawing.Size(120, 20);
            this.cpTextBox.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(47, 48);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(21, 13);
            this.label7.TabIndex = 2;
            this.label7.Text = "ČP";
            // 
            // uliceTextBox
            // 
            this.uliceTextBox.Location = new System.Drawing.Point(74, 19);
            this.uliceTextBox.MaxLength = 30;
            this.uliceTextBox.Name = "uliceTextBox";
            this.uliceTextBox.Size = new System.Drawing.Size(120, 20);
            this.uliceTextBox.TabIndex = 1;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(37, 22);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Ulice";
            // 
            // ZakaznikDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stornoButton;
            this.ClientSize = new System.Drawing.Size(430, 310);
            this.Controls.Add(this.adresaGroupBox);
            this.Controls.Add(this.zakaznikGroupBox);
            this.Controls.Add(this.nepovinneLabel);
            this.Controls.Add(this.stornoButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZakaznikDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Zákazník CRM";
            this.zakaznikGroupBox.ResumeLayout(false);
            this.zakaznikGroupBox.PerformLayout();
            this.adresaGroupBox.ResumeLayout(false);
            this.adresaGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
