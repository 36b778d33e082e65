/*
 * Shows the value sold per product and region in a list, filtered by one product or all and one
 * region or all. The constructor fills both combo boxes, each led by an added "Všechny" entry with
 * ID 0. It selects those entries and draws the list once. The Zobrazit button redraws the list
 * from the current choices through marketingPrekresli, which asks InputOutputControl.Marketing for
 * the rows and replaces the list's whole contents.
 */
using System;
using System.Windows.Forms;

namespace CrmSystems
{
    /// <summary>
    /// Market report: the value sold per product and region, for one product or all and one
    /// region or all.
    /// </summary>
    public class FceMarketingWindow : Form
    {
        private Label label1;
        private ComboBox produktComboBox;
        private Label label2;
        private ComboBox krajComboBox;
        private Button zobrazitButton;
        private ListView marketingListView;
        private ColumnHeader produktColumnHeader;
        private ColumnHeader krajColumnHeader;
        private ColumnHeader hodnotaColumnHeader;
        private Button konecButton;
        private System.ComponentModel.IContainer components = null;

        public FceMarketingWindow()
        {
            InitializeComponent();

            produktComboBox.BeginUpdate();
            try
            {
                Produkt vsechny = new Produkt();
                vsechny.ProduktID = 0;
                // The leading spaces are part of the shown name. With ID 0, this entry is what
                // Marketing receives when no single product is chosen.
                vsechny.Nazev = "   Všechny";
                produktComboBox.Items.Add(vsechny);
                foreach (Produkt p in ProduktControl.NajdiVsechnyProdukty())
                    produktComboBox.Items.Add(p);
                produktComboBox.DisplayMember = "Nazev";
                produktComboBox.ValueMember = "ProduktID";
            }
            finally
            {
                produktComboBox.EndUpdate();
            }
            // Index 0 must be selected before marketingPrekresli runs, because that method casts
            // SelectedItem and would fail on null.
            produktComboBox.SelectedIndex = 0;

            krajComboBox.BeginUpdate();
            try
            {
                Kraj vsechny = new Kraj();
                vsechny.KodKraje = 0;
                vsechny.NazKraje = "   Všechny";
                krajComboBox.Items.Add(vsechny);
                foreach (Kraj k in AdresaControl.NajdiVsechnyKraje())
                    krajComboBox.Items.Add(k);
                krajComboBox.DisplayMember = "NazKraje";
                krajComboBox.ValueMember = "KodKraje";
            }
            finally
            {
                krajComboBox.EndUpdate();
            }
            krajComboBox.SelectedIndex = 0;

            marketingPrekresli();
        }

        private void marketingPrekresli()
        {
            // Both casts rely on each box holding only Produkt or Kraj objects with one of them
            // selected. The DropDownList style and the preselection keep this true.
            FceMarketing[] pole = InputOutputControl.Marketing((produktComboBox.SelectedItem as Produkt).ProduktID, (krajComboBox.SelectedItem as Kraj).KodKraje);

            marketingListView.Items.Clear();
            // The list is re-enabled on every redraw because an empty result below disables it.
            marketingListView.Enabled = true;
            for (int i = 0; i < pole.Length; i++)
            {
                ListViewItem lvi = new ListViewItem(new string[3]);
                lvi.SubItems[0].Text = pole[i].Produkt.Nazev;
                lvi.SubItems[1].Text = pole[i].Kraj.NazKraje;
                // Hodnota is written with its default ToString for the current culture, not in a
                // currency format.
                lvi.SubItems[2].Text = pole[i].Hodnota.ToString();
                marketingListView.Items.Add(lvi);
            }

            // When nothing was sold for the choice, a single placeholder row is shown and the list
            // is disabled, so that row cannot be selected as if it were data.
            if (marketingListView.Items.Count == 0)
            {
                ListViewItem lvi = new ListViewItem(new string[3]);
                lvi.SubItems[0].Text = "Žádné prodeje.";
                marketingListView.Items.Add(lvi);
                marketingListView.Enabled = false;
            }
        }

