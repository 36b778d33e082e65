/*
 * Shows products in a list view, lets the user narrow them by name, export them as XML, and add or
 * edit a product through ProduktDialog. Every change of the list goes through produktyPrekresli,
 * which rebuilds all rows from an array supplied by ProduktControl. The filtrovani flag records
 * whether the current view came from a name filter, and the XML export reads it to decide which
 * data to save. After a product is added or saved, the window reloads all products, so any active
 * filter is dropped.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CrmSystems
{
    public class ProduktyWindow : Form
    {
        #region Vazby

        private ListView ProduktyListView;
        private ColumnHeader idColumnHeader;
        private Label label1;
        private Label label2;
        private TextBox filtrovaniNazevTextBox;
        private Button filtrujButton;
        private Button vsechnyButton;
        private Button konecButton;
        private Button xmlExportButton;
        private ColumnHeader nazevColumnHeader;
        private ColumnHeader cenaColumnHeader;
        private ColumnHeader dodaniColumnHeader;
        private ColumnHeader popisColumnHeader;
        private Button pridatProduktButton;
        private Button upravitProduktButton;
        /// <summary>
        /// True after a filter passes validation and false after all products are shown;
        /// xmlExportButton_Click uses it to choose between a filtered and an unfiltered export.
        /// </summary>
        private bool filtrovani = false;
        private System.ComponentModel.IContainer components = null;

        #endregion
        #region Form methods

        /// <summary>
        /// Constructor of class ProduktyWindow
        /// </summary>
        public ProduktyWindow()
        {
            InitializeComponent();

            produktyPrekresli(ProduktControl.NajdiVsechnyProdukty());
        }
        /// <summary>
        /// Clears the list and rebuilds one row per product with five subitems in column order: ID,
        /// name, price, delivery days and description. The ID sits in the zero-width first column,
        /// so it is hidden but still readable by upravitProduktButton_Click.
        /// </summary>
        private void produktyPrekresli(Produkt[] produkty)
        {
            ProduktyListView.Items.Clear();
            ProduktyListView.Enabled = true;

            ListViewItem lvi;
            for (int i = 0; i < produkty.Length; i++)
            {
                lvi = new ListViewItem(new string[5]);
                lvi.SubItems[0].Text = produkty[i].ProduktID.ToString();
                lvi.SubItems[1].Text = produkty[i].Nazev;
                lvi.SubItems[2].Text = produkty[i].Cena.ToString();
                lvi.SubItems[3].Text = produkty[i].DodaniDny.ToString();
                lvi.SubItems[4].Text = produkty[i].Popis;
                ProduktyListView.Items.Add(lvi);
            }
            // With no products, a single placeholder row without an ID is added and the list is
            // disabled, so the user cannot select a row whose ID would fail to parse.
            if (ProduktyListView.Items.Count == 0)
            {
                lvi = new ListViewItem(new string[5]);
                lvi.SubItems[1].Text = "Žádný produkt.";
                ProduktyListView.Items.Add(lvi);
                ProduktyListView.Enabled = false;
            }
        }
        private void filtrujButton_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(filtrovaniNazevTextBox.Text) || filtrovaniNazevTextBox.Text.Length < 1)
            {
                MessageBox.Show("Zadejte minimálně 1 znak pro filtrování.", "Produkty CRM",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                filtrovaniNazevTextBox.Focus();
                return;
            }

            // Set only after the text check passes, so a rejected filter leaves the previous mode
            // in place.
            filtrovani = true;
            produktyPrekresli(ProduktControl.NajdiProdukty(filtrovaniNazevTextBox.Text));
        }
        private void vsechnyButton_Click(object sender, EventArgs e)
        {
            filtrovani = false;
            produktyPrekresli(ProduktControl.NajdiVsechnyProdukty());
        }
        private void konecButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void xmlExportButton_Click(object sender, EventArgs e)
        {
            DataSet data = null;
            if (filtrovani == true)
            {
                // Re-runs the filter so the list on screen matches the data that is then queried
                // with the same text.
                filtrujButton_Click(sender, e);
                data = Database.ProduktNajdiXML(filtrovaniNazevTextBox.Text);
            }
            else
            {
                // An empty name is passed when exporting all products rather than a filtered set.
                data = Database.ProduktNajdiXML("");
            }
            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Filter = "XML dokument (*.xml)|*.xml|All files (*.*)|*.*";
            saveDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                InputOutputControl.UlozXML(saveDialog.FileName, data);
            }
            saveDialog.Dispose();
        }
        private void pridatProduktButton_Click(object sender, EventArgs e)
        {
            Produkt produkt = null;
            using (ProduktDialog novyProduktForm = new ProduktDialog())
            {
                if (novyProduktForm.ShowDialog() == DialogResult.OK)
                    produkt = novyProduktForm.produkt;
                else
                    return;
            }
            // Reached only when the dialog closed with OK and returned a product; the list is then
            // reloaded with all products.
            ProduktControl.PridejProdukt(produkt);
            vsechnyButton_Click(sender, e);
        }
        private void upravitProduktButton_Click(object sender, EventArgs e)
        {
            if (ProduktyListView.SelectedItems.Count != 1)
            {
                MessageBox.Show("Není vybrán žádný produkt!", "Chyba",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            using (ProduktDialog produktForm = new ProduktDialog())
            {
                // The ID is read back from the hidden first column of the single selected row. The
                // dialog receives the stored product, and its ID is set again from the row before
                // the dialog is shown.
                int produktID = int.Parse(ProduktyListView.SelectedItems[0].SubItems[0].Text.ToString());
                produktForm.produkt = ProduktControl.NajdiProdukt(produktID);
                produktForm.produkt.ProduktID = produktID;
                if (produktForm.ShowDialog() == DialogResult.OK)
                {
                    ProduktControl.UlozProdukt(produktForm.produkt);
                    vsechnyButton_Click(sender, e);
                }
            }
        }
        #endregion
        #region Designer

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProduktyWindow));
            this.ProduktyListView = new System.Windows.Forms.ListView();
            this.idColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.nazevColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.cenaColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.dodaniColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.popisColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.filtrovaniNazevTextBox = new System.Windows.Forms.TextBox();
            this.filtrujButton = new System.Windows.Forms.Button();
            this.vsechnyButton = new System.Windows.Forms.Button();
            this.konecButton = new System.Windows.Forms.Button();
            this.xmlExportButton = new System.Windows.Forms.Button();
            this.pridatProduktButton = new System.Windows.Forms.Button();
            this.upravitProduktButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ProduktyListView
            // 
            this.ProduktyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.idColumnHeader,
            this.nazevColumnHeader,
            this.cenaColumnHeader,
            this.dodaniColumnHeader,
            this.popisColumnHeader});
            this.ProduktyListView.FullRowSelect = true;
            this.ProduktyListView.GridLines = true;
            this.ProduktyListView.Location = new System.Drawing.Point(15, 62);
            this.ProduktyListView.MultiSelect = false;
            this.ProduktyListView.Name = "ProduktyListView";
            this.ProduktyListView.Size = new System.Drawing.Size(471, 221);
            this.ProduktyListView.TabIndex = 8;
            this.ProduktyListView.UseCompatibleStateImageBehavior = false;
            this.ProduktyListView.View = System.Windows.Forms.View.Details;
            // 
            // idColumnHeader
            // 
            this.idColumnHeader.Text = "ID";
            this.idColumnHeader.Width = 0;
            // 
            // nazevColumnHeader
            // 
            this.nazevColumnHeader.Text = "Název";
            this.nazevColumnHeader.Width = 90;
            // 
            // cenaColumnHeader
            // 
            this.cenaColumnHeader.Text = "Cena (Kč)";
            this.cenaColumnHeader.Width = 75;
            // 
            // dodaniColumnHeader
            // 
            this.dodaniColumnHeader.Text = "Dodání (dny)";
            this.dodaniColumnHeader.Width = 75;
            // 
            // popisColumnHeader
            // 
            this.popisColumnHeader.Text = "Popis";
            this.popisColumnHeader.Width = 200;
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
            this.filtrovaniNazevTextBox.Location = new System.Drawing.Point(56, 25);
            this.filtrovaniNazevTextBox.MaxLength = 30;
            this.filtrovaniNazevTextBox.Name = "filtrovaniNazevTextBox";
            this.filtrovaniNazevTextBox.Size = new System.Drawing.Size(100, 20);
            this.filtrovaniNazevTextBox.TabIndex = 2;
            // 
            // filtrujButton
            // 
            this.filtrujButton.Location = new System.Drawing.Point(249, 23);
            this.filtrujButton.Name = "filtrujButton";
            this.filtrujButton.Size = new System.Drawing.Size(75, 23);
            this.filtrujButton.TabIndex = 5;
            this.filtrujButton.Text = "Filtrovat";
            this.filtrujButton.UseVisualStyleBackColor = true;
            this.filtrujButton.Click += new System.EventHandler(this.filtrujButton_Click);
            // 
            // vsechnyButton
            // 
            this.vsechnyButton.Location = new System.Drawing.Point(330, 23);
            this.vsechnyButton.Name = "vsechnyButton";
            this.vsechnyButton.Size = new System.Drawing.Size(75, 23);
            this.vsechnyButton.TabIndex = 6;
            this.vsechnyButton.Text = "Všechny";
            this.vsechnyButton.UseVisualStyleBackColor = true;
            this.vsechnyButton.Click += new System.EventHandler(this.vsechnyButton_Click);
            // 
            // konecButton
            // 
            this.konecButton.Location = new System.Drawing.Point(411, 305);
            this.konecButton.Name = "konecButton";
            this.konecButton.Size = new System.Drawing.Size(75, 23);
            this.konecButton.TabIndex = 13;
            this.konecButton.Text = "Konec";
            this.konecButton.UseVisualStyleBackColor = true;
            this.konecButton.Click += new System.EventHandler(this.konecButton_Click);
            // 
            // xmlExportButton
            // 
            this.xmlExportButton.Location = new System.Drawing.Point(411, 23);
            this.xmlExportButton.Name = "xmlExportButton";
            this.xmlExportButton.Size = new System.Drawing.Size(75, 23);
            this.xmlExportButton.TabIndex = 7;
            this.xmlExportButton.Text = "Export XML";
            this.xmlExportButton.UseVisualStyleBackColor = true;
            this.xmlExportButton.Click += new System.EventHandler(this.xmlExportButton_Click);
            // 
            // pridatProduktButton
            // 
            this.pridatProduktButton.Location = new System.Drawing.Point(15, 305);
            this.pridatProduktButton.Name = "pridatProduktButton";
            this.pridatProduktButton.Size = new System.Drawing.Size(100, 23);
            this.pridatProduktButton.TabIndex = 14;
            this.pridatProduktButton.Text = "Přidat produkt";
            this.pridatProduktButton.UseVisualStyleBackColor = true;
            this.pridatProduktButton.Click += new System.EventHandler(this.pridatProduktButton_Click);
            // 
            // upravitProduktButton
            // 
            this.upravitProduktButton.Location = new System.Drawing.Point(121, 305);
            this.upravitProduktButton.Name = "upravitProduktButton";
            this.upravitProduktButton.Size = new System.Drawing.Size(100, 23);
            this.upravitProduktButton.TabIndex = 15;
            this.upravitProduktButton.Text = "Upravit produkt";
            this.upravitProduktButton.UseVisualStyleBackColor = true;
            this.upravitProduktButton.Click += new System.EventHandler(this.upravitProduktButton_Click);
            // 
            // ProduktyWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 345);
            this.Controls.Add(this.upravitProduktButton);
            this.Controls.Add(this.pridatProduktButton);
            this.Controls.Add(this.xmlExportButton);
            this.Controls.Add(this.konecButton);
            this.Controls.Add(this.vsechnyButton);
            this.Controls.Add(this.filtrujButton);
            this.Controls.Add(this.filtrovaniNazevTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ProduktyListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ProduktyWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Správa produktů";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
