/*
 * Shows one customer's contact persons in a list, optionally narrowed by surname, and lets the
 * user add, edit, delete, email or export them to XML. Every change goes through
 * KontaktniOsobaControl and is followed by kontaktniOsobyPrekresli. That method rebuilds the list
 * from storage using the customer passed to the constructor and the last accepted surname filter
 * kept in filtrPrijmeni. Edit, delete and email read the single selected row: its hidden first
 * column carries the contact ID and its fifth cell the email address. The row layout built in
 * kontaktniOsobyPrekresli and the column order in InitializeComponent must therefore stay in step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

namespace CrmSystems
{
    /// <summary>
    /// Zobrazí seznam kontaktních osob pro daného zákazníka s možností filtrace podle příjmení.
    /// </summary>
    internal class KontaktniOsobyWindow : Form
    {
        private ListView kontaktniOsobyListView;
        private ColumnHeader idColumnHeader;
        private ColumnHeader poziceColumnHeader;
        private ColumnHeader jmenoColumnHeader;
        private ColumnHeader prijmeniColumnHeader;
        private ColumnHeader emailColumnHeader;
        private ColumnHeader telefonColumnHeader;
        private Label label1;
        private Label label3;
        private TextBox filtrovaniPrijmeniTextBox;
        private Button filtrujButton;
        private Button vsichniButton;
        private Button poslatMailButton;
        private Button konecButton;
        private Button xmlExportButton;
        private Label label2;
        private Button pridatKontaktButton;
        private Button upravitKontaktButton;
        private Button smazKontaktButton;
        
        /// <summary>
        /// Customer whose contacts are shown; it is set once in the constructor and used for every
        /// lookup, insert and export, and a null here makes the first refresh in the constructor
        /// throw when it reads ZakaznikID.
        /// </summary>
        private Zakaznik zakaznik = null;
        /// <summary>
        /// Surname filter last accepted by filtrujButton_Click; it changes only there and in
        /// vsichniButton_Click, so the list and the XML export keep using it even if the text box
        /// is edited afterwards.
        /// </summary>
        private string filtrPrijmeni = "";
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Contructor pro view kontaktních osob
        /// </summary>
        /// <param name="zak">Zákazník pro kterého se hledají kontaktní osoby</param>
        public KontaktniOsobyWindow(Zakaznik zak)
        {
            // Controls must exist before the refresh below fills the list view, and zakaznik must
            // be set first because the lookup reads its ZakaznikID.
            InitializeComponent();
            zakaznik = zak;
            kontaktniOsobyPrekresli();
        }

        /// <summary>
        /// Aktualizuje seznam kontaktních osob na formuláři
        /// </summary>
        private void kontaktniOsobyPrekresli()
        {
            //filtr pro příjmení
            KontaktniOsobaAdresa[] kontaktniOsoby;
            kontaktniOsoby = KontaktniOsobaControl.NajdiKontaktniOsobu(filtrPrijmeni, zakaznik.ZakaznikID);

            // Clearing first makes each refresh replace all rows; re-enabling undoes the disabled
            // state left by an earlier empty result.
            kontaktniOsobyListView.Items.Clear();
            kontaktniOsobyListView.Enabled = true;

            // položky
            for (int i = 0; i < kontaktniOsoby.Length; i++)
            {
                // Each row starts with six empty subitems so the indexed assignments below can
                // fill them; the order ID, first name, surname, position, email, phone matches the
                // column headers, and the ID and email positions are read back by the button
                // handlers.
                ListViewItem lvi = new ListViewItem(new string[6]);
                lvi.SubItems[0].Text = kontaktniOsoby[i].KontaktniOsobaID.ToString();
                lvi.SubItems[1].Text = kontaktniOsoby[i].Jmeno;
                lvi.SubItems[2].Text = kontaktniOsoby[i].Prijmeni;
                lvi.SubItems[3].Text = kontaktniOsoby[i].Pozice;
                lvi.SubItems[4].Text = kontaktniOsoby[i].Email;

                // A phone value of 0 is shown as an empty cell rather than "0"; any other number
                // is shown as its decimal text.
                if (kontaktniOsoby[i].Telefon == 0)
                {
                    lvi.SubItems[5].Text = "";
                }
                else
                {
                    lvi.SubItems[5].Text = kontaktniOsoby[i].Telefon.ToString();
                }
                kontaktniOsobyListView.Items.Add(lvi);
            }

            // kdyz nic nenaplneno, tak to napise text
            if (kontaktniOsobyListView.Items.Count == 0)
            {
                // With no results a single placeholder row carries the message in the first-name
                // column, and the list is disabled so the user cannot select it and send its empty
                // ID cell to the edit or delete handlers.
                ListViewItem lvi = new ListViewItem(new string[6]);
                lvi.SubItems[1].Text = "Žádný kontakt.";
                kontaktniOsobyListView.Items.Add(lvi);
                kontaktniOsobyListView.Enabled = false;
            }

        }



        /// <summary>
        /// Metoda pro filtrování podle příjmení.
        /// </summary>
        private void filtrujButton_Click(object sender, System.EventArgs e)
        {
            // Accepts an empty box (clearing the filter) or at least three characters; for example
            // "Nov" is applied, while "No" is refused with a message and focus returns to the box,
            // leaving filtrPrijmeni and the list unchanged.
            if (
                filtrovaniPrijmeniTextBox.Text == null || 
                filtrovaniPrijmeniTextBox.Text == "" ||
                filtrovaniPrijmeniTextBox.Text.Length >= 3)
            {
                filtrPrijmeni = filtrovaniPrijmeniTextBox.Text;
                kontaktniOsobyPrekresli();
            }
            else
            {
                MessageBox.Show("Zadejte minimálně 3 znaky pro filtrování.",
                    "CRM - kontaktní osoby",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                filtrovaniPrijmeniTextBox.Focus();
            }
        }

        /// <summary>
        /// Vymaže filtr
        /// </summary>
        private void vsichniButton_Click(object sender, System.EventArgs e)
        {
            // Resets the stored filter, not the text box, then reloads all contacts of the
            // customer.
            filtrPrijmeni = "";
            kontaktniOsobyPrekresli();
        }

        /// <summary>
        /// Ukončení formuláře
        /// </summary>
        private void konecButton_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Poslání emailu na adresu z vybrané kontaktní osoby.
        /// </summary>
        private void poslatMailButton_Click(object sender, System.EventArgs e)
        {
            // MultiSelect is off, so the count is 0 or 1, and 0 means nothing is selected.
            if (kontaktniOsobyListView.SelectedItems.Count != 1)
            {
                MessageBox.Show("Není vybrána žádná kontaktní osoba!",
                    "Chyba",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else
            {
                // Subitem 4 is the email cell filled in kontaktniOsobyPrekresli; it is checked
                // with EmailControl.JeEmail before a message is prepared, so a contact with a
                // blank or invalid address gets an error box instead.
                string email = kontaktniOsobyListView.SelectedItems[0].SubItems[4].Text.ToString();
                if (EmailControl.JeEmail(email))
                {
                    EmailControl.VytvorMail(email, "","Zpráva vytvořená v CRM Systems");
                }
                else
                    MessageBox.Show("Kontaktní osoba nemá vyplněn platný email.",
                    "Email",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);

            }
        }

        /// <summary>
        /// Metoda ukládá zobrazené výsledky do XML souboru
        /// </summary>
        private void xmlExportButton_Click(object sender, System.EventArgs e)
        {
            // The data are fetched with the stored filter and customer ID, the same arguments the
            // list refresh passes, before the user picks a file; cancelling the save dialog writes
            // nothing.
            DataSet kontOsoby = Database.KontaktniOsobaNajdiXML(filtrPrijmeni, zakaznik.ZakaznikID);
            SaveFileDialog saveDial = new SaveFileDialog();
            saveDial.Filter = "XML dokument (*.xml)|*.xml|All files (*.*)|*.*";
            saveDial.InitialDirectory =
                System.Environment.GetFolderPath(
                System.Environment.SpecialFolder.Desktop);

            if (saveDial.ShowDialog() == DialogResult.OK)
            {
                InputOutputControl.UlozXML(saveDial.FileName, kontOsoby);
            }
            // The dialog is disposed explicitly whichever button closed it.
            saveDial.Dispose();
        }

        /// <summary>
        /// Do databáze se vloží nový kontakt pomocí kontakního dialogu.
        /// </summary>
        private void pridatKontaktButton_Click(object sender, System.EventArgs e)
        {
            // The using block disposes the dialog only after its konOsoba has been read and
            // stored.
            using (KontaktniOsobaDialog dialog = new KontaktniOsobaDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    //zakaznik je definován v tomto View, proto se 
                    //doplní do dialogového okna jako záloha a vloží se do DB
                    dialog.konOsoba.ZakaznikID = zakaznik.ZakaznikID;
                    KontaktniOsobaControl.PridejKontaktniOsobu(dialog.konOsoba);
                    kontaktniOsobyPrekresli();
                }
            }
        }

        /// <summary>
        /// Najde databázi vybraný kontakt a po zobrazní v dialogu se uloží.
        /// </summary>
        private void upravitKontaktButton_Click(object sender, System.EventArgs e)
        {

            if (kontaktniOsobyListView.SelectedItems.Count != 1)
            {
                MessageBox.Show("Není vybrán žádný kontakt!",
                    "Chyba",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else
            {
                using (KontaktniOsobaDialog dialog = new KontaktniOsobaDialog())
                {
                    // The ID comes from the hidden first column of the selected row; the record is
                    // reloaded from storage rather than taken from the row's cells, and is handed
                    // to the dialog before ShowDialog so it opens with the stored values.
                    int kontaktniOsobyID = Int32.Parse(
                        kontaktniOsobyListView.SelectedItems[0].SubItems[0].Text.ToString());


                    dialog.konOsoba = KontaktniOsobaControl.NajdiKontaktniOsobu(kontaktniOsobyID);
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // Saves the dialog's konOsoba only on OK, then rebuilds the list so the
                        // changed values appear.
                        KontaktniOsobaControl.UlozKontaktniOsobu(dialog.konOsoba);
                        kontaktniOsobyPrekresli();
                    }

                }
            }
        }

        /// <summary>
        /// Před smazáním se najde vybraný kontakt, aby pak nedocházelo k chybě při mazání.
        /// </summary>
        private void smazKontaktButton_Click(object sender, System.EventArgs e)
        {
            if (kontaktniOsobyListView.SelectedItems.Count != 1)
            {
                MessageBox.Show("Není vybrán žádný kontakt!",
                    "Chyba",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            else
            {
                int kontaktniID = Int32.Parse(
                    kontaktniOsobyListView.SelectedItems[0].SubItems[0].Text.ToString());
                // The contact is loaded before the confirmation, and that loaded object, not the
                // ID, is passed to SmazKontaktniOsobu; choosing No leaves storage and the list
                // untouched.
                KontaktniOsobaAdresa kont = KontaktniOsobaControl.NajdiKontaktniOsobu(kontaktniID);
                DialogResult dialog = MessageBox.Show(
                    "Opravdu chcete smazat vybraný kontakt?",
                    "CRM - kontaktní osoba",
                    MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question);
                if (dialog == DialogResult.Yes)
                {
                    KontaktniOsobaControl.SmazKontaktniOsobu(kont);
                    kontaktniOsobyPrekresli();
                }
            }
        }

        #region Generovaný kód
        /// <summary>
        /// Disposes the designer's component container when releasing managed resources, then lets
        /// Form dispose its controls.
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
        /// Creates and lays out the controls and wires each button's Click to its handler; the ID
        /// column has width 0 so it is hidden yet still holds each row's ID, and MultiSelect is off
        /// so at most one row can be selected.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                typeof(KontaktniOsobyWindow));
            this.kontaktniOsobyListView = new System.Windows.Forms.ListView();
            this.idColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.jmenoColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.prijmeniColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.poziceColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.emailColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.telefonColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.filtrovaniPrijmeniTextBox = new System.Windows.Forms.TextBox();
            this.filtrujButton = new System.Windows.Forms.Button();
            this.vsichniButton = new System.Windows.Forms.Button();
            this.poslatMailButton = new System.Windows.Forms.Button();
            this.konecButton = new System.Windows.Forms.Button();
            this.xmlExportButton = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pridatKontaktButton = new System.Windows.Forms.Button();
            this.upravitKontaktButton = new System.Windows.Forms.Button();
            this.smazKontaktButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // kontaktniOsobyListView
            // 
            this.kontaktniOsobyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                        this.idColumnHeader,
                                        this.jmenoColumnHeader,
                                        this.prijmeniColumnHeader,
                                        this.poziceColumnHeader,
                                        this.emailColumnHeader,
                                        this.telefonColumnHeader});
            this.kontaktniOsobyListView.FullRowSelect = true;
            this.kontaktniOsobyListView.GridLines = true;
            this.kontaktniOsobyListView.Location = new System.Drawing.Point(12, 78);
            this.kontaktniOsobyListView.MultiSelect = false;
            this.kontaktniOsobyListView.Name = "kontaktniOsobyListView";
            this.kontaktniOsobyListView.Size = new System.Drawing.Size(500, 187);
            this.kontaktniOsobyListView.TabIndex = 7;
            this.kontaktniOsobyListView.UseCompatibleStateImageBehavior = false;
            this.kontaktniOsobyListView.View = System.Windows.Forms.View.Details;
            // 
            // idColumnHeader
            // 
            this.idColumnHeader.Text = "ID";
            this.idColumnHeader.Width = 0;
            // 
            // jmenoColumnHeader
            // 
            this.jmenoColumnHeader.Text = "Jméno";
            this.jmenoColumnHeader.Width = 90;
            // 
            // prijmeniColumnHeader
            // 
            this.prijmeniColumnHeader.Text = "Příjmení";
            this.prijmeniColumnHeader.Width = 90;
            // 
            // poziceColumnHeader
            // 
            this.poziceColumnHeader.Text = "Pozice";
            this.poziceColumnHeader.Width = 90;
            // 
            // emailColumnHeader
            // 
            this.emailColumnHeader.Text = "Email";
            this.emailColumnHeader.Width = 130;
            // 
            // telefonColumnHeader
            // 
            this.telefonColumnHeader.Text = "Telefon";
            this.telefonColumnHeader.Width = 75;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Filtrování:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(18, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 13);
            this.label3.TabIndex = 1;
            this.label3.Text = "Příjmení";
            // 
            // filtrovaniPrijmeniTextBox
            // 
            this.filtrovaniPrijmeniTextBox.Location = new System.Drawing.Point(72, 24);
            this.filtrovaniPrijmeniTextBox.MaxLength = 30;
            this.filtrovaniPrijmeniTextBox.Name = "filtrovaniPrijmeniTextBox";
            this.filtrovaniPrijmeniTextBox.Size = new System.Drawing.Size(85, 20);
            this.filtrovaniPrijmeniTextBox.TabIndex = 2;
            // 
            // filtrujButton
            // 
            this.filtrujButton.Location = new System.Drawing.Point(163, 22);
            this.filtrujButton.Name = "filtrujButton";
            this.filtrujButton.Size = new System.Drawing.Size(75, 23);
            this.filtrujButton.TabIndex = 3;
            this.filtrujButton.Text = "Filtrovat";
            this.filtrujButton.UseVisualStyleBackColor = true;
            this.filtrujButton.Click += new System.EventHandler(this.filtrujButton_Click);
            // 
            // vsichniButton
            // 
            this.vsichniButton.Location = new System.Drawing.Point(244, 22);
            this.vsichniButton.Name = "vsichniButton";
            this.vsichniButton.Size = new System.Drawing.Size(75, 23);
            this.vsichniButton.TabIndex = 4;
            this.vsichniButton.Text = "Všechny";
            this.vsichniButton.UseVisualStyleBackColor = true;
            this.vsichniButton.Click += new System.EventHandler(this.vsichniButton_Click);
            // 
            // poslatMailButton
            // 
            this.poslatMailButton.Location = new System.Drawing.Point(330, 283);
            this.poslatMailButton.Name = "poslatMailButton";
            this.poslatMailButton.Size = new System.Drawing.Size(100, 23);
            this.poslatMailButton.TabIndex = 11;
            this.poslatMailButton.Text = "Odeslat Email";
            this.poslatMailButton.UseVisualStyleBackColor = true;
            this.poslatMailButton.Click += new System.EventHandler(this.poslatMailButton_Click);
            // 
            // konecButton
            // 
            this.konecButton.Location = new System.Drawing.Point(437, 283);
            this.konecButton.Name = "konecButton";
            this.konecButton.Size = new System.Drawing.Size(75, 23);
            this.konecButton.TabIndex = 12;
            this.konecButton.Text = "Konec";
            this.konecButton.UseVisualStyleBackColor = true;
            this.konecButton.Click += new System.EventHandler(this.konecButton_Click);
            // 
            // xmlExportButton
            // 
            this.xmlExportButton.Location = new System.Drawing.Point(432, 22);
            this.xmlExportButton.Name = "xmlExportButton";
            this.xmlExportButton.Size = new System.Drawing.Size(75, 23);
            this.xmlExportButton.TabIndex = 5;
            this.xmlExportButton.Text = "Export XML";
            this.xmlExportButton.UseVisualStyleBackColor = true;
            this.xmlExportButton.Click += new System.EventHandler(this.xmlExportButton_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 6;
            this.label2.Text = "Kontaktní osoby:";
            // 
            // pridatKontaktButton
            // 
            this.pridatKontaktButton.Location = new System.Drawing.Point(12, 283);
            this.pridatKontaktButton.Name = "pridatKontaktButton";
            this.pridatKontaktButton.Size = new System.Drawing.Size(100, 23);
            this.pridatKontaktButton.TabIndex = 8;
            this.pridatKontaktButton.Text = "Přidat kontakt";
            this.pridatKontaktButton.UseVisualStyleBackColor = true;
            this.pridatKontaktButton.Click += new System.EventHandler(this.pridatKontaktButton_Click);
            // 
            // upravitKontaktButton
            // 
            this.upravitKontaktButton.Location = new System.Drawing.Point(118, 283);
            this.upravitKontaktButton.Name = "upravitKontaktButton";
            this.upravitKontaktButton.Size = new System.Drawing.Size(100, 23);
            this.upravitKontaktButton.TabIndex = 9;
            this.upravitKontaktButton.Text = "Upravit kontakt";
            this.upravitKontaktButton.UseVisualStyleBackColor = true;
            this.upravitKontaktButton.Click += new System.EventHandler(this.upravitKontaktButton_Click);
            // 
            // smazKontaktButton
            // 
            this.smazKontaktButton.Location = new System.Drawing.Point(224, 283);
            this.smazKontaktButton.Name = "smazKontaktButton";
            this.smazKontaktButton.Size = new System.Drawing.Size(100, 23);
            this.smazKontaktButton.TabIndex = 10;
            this.smazKontaktButton.Text = "Smaž kontakt";
            this.smazKontaktButton.UseVisualStyleBackColor = true;
            this.smazKontaktButton.Click += new System.EventHandler(this.smazKontaktButton_Click);
            // 
            // KontaktniOsobyWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(524, 317);
            this.Controls.Add(this.smazKontaktButton);
            this.Controls.Add(this.upravitKontaktButton);
            this.Controls.Add(this.pridatKontaktButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.xmlExportButton);
            this.Controls.Add(this.konecButton);
            this.Controls.Add(this.poslatMailButton);
            this.Controls.Add(this.vsichniButton);
            this.Controls.Add(this.filtrujButton);
            this.Controls.Add(this.filtrovaniPrijmeniTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.kontaktniOsobyListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "KontaktniOsobyWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Kontaktní osoby";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
