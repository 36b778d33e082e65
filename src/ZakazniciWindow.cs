/*
 * A window that lists customers and lets the user filter, add, edit, open contact persons, write
 * e-mail and export XML. Every list change goes through zakazniciPrekresli with an array from
 * ZakaznikControl.NajdiZakaznika, so the constructor, the filter and both dialogs all redraw the
 * list the same way. The handlers for a selected customer read its ID back from the zero-width
 * first column. The filtrovani flag links the filter buttons to the export, which repeats either
 * the filtered or the full query.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CrmSystems
{
    /// <summary>
    /// Customer list window with filters by name, IČO, region and town, add, edit, contact
    /// persons, e-mail and XML export.
    /// </summary>
    public class ZakazniciWindow : Form
    {
        private ListView zakazniciListView;
        private ColumnHeader idColumnHeader;
        private ColumnHeader nazevColumnHeader;
        private ColumnHeader icoColumnHeader;
        private ColumnHeader emailColumnHeader;
        private ColumnHeader telefonColumnHeader;
        private ColumnHeader obecColumnHeader;
        private ColumnHeader krajColumnHeader;
        private Label label1;
        private Label label2;
        private TextBox filtrovaniNazevTextBox;
        private Label label3;
        private TextBox filtrovaniIcoTextBox;
        private Label label4;
        private TextBox filtrovaniKrajTextBox;
        private Label label5;
        private TextBox filtrovaniObecTextBox;
        private Button filtrujButton;
        private Button vsichniButton;
        private Button xmlExportButton;
        private Button pridatZakaznikaButton;
        private Button upravitZakaznikaButton;
        private Button kontaktniOsobyButton;
        private Button poslatMailButton;
        private Button konecButton;
        /// <summary>
        /// True while the list shows a filter. Export uses it to pick filtered or full data.
        /// </summary>
        private bool filtrovani = false;
        private System.ComponentModel.IContainer components = null;

        public ZakazniciWindow()
        {
            InitializeComponent();
            // Four empty strings are the same call the Všichni button makes, so the window opens
            // with the unfiltered list.
            zakazniciPrekresli(ZakaznikControl.NajdiZakaznika("", "", "", ""));
        }

        /// <summary>
        /// Rebuilds the list from scratch for each call. The columns are ID, name, IČO, e-mail,
        /// phone, town and region, and the ID sits in column 0, whose width of 0 hides it.
        /// </summary>
        private void zakazniciPrekresli(ZakaznikAdresa[] zakaznici)
        {
            zakazniciListView.Items.Clear();
            // Enabled is restored first, because an earlier empty result may have left the list
            // disabled.
            zakazniciListView.Enabled = true;
            for (int i = 0; i < zakaznici.Length; i++)
            {
                // Seven empty strings create all seven subitems at once, so indexes 0 to 6 can be
                // set directly.
                ListViewItem lvi = new ListViewItem(new string[7]);
                lvi.SubItems[0].Text = zakaznici[i].ZakaznikID.ToString();
                lvi.SubItems[1].Text = zakaznici[i].Nazev;
                // A zero IČO or phone leaves the cell blank. A customer with ICO 0 shows an empty
                // cell, not "0".
                if (zakaznici[i].ICO != 0)
                    lvi.SubItems[2].Text = zakaznici[i].ICO.ToString();
                lvi.SubItems[3].Text = zakaznici[i].Email;
                if (zakaznici[i].Telefon != 0)
                    lvi.SubItems[4].Text = zakaznici[i].Telefon.ToString();
                lvi.SubItems[5].Text = zakaznici[i].NazObce;
                lvi.SubItems[6].Text = zakaznici[i].NazKraje;
                zakazniciListView.Items.Add(lvi);
            }

            // On an empty result, a placeholder row is shown and the list is disabled. This keeps
            // its empty ID cell from being selected and passed to int.Parse.
            if (zakazniciListView.Items.Count == 0)
            {
                ListViewItem lvi = new ListViewItem(new string[7]);
                lvi.SubItems[1].Text = "Žádný zákazník.";
                zakazniciListView.Items.Add(lvi);
                zakazniciListView.Enabled = false;
            }
        }

        /// <summary>
        /// Any box holding 1 or 2 characters stops the filter. For example, "Br" in Obec shows a
        /// message, moves focus there and leaves the list unchanged. Empty boxes pass the check.
        /// </summary>
        private void filtrujButton_Click(object sender, EventArgs e)
        {
            foreach (TextBox tb in new TextBox[] { filtrovaniNazevTextBox, filtrovaniIcoTextBox, filtrovaniKrajTextBox, filtrovaniObecTextBox })
            {
                if (!string.IsNullOrEmpty(tb.Text) && tb.Text.Length < 3)
                {
                    MessageBox.Show("Zadejte minimálně 3 znaky pro filtrování.", "Zákazníci CRM", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    tb.Focus();
                    return;
                }
            }

            // The flag is set before reloading, so a later export repeats this filter even when
            // all four boxes are empty.
            filtrovani = true;
            zakazniciPrekresli(ZakaznikControl.NajdiZakaznika(filtrovaniNazevTextBox.Text, filtrovaniIcoTextBox.Text, filtrovaniKrajTextBox.Text, filtrovaniObecTextBox.Text));
        }

        private void vsichniButton_Click(object sender, EventArgs e)
        {
            filtrovani = false;
            zakazniciPrekresli(ZakaznikControl.NajdiZakaznika("", "", "", ""));
        }

        private void pridatZakaznikaButton_Click(object sender, EventArgs e)
        {
            using (ZakaznikDialog dlg = new ZakaznikDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ZakaznikControl.PridejZakaznika(dlg.zakaznik);
                    // After adding, the full list is shown, but filtrovani keeps its value. An
                    // export afterwards still reads the filter boxes.
                    zakazniciPrekresli(ZakaznikControl.NajdiZakaznika("", "", "", ""));
                }
            }
        }

        private void upravitZakaznikaButton_Click(object sender, EventArgs e)
        {
            // MultiSelect is off, so the count is 0 or 1. Zero means nothing is selected.
            if (zakazniciListView.SelectedItems.Count != 1)
            {
                MessageBox.Show("Není vybrán žádný zákazník!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (ZakaznikDialog dlg = new ZakaznikDialog())
            {
                // The ID comes from the hidden column 0 of the selected row.
                int zakaznikID = int.Parse(zakazniciListView.SelectedItems[0].SubItems[0].Text.ToString());
                // The dialog opens filled with the customer freshly loaded by ID. On OK, its
                // edited object is saved back.
                dlg.zakaznik = ZakaznikControl.NajdiZakaznika(zakaznikID);
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ZakaznikControl.UlozZakaznika(dlg.zakaznik);
                    zakazniciPrekresli(ZakaznikControl.NajdiZakaznika("", "", "", ""));
                }
            }
        }

        private void kontaktniOsobyButton_Click(object sender, EventArgs e)
        {
            if (zakazniciListView.SelectedItems.Count != 1)
            {
                MessageBox.Show("Není vybrán žádný zákazník!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int zakaznikID = int.Parse(zakazniciListView.SelectedItems[0].SubItems[0].Text.ToString());
            // The contacts window gets the customer looked up by ID. The using block disposes it
            // once the modal window closes.
            using (KontaktniOsobyWindow wnd = new KontaktniOsobyWindow(ZakaznikControl.NajdiZakaznika(zakaznikID)))
            {
                wnd.ShowDialog();
            }
        }

        private void poslatMailButton_Click(object sender, EventArgs e)
        {
            if (zakazniciListView.SelectedItems.Count != 1)
            {
                MessageBox.Show("Není vybrán žádný zákazník!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The e-mail is read from the displayed column 3, not reloaded. EmailControl.JeEmail
            // decides between creating the message and showing an error.
            string email = zakazniciListView.SelectedItems[0].SubItems[3].Text.ToString();
            if (EmailControl.JeEmail(email))
            {
                EmailControl.VytvorMail(email, "", "Zpráva vytvořená v CRM Systems");
            }
            else
            {
                MessageBox.Show("Zákazník nemá vyplněn platný email.", "Email", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void konecButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void xmlExportButton_Click(object sender, EventArgs e)
        {
            DataSet ds = null;

            if (filtrovani)
            {
                // The filter handler runs again, so the list is refreshed from the current box
                // texts, which may differ from the filter last applied. The export below reads the
                // same boxes.
                filtrujButton_Click(sender, e);
                ds = Database.ZakaznikNajdiXML(filtrovaniNazevTextBox.Text, filtrovaniIcoTextBox.Text, filtrovaniKrajTextBox.Text, filtrovaniObecTextBox.Text);
            }
            else
            {
                // Without an active filter, the export uses the same four empty strings as the
                // full list.
                ds = Database.ZakaznikNajdiXML("", "", "", "");
            }

            // The dialog starts on the Desktop. Cancel writes nothing, and the dialog is disposed
            // afterwards in both cases.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "XML dokument (*.xml)|*.xml|All files (*.*)|*.*";
            sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                InputOutputControl.UlozXML(sfd.FileName, ds);
            }
            sfd.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZakazniciWindow));
            this.zakazniciListView = new System.Windows.Forms.ListView();
            this.idColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.nazevColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.icoColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.emailColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.telefonColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.obecColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.krajColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.filtrovaniNazevTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.filtrovaniIcoTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.filtrovaniKrajTextBox = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.filtrovaniObecTextBox = new System.Windows.Forms.TextBox();
            this.filtrujButton = new System.Windows.Forms.Button();
            this.vsichniButton = new System.Windows.Forms.Button();
            this.xmlExportButton = new System.Windows.Forms.Button();
            this.pridatZakaznikaButton = new System.Windows.Forms.Button();
            this.upravitZakaznikaButton = new System.Windows.Forms.Button();
            this.kontaktniOsobyButton = new System.Windows.Forms.Button();
            this.poslatMailButton = new System.Windows.Forms.Button();
            this.konecButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // zakazniciListView
            // 
            this.zakazniciListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.idColumnHeader,
            this.nazevColumnHeader,
            this.icoColumnHeader,
            this.emailColumnHeader,
            this.telefonColumnHeader,
            this.obecColumnHeader,
            this.krajColumnHeader});
            this.zakazniciListView.FullRowSelect = true;
            this.zakazniciListView.GridLines = true;
            this.zakazniciListView.Location = new System.Drawing.Point(15, 62);
            this.zakazniciListView.MultiSelect = false;
            this.zakazniciListView.Name = "zakazniciListView";
            this.zakazniciListView.Size = new System.Drawing.Size(647, 221);
            this.zakazniciListView.TabIndex = 12;
            this.zakazniciListView.UseCompatibleStateImageBehavior = false;
            this.zakazniciListView.View = System.Windows.Forms.View.Details;
            // 
            // idColumnHeader
            // 
            this.idColumnHeader.Text = "ID";
            this.idColumnHeader.Width = 0;
            // 
            // nazevColumnHeader
            // 
            this.nazevColumnHeader.Text = "Název";
            this.nazevColumnHeader.Width = 130;
            // 
            // icoColumnHeader
            // 
            this.icoColumnHeader.Text = "IČO";
            this.icoColumnHeader.Width = 75;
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
            // obecColumnHeader
            // 
            this.obecColumnHeader.Text = "Obec";
            this.obecColumnHeader.Width = 100;
            // 
            // krajColumnHeader
            // 
            this.krajColumnHeader.Text = "Kraj";
            this.krajColumnHeader.Width = 110;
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Název";
            // 
            // filtrovaniNazevTextBox
            // 
            this.filtrovaniNazevTextBox.Location = new System.Drawing.Point(53, 25);
            this.filtrovaniNazevTextBox.MaxLength = 50;
            this.filtrovaniNazevTextBox.Name = "filtrovaniNazevTextBox";
            this.filtrovaniNazevTextBox.Size = new System.Drawing.Size(85, 20);
            this.filtrovaniNazevTextBox.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(144, 28);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(25, 13);
            this.label3.TabIndex = 3;
            this.label3.Text = "IČO";
            // 
            // filtrovaniIcoTextBox
            // 
            this.filtrovaniIcoTextBox.Location = new System.Drawing.Point(172, 25);
            this.filtrovaniIcoTextBox.MaxLength = 10;
            this.filtrovaniIcoTextBox.Name = "filtrovaniIcoTextBox";
            this.filtrovaniIcoTextBox.Size = new System.Drawing.Size(70, 20);
            this.filtrovaniIcoTextBox.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(248, 28);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(26, 13);
            this.label4.TabIndex = 5;
            this.label4.Text = "Kraj";
            // 
            // filtrovaniKrajTextBox
            // 
            this.filtrovaniKrajTextBox.Location = new System.Drawing.Point(277, 25);
            this.filtrovaniKrajTextBox.MaxLength = 50;
            this.filtrovaniKrajTextBox.Name = "filtrovaniKrajTextBox";
            this.filtrovaniKrajTextBox.Size = new System.Drawing.Size(80, 20);
            this.filtrovaniKrajTextBox.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(363, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 13);
            this.label5.TabIndex = 7;
            this.label5.Text = "Obec";
            // 
            // filtrovaniObecTextBox
            // 
            this.filtrovaniObecTextBox.Location = new System.Drawing.Point(398, 25);
            this.filtrovaniObecTextBox.MaxLength = 50;
            this.filtrovaniObecTextBox.Name = "filtrovaniObecTextBox";
            this.filtrovaniObecTextBox.Size = new System.Drawing.Size(80, 20);
            this.filtrovaniObecTextBox.TabIndex = 8;
            // 
            // filtrujButton
            // 
            this.filtrujButton.Location = new System.Drawing.Point(484, 23);
            this.filtrujButton.Name = "filtrujButton";
            this.filtrujButton.Size = new System.Drawing.Size(55, 23);
            this.filtrujButton.TabIndex = 9;
            this.filtrujButton.Text = "Filtrovat";
            this.filtrujButton.UseVisualStyleBackColor = true;
            this.filtrujButton.Click += new System.EventHandler(this.filtrujButton_Click);
            // 
            // vsichniButton
            // 
            this.vsichniButton.Location = new System.Drawing.Point(545, 23);
            this.vsichniButton.Name = "vsichniButton";
            this.vsichniButton.Size = new System.Drawing.Size(55, 23);
            this.vsichniButton.TabIndex = 10;
            this.vsichniButton.Text = "Všichni";
            this.vsichniButton.UseVisualStyleBackColor = true;
            this.vsichniButton.Click += new System.EventHandler(this.vsichniButton_Click);
            // 
            // xmlExportButton
            // 
            this.xmlExportButton.Location = new System.Drawing.Point(481, 305);
            this.xmlExportButton.Name = "xmlExportButton";
            this.xmlExportButton.Size = new System.Drawing.Size(75, 23);
            this.xmlExportButton.TabIndex = 11;
            this.xmlExportButton.Text = "Export XML";
            this.xmlExportButton.UseVisualStyleBackColor = true;
            this.xmlExportButton.Click += new System.EventHandler(this.xmlExportButton_Click);
            // 
            // pridatZakaznikaButton
            // 
            this.pridatZakaznikaButton.Location = new System.Drawing.Point(15, 305);
            this.pridatZakaznikaButton.Name = "pridatZakaznikaButton";
            this.pridatZakaznikaButton.Size = new System.Drawing.Size(110, 23);
            this.pridatZakaznikaButton.TabIndex = 13;
            this.pridatZakaznikaButton.Text = "Přidat zákazníka";
            this.pridatZakaznikaButton.UseVisualStyleBackColor = true;
            this.pridatZakaznikaButton.Click += new System.EventHandler(this.pridatZakaznikaButton_Click);
            // 
            // upravitZakaznikaButton
            // 
            this.upravitZakaznikaButton.Location = new System.Drawing.Point(131, 305);
            this.upravitZakaznikaButton.Name = "upravitZakaznikaButton";
            this.upravitZakaznikaButton.Size = new System.Drawing.Size(110, 23);
            this.upravitZakaznikaButton.TabIndex = 14;
            this.upravitZakaznikaButton.Text = "Upravit zákazníka";
            this.upravitZakaznikaButton.UseVisualStyleBackColor = true;
            this.upravitZakaznikaButton.Click += new System.EventHandler(this.upravitZakaznikaButton_Click);
            // 
            // kontaktniOsobyButton
            // 
            this.kontaktniOsobyButton.Location = new System.Drawing.Point(247, 305);
            this.kontaktniOsobyButton.Name = "kontaktniOsobyButton";
            this.kontaktniOsobyButton.Size = new System.Drawing.Size(100, 23);
            this.kontaktniOsobyButton.TabIndex = 15;
            this.kontaktniOsobyButton.Text = "Kontaktní osoby";
            this.kontaktniOsobyButton.UseVisualStyleBackColor = true;
            this.kontaktniOsobyButton.Click += new System.EventHandler(this.kontaktniOsobyButton_Click);
            // 
            // poslatMailButton
            // 
            this.poslatMailButton.Location = new System.Drawing.Point(353, 305);
            this.poslatMailButton.Name = "poslatMailButton";
            this.poslatMailButton.Size = new System.Drawing.Size(100, 23);
            this.poslatMailButton.TabIndex = 16;
            this.poslatMailButton.Text = "Odeslat Email";
            this.poslatMailButton.UseVisualStyleBackColor = true;
            this.poslatMailButton.Click += new System.EventHandler(this.poslatMailButton_Click);
            // 
            // konecButton
            // 
            this.konecButton.Location = new System.Drawing.Point(587, 305);
            this.konecButton.Name = "konecButton";
            this.konecButton.Size = new System.Drawing.Size(75, 23);
            this.konecButton.TabIndex = 17;
            this.konecButton.Text = "Konec";
            this.konecButton.UseVisualStyleBackColor = true;
            this.konecButton.Click += new System.EventHandler(this.konecButton_Click);
            // 
            // ZakazniciWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(674, 345);
            this.Controls.Add(this.konecButton);
            this.Controls.Add(this.poslatMailButton);
            this.Controls.Add(this.kontaktniOsobyButton);
            this.Controls.Add(this.upravitZakaznikaButton);
            this.Controls.Add(this.pridatZakaznikaButton);
            this.Controls.Add(this.zakazniciListView);
            this.Controls.Add(this.xmlExportButton);
            this.Controls.Add(this.vsichniButton);
            this.Controls.Add(this.filtrujButton);
            this.Controls.Add(this.filtrovaniObecTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.filtrovaniKrajTextBox);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.filtrovaniIcoTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.filtrovaniNazevTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ZakazniciWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Správa zákazníků";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