        private void zobrazitButton_Click(object sender, EventArgs e)
        {
            // The redraw uses whatever both boxes hold at the moment of the click; changing a box
            // alone does not refresh the list.
            marketingPrekresli();
        }

        private void konecButton_Click(object sender, EventArgs e)
        {
            Close();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FceMarketingWindow));
            this.label1 = new System.Windows.Forms.Label();
            this.produktComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.krajComboBox = new System.Windows.Forms.ComboBox();
            this.zobrazitButton = new System.Windows.Forms.Button();
            this.marketingListView = new System.Windows.Forms.ListView();
            this.produktColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.krajColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.hodnotaColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.konecButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Produkt";
            // 
            // produktComboBox
            // 
            this.produktComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.produktComboBox.Location = new System.Drawing.Point(62, 12);
            this.produktComboBox.Name = "produktComboBox";
            this.produktComboBox.Size = new System.Drawing.Size(130, 21);
            this.produktComboBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(198, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(26, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Kraj";
            // 
            // krajComboBox
            // 
            this.krajComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.krajComboBox.Location = new System.Drawing.Point(230, 12);
            this.krajComboBox.Name = "krajComboBox";
            this.krajComboBox.Size = new System.Drawing.Size(130, 21);
            this.krajComboBox.TabIndex = 3;
            // 
            // zobrazitButton
            // 
            this.zobrazitButton.Location = new System.Drawing.Point(366, 11);
            this.zobrazitButton.Name = "zobrazitButton";
            this.zobrazitButton.Size = new System.Drawing.Size(75, 23);
            this.zobrazitButton.TabIndex = 4;
            this.zobrazitButton.Text = "Zobrazit";
            this.zobrazitButton.UseVisualStyleBackColor = true;
            this.zobrazitButton.Click += new System.EventHandler(this.zobrazitButton_Click);
            // 
            // marketingListView
            // 
            this.marketingListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.produktColumnHeader,
            this.krajColumnHeader,
            this.hodnotaColumnHeader});
            this.marketingListView.FullRowSelect = true;
            this.marketingListView.GridLines = true;
            this.marketingListView.Location = new System.Drawing.Point(15, 45);
            this.marketingListView.MultiSelect = false;
            this.marketingListView.Name = "marketingListView";
            this.marketingListView.Size = new System.Drawing.Size(426, 200);
            this.marketingListView.TabIndex = 5;
            this.marketingListView.UseCompatibleStateImageBehavior = false;
            this.marketingListView.View = System.Windows.Forms.View.Details;
            // 
            // produktColumnHeader
            // 
            this.produktColumnHeader.Text = "Produkt";
            this.produktColumnHeader.Width = 140;
            // 
            // krajColumnHeader
            // 
            this.krajColumnHeader.Text = "Kraj";
            this.krajColumnHeader.Width = 150;
            // 
            // hodnotaColumnHeader
            // 
            this.hodnotaColumnHeader.Text = "Hodnota (Kč)";
            this.hodnotaColumnHeader.Width = 100;
            // 
            // konecButton
            // 
            this.konecButton.Location = new System.Drawing.Point(366, 255);
            this.konecButton.Name = "konecButton";
            this.konecButton.Size = new System.Drawing.Size(75, 23);
            this.konecButton.TabIndex = 6;
            this.konecButton.Text = "Konec";
            this.konecButton.UseVisualStyleBackColor = true;
            this.konecButton.Click += new System.EventHandler(this.konecButton_Click);
            // 
            // FceMarketingWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(456, 290);
            this.Controls.Add(this.konecButton);
            this.Controls.Add(this.marketingListView);
            this.Controls.Add(this.zobrazitButton);
            this.Controls.Add(this.krajComboBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.produktComboBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FceMarketingWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report trhu";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
