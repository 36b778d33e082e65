/*
 * A modal Windows Forms dialog for creating or editing one contact person and their address, held
 * in a KontaktniOsobaAdresa. The address is picked through chained combo boxes: kraj, then okres,
 * obec, část obce, and finally PSČ. Each level's SelectionChangeCommitted handler fills the next
 * level from AdresaControl and clears every level below it. To edit, the caller sets konOsoba
 * before showing the form, and OnLoad copies its values into the controls and replays the chain.
 * On OK, OnFormClosing validates the fields and can block the close; OnFormClosed then writes the
 * values back into konOsoba.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CrmSystems
{
    /// <summary>
    /// dialogové okno pro přidávání a úpravu kontaktních osob
    /// </summary>
    class KontaktniOsobaDialog : Form
    {
        private Button okButton;
        private Button stornoButton;
        private Label nepovinneLabel;
        private GroupBox kontaktniOsobaGroupBox;
        private GroupBox adresaGroupBox;
        private TextBox telefonTextBox;
        private Label label4;
        private TextBox emailTextBox;
        private Label label3;
        private TextBox prijmeniTextBox;
        private Label label2;
        private TextBox jmenoTextBox;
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
        private Label label13;
        private TextBox poziceTextBox;
        private IContainer components = null;
        /// <summary>
        /// Input and output of the dialog: null means a new contact, otherwise the object to edit.
        /// After closing with OK it holds the result, as a newly created instance if it was null.
        /// With Storno it is left unchanged.
        /// </summary>
        public KontaktniOsobaAdresa konOsoba = null;

        /// <summary>
        /// Only the region list is loaded here; the lower combo boxes stay empty until a region is
        /// committed, either by the user or by the replay in OnLoad.
        /// </summary>
        public KontaktniOsobaDialog()
        {
            InitializeComponent();

            krajComboBox.BeginUpdate();
            try
            {

                foreach (Kraj k in AdresaControl.NajdiVsechnyKraje())
                {
                    krajComboBox.Items.Add(k);
                }
                krajComboBox.DisplayMember = "NazKraje";
                krajComboBox.ValueMember = "KodKraje";
            }
            finally
            {
                krajComboBox.EndUpdate();
            }
            // No region is preselected, so a new contact starts with an empty address chain.
            krajComboBox.SelectedIndex = -1;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            /* pokud editujeme, naplňíme data do formuláře*/
            if (konOsoba != null)
            {
                jmenoTextBox.Text = konOsoba.Jmeno;
                prijmeniTextBox.Text = konOsoba.Prijmeni;
                poziceTextBox.Text = konOsoba.Pozice;
                emailTextBox.Text = konOsoba.Email;
                // A stored phone of 0 means no phone, so the box stays empty; OnFormClosed maps an
                // empty box back to 0.
                if (konOsoba.Telefon != 0)
                    telefonTextBox.Text = konOsoba.Telefon.ToString();
                poznamkaTextBox.Text = konOsoba.Poznamka;
                uliceTextBox.Text = konOsoba.Ulice;
                cpTextBox.Text = konOsoba.CP.ToString();

                // Linear search for the stored region code. If nothing matches, the selection
                // stays empty and the handler call below clears all lower lists, so the later
                // loops find no items.
                foreach (Kraj k in krajComboBox.Items)
                {
                    if (k.KodKraje == konOsoba.KodKraje)
                        krajComboBox.SelectedItem = k;
                }
                // Setting SelectedItem from code does not raise SelectionChangeCommitted, so the
                // handler is called directly to load the districts. The handlers ignore sender and
                // e, which makes null arguments acceptable.
                krajComboBox_SelectionChangeCommitted(null, null);

                foreach (Okres o in okresComboBox.Items)
                {
                    if (o.KodOkresu == konOsoba.KodOkresu)
                        okresComboBox.SelectedItem = o;
                }
                okresComboBox_SelectionChangeCommitted(null, null);

                foreach (Obec o in obecComboBox.Items)
                {
                    if (o.KodObce == konOsoba.KodObce)
                        obecComboBox.SelectedItem = o;
                }
                obecComboBox_SelectionChangeCommitted(null, null);

                foreach (CObce c in cobecComboBox.Items)
                {
                    if (c.KodCObce == konOsoba.KodCObce)
                        cobecComboBox.SelectedItem = c;
                }
                cobecComboBox_SelectionChangeCommitted(null, null);

                // PSČ is the last level, so no handler call follows this loop.
                foreach (Psc p in pscComboBox.Items)
                {
                    if (p.PSC == konOsoba.PSC)
                        pscComboBox.SelectedItem = p;
                }
            }
        }

        /// <summary>
        /// base runs first, so any subscriber that already cancelled, or a Storno/Esc close, skips
        /// validation.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            /* jestliže je storno, kontroly jsou zbytečné*/
            if (DialogResult == DialogResult.Cancel || e.Cancel)
                return;
            e.Cancel = false;
            // i and j only receive the TryParse outputs; the parsed values are read again in
            // OnFormClosed.
            int i, j;

            /*kontroly vstupních polí*/


            /*jméno*/
            if (string.IsNullOrEmpty(jmenoTextBox.Text))
            {
                MessageBox.Show("Není zadáno jméno.", "CRM - kontaktní osoba",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                jmenoTextBox.Focus();
                e.Cancel = true;
            }
            /*příjmení*/
            else if (prijmeniTextBox.Text.Length < 3)
            {
                MessageBox.Show("Příjmení musí mít minimálně 3 znaky.", "CRM - kontaktní osoba",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                prijmeniTextBox.Focus();
                e.Cancel = true;

            }
            /*email*/
            else if (emailTextBox.Text.Length > 0 && !EmailControl.JeEmail(emailTextBox.Text))
            {
                MessageBox.Show("Není zadána validní emailová adresa!", "CRM - kontaktní osoba",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                emailTextBox.Focus();
                e.Cancel = true;
            }
            /*telefon*/
            else if ((telefonTextBox.Text.Length > 0 && !int.TryParse(telefonTextBox.Text, out i)))
            {
                MessageBox.Show("Špatně zadané telefonní číslo.", "CRM - kontaktní osoba",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                telefonTextBox.Focus();
                e.Cancel = true;
            }
            /*ulice*/
            else if (string.IsNullOrEmpty(uliceTextBox.Text))
            {
                MessageBox.Show("Není zadána ulice.", "CRM - kontaktní osoba",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                uliceTextBox.Focus();
                e.Cancel = true;
            }
            /*CP*/
            else if ((!int.TryParse(cpTextBox.Text, out j)))
            {
                MessageBox.Show("Špatně zadané číslo popisné.", "CRM - kontaktní osoba",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                cpTextBox.Focus();
                e.Cancel = true;
            }
            /*adresa*/
            else if (pscComboBox.SelectedIndex == -1)
            {
                MessageBox.Show("Musíte nastavit adresu.", "CRM - kontaktní osoba",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
                pscComboBox.Focus();
                e.Cancel = true;
            }

        }

        /// <summary>
        /// This runs only after OnFormClosing let the form close, so with OK the phone and house
        /// number text have already passed TryParse. The int.Parse calls below rely on that order.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            /*aktualizace*/
            if (DialogResult == DialogResult.OK)
            {
                // A null konOsoba means add mode, so a fresh object receives the values.
                if (konOsoba == null)
                    konOsoba = new KontaktniOsobaAdresa();

                konOsoba.Jmeno = jmenoTextBox.Text;
                konOsoba.Prijmeni = prijmeniTextBox.Text;
                konOsoba.Pozice = poziceTextBox.Text;
                konOsoba.Email = emailTextBox.Text;
                if (string.IsNullOrEmpty(telefonTextBox.Text))
                    konOsoba.Telefon = 0;
                else
                    konOsoba.Telefon = int.Parse(telefonTextBox.Text);
                konOsoba.Poznamka = poznamkaTextBox.Text;
                konOsoba.Ulice = uliceTextBox.Text;
                konOsoba.CP = int.Parse(cpTextBox.Text);
                // Only the selected Psc item is stored. It supplies both the postal code and the
                // část obce code for the saved address.
                if (pscComboBox.SelectedItem != null)
                {
                    konOsoba.PSC = (pscComboBox.SelectedItem as Psc).PSC;
                    konOsoba.KodCObce = (pscComboBox.SelectedItem as Psc).KodCObce;
                }
            }
        }

        /// <summary>
        /// Standard disposal of the designer component container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. okButton and stornoButton set DialogResult and act as AcceptButton and
        /// CancelButton, so Enter and Esc close the form with OK or Cancel. That DialogResult is
        /// what OnFormClosing and OnFormClosed test. Labels ending in "*" mark the optional fields
        /// named by nepovinneLabel.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(KontaktniOsobaDialog));
            this.okButton = new System.Windows.Forms.Button();
            this.stornoButton = new System.Windows.Forms.Button();
            this.nepovinneLabel = new System.Windows.Forms.Label();
            this.kontaktniOsobaGroupBox = new System.Windows.Forms.GroupBox();
            this.label13 = new System.Windows.Forms.Label();
            this.poziceTextBox = new System.Windows.Forms.TextBox();
            this.poznamkaTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.telefonTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.prijmeniTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.jmenoTextBox = new System.Windows.Forms.TextBox();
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
            this.kontaktniOsobaGroupBox.SuspendLayout();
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
            // kontaktniOsobaGroupBox
            // 
            this.kontaktniOsobaGroupBox.Controls.Add(this.label13);
            this.kontaktniOsobaGroupBox.Controls.Add(this.poziceTextBox);
            this.kontaktniOsobaGroupBox.Controls.Add(this.poznamkaTextBox);
            this.kontaktniOsobaGroupBox.Controls.Add(this.label5);
            this.kontaktniOsobaGroupBox.Controls.Add(this.telefonTextBox);
            this.kontaktniOsobaGroupBox.Controls.Add(this.label4);
            this.kontaktniOsobaGroupBox.Controls.Add(this.emailTextBox);
            this.kontaktniOsobaGroupBox.Controls.Add(this.label3);
            this.kontaktniOsobaGroupBox.Controls.Add(this.prijmeniTextBox);
            this.kontaktniOsobaGroupBox.Controls.Add(this.label2);
            this.kontaktniOsobaGroupBox.Controls.Add(this.jmenoTextBox);
            this.kontaktniOsobaGroupBox.Controls.Add(this.label1);
            this.kontaktniOsobaGroupBox.Location = new System.Drawing.Point(12, 12);
            this.kontaktniOsobaGroupBox.Name = "kontaktniOsobaGroupBox";
            this.kontaktniOsobaGroupBox.Size = new System.Drawing.Size(200, 220);
            this.kontaktniOsobaGroupBox.TabIndex = 0;
            this.kontaktniOsobaGroupBox.TabStop = false;
            this.kontaktniOsobaGroupBox.Text = "Kontaktní osoba";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 74);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(46, 13);
            this.label13.TabIndex = 4;
            this.label13.Text = "Pozice *";
            // 
            // poziceTextBox
            // 
            this.poziceTextBox.Location = new System.Drawing.Point(64, 71);
            this.poziceTextBox.Name = "poziceTextBox";
            this.poziceTextBox.Size = new System.Drawing.Size(130, 20);
            this.poziceTextBox.TabIndex = 5;
            // 
            // poznamkaTextBox
            // 
            this.poznamkaTextBox.Location = new System.Drawing.Point(24, 166);
            this.poznamkaTextBox.MaxLength = 100;
            this.poznamkaTextBox.Multiline = true;
            this.poznamkaTextBox.Name = "poznamkaTextBox";
            this.poznamkaTextBox.Size = new System.Drawing.Size(170, 40);
            this.poznamkaTextBox.TabIndex = 11;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 150);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Poznámka *";
            // 
            // telefonTextBox
            // 
            this.telefonTextBox.Location = new System.Drawing.Point(64, 123);
            this.telefonTextBox.MaxLength = 13;
            this.telefonTextBox.Name = "telefonTextBox";
            this.telefonTextBox.Size = new System.Drawing.Size(130, 20);
            this.telefonTextBox.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(8, 126);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 13);
            this.label4.TabIndex = 8;
            this.label4.Text = "Telefon *";
            // 
            // emailTextBox
            // 
            this.emailTextBox.Location = new System.Drawing.Point(64, 97);
            this.emailTextBox.MaxLength = 30;
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(130, 20);
            this.emailTextBox.TabIndex = 7;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 100);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Email *";
            // 
            // prijmeniTextBox
            // 
            this.prijmeniTextBox.Location = new System.Drawing.Point(64, 45);
            this.prijmeniTextBox.MaxLength = 50;
            this.prijmeniTextBox.Name = "prijmeniTextBox";
            this.prijmeniTextBox.Size = new System.Drawing.Size(130, 20);
            this.prijmeniTextBox.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Příjmení";
            // 
            // jmenoTextBox
            // 
            this.jmenoTextBox.Location = new System.Drawing.Point(64, 19);
            this.jmenoTextBox.MaxLength = 50;
            this.jmenoTextBox.Name = "jmenoTextBox";
            this.jmenoTextBox.Size = new System.Drawing.Size(130, 20);
            this.jmenoTextBox.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Jméno";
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
            // KontaktniOsobaDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stornoButton;
            this.ClientSize = new System.Drawing.Size(430, 310);
            this.Controls.Add(this.adresaGroupBox);
            this.Controls.Add(this.kontaktniOsobaGroupBox);
            this.Controls.Add(this.nepovinneLabel);
            this.Controls.Add(this.stornoButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KontaktniOsobaDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CRM - kontaktní osoba";
            this.kontaktniOsobaGroupBox.ResumeLayout(false);
            this.kontaktniOsobaGroupBox.PerformLayout();
            this.adresaGroupBox.ResumeLayout(false);
            this.adresaGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// After a region changes, this reloads the districts for its code and then empties obec,
        /// část obce and PSČ, so no stale lower choice survives.
        /// </summary>
        private void krajComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            okresComboBox.Items.Clear();
            // ResetText clears the shown text left over from the previous selection.
            okresComboBox.ResetText();
            if (krajComboBox.SelectedItem != null)
            {
                okresComboBox.BeginUpdate();
                try
                {
                    // The cast cannot fail, because only Kraj objects are ever added to this list.
                    foreach (Okres o in AdresaControl.KrajNajdiOkresy((krajComboBox.SelectedItem as Kraj).KodKraje))
                    {
                        okresComboBox.Items.Add(o);
                    }
                    okresComboBox.DisplayMember = "NazOkresu";
                    okresComboBox.ValueMember = "KodOkresu";
                }
                finally
                {
                    okresComboBox.EndUpdate();
                }
            }
            // The user must pick a district explicitly; nothing is preselected even when only one
            // district exists.
            okresComboBox.SelectedIndex = -1;
            obecComboBox.Items.Clear();
            obecComboBox.ResetText();
            obecComboBox.SelectedIndex = -1;
            cobecComboBox.Items.Clear();
            cobecComboBox.ResetText();
            cobecComboBox.SelectedIndex = -1;
            pscComboBox.Items.Clear();
            pscComboBox.ResetText();
            pscComboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Same pattern one level down: loads the obce of the selected okres and clears část obce
        /// and PSČ.
        /// </summary>
        private void okresComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            obecComboBox.Items.Clear();
            obecComboBox.ResetText();
            if (okresComboBox.SelectedItem != null)
            {
                obecComboBox.BeginUpdate();
                try
                {
                    foreach (Obec o in AdresaControl.OkresNajdiObce((okresComboBox.SelectedItem as Okres).KodOkresu))
                    {
                        obecComboBox.Items.Add(o);
                    }
                    obecComboBox.DisplayMember = "NazObce";
                    obecComboBox.ValueMember = "KodObce";
                }
                finally
                {
                    obecComboBox.EndUpdate();
                }
            }
            obecComboBox.SelectedIndex = -1;
            cobecComboBox.Items.Clear();
            cobecComboBox.ResetText();
            cobecComboBox.SelectedIndex = -1;
            pscComboBox.Items.Clear();
            pscComboBox.ResetText();
            pscComboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Loads the části obce of the selected obec and clears the PSČ list.
        /// </summary>
        private void obecComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            cobecComboBox.Items.Clear();
            cobecComboBox.ResetText();
            if (obecComboBox.SelectedItem != null)
            {
                cobecComboBox.BeginUpdate();
                try
                {
                    foreach (CObce c in AdresaControl.ObecNajdiCObce((obecComboBox.SelectedItem as Obec).KodObce))
                    {
                        cobecComboBox.Items.Add(c);
                    }
                    cobecComboBox.DisplayMember = "NazCObce";
                    cobecComboBox.ValueMember = "KodCObce";
                }
                finally
                {
                    cobecComboBox.EndUpdate();
                }
            }
            cobecComboBox.SelectedIndex = -1;
            pscComboBox.Items.Clear();
            pscComboBox.ResetText();
            pscComboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// This is the last link in the chain: it loads the postal codes of the selected část obce.
        /// </summary>
        private void cobecComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            pscComboBox.Items.Clear();
            pscComboBox.ResetText();
            if (cobecComboBox.SelectedItem != null)
            {
                pscComboBox.BeginUpdate();
                try
                {
                    foreach (Psc p in AdresaControl.CObceNajdiPsc((cobecComboBox.SelectedItem as CObce).KodCObce))
                    {
                        pscComboBox.Items.Add(p);
                    }
                    pscComboBox.DisplayMember = "PSC";
                    // ValueMember is set, but OnFormClosed reads the selected Psc object directly
                    // rather than SelectedValue.
                    pscComboBox.ValueMember = "KodCObce";
                }
                finally
                {
                    pscComboBox.EndUpdate();
                }
            }
            pscComboBox.SelectedIndex = -1;
        }

    }
}
