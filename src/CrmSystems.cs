/*
 * Main window of the CRM application, opened for one logged-in Zamestnanec passed to the
 * constructor. The constructor fills the header labels, hides menu items by role and loads the
 * three filter combo boxes. OnLoad then applies the default own-cases filter and draws both lists.
 * Three integer fields hold the applied filter: filtrujButton_Click copies them from the combo
 * boxes, vsechnyButton_Click resets them, and both the case list and the XML export read them. The
 * reminder list follows the calendar's selected date and the logged-in user's ID, and the edit and
 * delete handlers recover record IDs from a zero-width first column of each list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CrmSystems
{
    /// <summary>
    /// Window whose control fields and InitializeComponent sit in the same class as its logic, so
    /// the single constructor both builds the controls and loads the data.
    /// </summary>
    class CrmSystems : Form
    {
        /// <summary>
        /// InitializeComponent never assigns this, so it stays null and Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem cRMSystémToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem produktyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem marketingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem správaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem změnitHesloToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem uživateléToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem konecToolStripMenuItem;
        private System.Windows.Forms.Label loggedLabel;
        private System.Windows.Forms.Button konecButton;
        private System.Windows.Forms.ToolStripMenuItem zákazníciToolStripMenuItem;
        private System.Windows.Forms.CheckBox allUsersCheckBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button xmlExportButton;
        private System.Windows.Forms.Button vsichniButton;
        private System.Windows.Forms.Button filtrujButton;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Business-case list. Column 0 holds the case ID at width 0, so it is hidden from view but
        /// read back by the edit and activity handlers.
        /// </summary>
        private System.Windows.Forms.ListView obchodniPripadyListView;
        private System.Windows.Forms.ColumnHeader idColumnHeader;
        private System.Windows.Forms.ColumnHeader zakaznikColumnHeader;
        private System.Windows.Forms.ColumnHeader datumVlozeniColumnHeader;
        private System.Windows.Forms.ColumnHeader datumPodpisuColumnHeader;
        private System.Windows.Forms.ColumnHeader stavColumnHeader;
        private System.Windows.Forms.ColumnHeader hodnotaColumnHeader;
        private System.Windows.Forms.ColumnHeader zamestnanecColumnHeader;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label osobaLabel;
        private System.Windows.Forms.ComboBox filtrovaniZakaznikComboBox;
        private System.Windows.Forms.ComboBox filtrovaniStavComboBox;
        private System.Windows.Forms.ComboBox filtrovaniZamestnanecComboBox;
        private System.Windows.Forms.Button pridatObchodniPripadButton;
        private System.Windows.Forms.Button upravitObchodniPripadButton;
        private System.Windows.Forms.Button aktivityButton;
        /// <summary>
        /// Reminder list. Its hidden column 0 holds the reminder ID used by the edit and delete
        /// handlers.
        /// </summary>
        private System.Windows.Forms.ListView upominkyListView;
        private System.Windows.Forms.ColumnHeader idUpominkaColumnHeader;
        private System.Windows.Forms.ColumnHeader datumColumnHeader;
        private System.Windows.Forms.ColumnHeader predmetColumnHeader;
        private System.Windows.Forms.Button pridatUpominkuButton;
        private System.Windows.Forms.Button upravitUpominkuButton;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button smazUpominkuButton;
        /// <summary>
        /// Calendar limited to one selected date (MaxSelectionCount 1). Its selection decides which
        /// day's reminders are listed.
        /// </summary>
        private System.Windows.Forms.MonthCalendar monthCalendar;
        private System.Windows.Forms.ToolStripMenuItem zálohováníToolStripMenuItem;
        /// <summary>
        /// Dark strip down the right edge, drawn behind the user-info labels.
        /// </summary>
        private System.Windows.Forms.PictureBox pruhPictureBox;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label jmenoLabel;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label roleLabel;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label emailLabel;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;

        /// <summary>
        /// Releases components only when called through Dispose rather than from a finalizer, then
        /// lets Form dispose its child controls.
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
        /// Creates every control, sets its text, position and size, and wires the handlers below.
        /// Layout is suspended on the menu and the form, and the picture boxes stay in BeginInit
        /// until all properties are set, so the matching ResumeLayout and EndInit calls at the end
        /// must stay paired. Controls added earlier sit higher in z-order, which is why the labels
        /// over the dark strip are added before pruhPictureBox. The form is fixed at 1000x700 with
        /// maximize disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CrmSystems));
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.cRMSystémToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.produktyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zákazníciToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.marketingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.správaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.změnitHesloToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uživateléToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zálohováníToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.konecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loggedLabel = new System.Windows.Forms.Label();
            this.konecButton = new System.Windows.Forms.Button();
            this.allUsersCheckBox = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.xmlExportButton = new System.Windows.Forms.Button();
            this.vsichniButton = new System.Windows.Forms.Button();
            this.filtrujButton = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.obchodniPripadyListView = new System.Windows.Forms.ListView();
            this.idColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.zakaznikColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.datumVlozeniColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.datumPodpisuColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.stavColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.hodnotaColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.zamestnanecColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.label4 = new System.Windows.Forms.Label();
            this.osobaLabel = new System.Windows.Forms.Label();
            this.filtrovaniZakaznikComboBox = new System.Windows.Forms.ComboBox();
            this.filtrovaniStavComboBox = new System.Windows.Forms.ComboBox();
            this.filtrovaniZamestnanecComboBox = new System.Windows.Forms.ComboBox();
            this.pridatObchodniPripadButton = new System.Windows.Forms.Button();
            this.upravitObchodniPripadButton = new System.Windows.Forms.Button();
            this.aktivityButton = new System.Windows.Forms.Button();
            this.upominkyListView = new System.Windows.Forms.ListView();
            this.idUpominkaColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.datumColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.predmetColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.pridatUpominkuButton = new System.Windows.Forms.Button();
            this.upravitUpominkuButton = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.smazUpominkuButton = new System.Windows.Forms.Button();
            this.monthCalendar = new System.Windows.Forms.MonthCalendar();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.jmenoLabel = new System.Windows.Forms.Label();
            this.logoPictureBox = new System.Windows.Forms.PictureBox();
            this.pruhPictureBox = new System.Windows.Forms.PictureBox();
            this.label10 = new System.Windows.Forms.Label();
            this.roleLabel = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.emailLabel = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.menuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pruhPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cRMSystémToolStripMenuItem,
            this.správaToolStripMenuItem,
            this.konecToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(994, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "Menu";
            // 
            // cRMSystémToolStripMenuItem
            // 
            this.cRMSystémToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.produktyToolStripMenuItem,
            this.zákazníciToolStripMenuItem,
            this.reportyToolStripMenuItem,
            this.marketingToolStripMenuItem});
            this.cRMSystémToolStripMenuItem.Name = "cRMSystémToolStripMenuItem";
            this.cRMSystémToolStripMenuItem.Size = new System.Drawing.Size(86, 20);
            this.cRMSystémToolStripMenuItem.Text = "CRM Systém";
            // 
            // produktyToolStripMenuItem
            // 
            this.produktyToolStripMenuItem.Name = "produktyToolStripMenuItem";
            this.produktyToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.produktyToolStripMenuItem.Text = "Produkty";
            this.produktyToolStripMenuItem.Click += new System.EventHandler(this.produktyToolStripMenuItem_Click);
            // 
            // zákazníciToolStripMenuItem
            // 
            this.zákazníciToolStripMenuItem.Name = "zákazníciToolStripMenuItem";
            this.zákazníciToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.zákazníciToolStripMenuItem.Text = "Zákazníci";
            this.zákazníciToolStripMenuItem.Click += new System.EventHandler(this.zákazníciToolStripMenuItem_Click);
            // 
            // reportyToolStripMenuItem
            // 
            this.reportyToolStripMenuItem.Name = "reportyToolStripMenuItem";
            this.reportyToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.reportyToolStripMenuItem.Text = "Reporty";
            this.reportyToolStripMenuItem.Click += new System.EventHandler(this.reportyToolStripMenuItem_Click);
            // 
            // marketingToolStripMenuItem
            // 
            this.marketingToolStripMenuItem.Name = "marketingToolStripMenuItem";
            this.marketingToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
            this.marketingToolStripMenuItem.Text = "Marketing";
            this.marketingToolStripMenuItem.Click += new System.EventHandler(this.marketingToolStripMenuItem_Click);
            // 
            // správaToolStripMenuItem
            // 
            this.správaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.změnitHesloToolStripMenuItem,
            this.uživateléToolStripMenuItem,
            this.zálohováníToolStripMenuItem});
            this.správaToolStripMenuItem.Name = "správaToolStripMenuItem";
            this.správaToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
            this.správaToolStripMenuItem.Text = "Správa";
            // 
            // změnitHesloToolStripMenuItem
            // 
            this.změnitHesloToolStripMenuItem.Name = "změnitHesloToolStripMenuItem";
            this.změnitHesloToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.změnitHesloToolStripMenuItem.Text = "Změnit heslo";
            this.změnitHesloToolStripMenuItem.Click += new System.EventHandler(this.změnitHesloToolStripMenuItem_Click);
            // 
            // uživateléToolStripMenuItem
            // 
            this.uživateléToolStripMenuItem.Name = "uživateléToolStripMenuItem";
            this.uživateléToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.uživateléToolStripMenuItem.Text = "Uživatelé";
            this.uživateléToolStripMenuItem.Click += new System.EventHandler(this.uživateléToolStripMenuItem_Click);
            // 
            // zálohováníToolStripMenuItem
            // 
            this.zálohováníToolStripMenuItem.Name = "zálohováníToolStripMenuItem";
            this.zálohováníToolStripMenuItem.Size = new System.Drawing.Size(143, 22);
            this.zálohováníToolStripMenuItem.Text = "Zálohování";
            this.zálohováníToolStripMenuItem.Click += new System.EventHandler(this.zálohováníToolStripMenuItem_Click);
            // 
            // konecToolStripMenuItem
            // 
            this.konecToolStripMenuItem.Name = "konecToolStripMenuItem";
            this.konecToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.konecToolStripMenuItem.Text = "Konec";
            this.konecToolStripMenuItem.Click += new System.EventHandler(this.konecToolStripMenuItem_Click);
            // 
            // loggedLabel
            // 
            this.loggedLabel.AutoSize = true;
            this.loggedLabel.BackColor = System.Drawing.Color.FromArgb(8, 50, 83);
            this.loggedLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.loggedLabel.Location = new System.Drawing.Point(877, 200);
            this.loggedLabel.Name = "loggedLabel";
            this.loggedLabel.Size = new System.Drawing.Size(27, 13);
            this.loggedLabel.TabIndex = 1;
            this.loggedLabel.Text = "user";
            // 
            // konecButton
            // 
            this.konecButton.BackColor = System.Drawing.Color.White;
            this.konecButton.Location = new System.Drawing.Point(859, 637);
            this.konecButton.Name = "konecButton";
            this.konecButton.Size = new System.Drawing.Size(75, 23);
            this.konecButton.TabIndex = 2;
            this.konecButton.Text = "Konec";
            this.konecButton.UseVisualStyleBackColor = false;
            this.konecButton.Click += new System.EventHandler(this.konecButton_Click);
            // 
            // allUsersCheckBox
            // 
            this.allUsersCheckBox.AutoSize = true;
            this.allUsersCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.allUsersCheckBox.Location = new System.Drawing.Point(537, 29);
            this.allUsersCheckBox.Name = "allUsersCheckBox";
            this.allUsersCheckBox.Size = new System.Drawing.Size(251, 17);
            this.allUsersCheckBox.TabIndex = 22;
            this.allUsersCheckBox.Text = "Zobrazit obchodní případy všech zaměstnanců";
            this.allUsersCheckBox.UseVisualStyleBackColor = true;
            this.allUsersCheckBox.CheckedChanged += new System.EventHandler(this.allUsersCheckBox_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(98, 13);
            this.label2.TabIndex = 20;
            this.label2.Text = "Obchodní případy:";
            // 
            // xmlExportButton
            // 
            this.xmlExportButton.Location = new System.Drawing.Point(638, 328);
            this.xmlExportButton.Name = "xmlExportButton";
            this.xmlExportButton.Size = new System.Drawing.Size(75, 23);
            this.xmlExportButton.TabIndex = 19;
            this.xmlExportButton.Text = "Export XML";
            this.xmlExportButton.UseVisualStyleBackColor = true;
            this.xmlExportButton.Click += new System.EventHandler(this.xmlExportButton_Click);
            // 
            // vsichniButton
            // 
            this.vsichniButton.Location = new System.Drawing.Point(639, 284);
            this.vsichniButton.Name = "vsichniButton";
            this.vsichniButton.Size = new System.Drawing.Size(75, 23);
            this.vsichniButton.TabIndex = 18;
            this.vsichniButton.Text = "Všechny";
            this.vsichniButton.UseVisualStyleBackColor = true;
            this.vsichniButton.Click += new System.EventHandler(this.vsechnyButton_Click);
            // 
            // filtrujButton
            // 
            this.filtrujButton.Location = new System.Drawing.Point(639, 255);
            this.filtrujButton.Name = "filtrujButton";
            this.filtrujButton.Size = new System.Drawing.Size(75, 23);
            this.filtrujButton.TabIndex = 17;
            this.filtrujButton.Text = "Filtrovat";
            this.filtrujButton.UseVisualStyleBackColor = true;
            this.filtrujButton.Click += new System.EventHandler(this.filtrujButton_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(639, 106);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 15;
            this.label3.Text = "Zákazník";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(635, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 13);
            this.label1.TabIndex = 14;
            this.label1.Text = "Filtrování:";
            // 
            // obchodniPripadyListView
            // 
            this.obchodniPripadyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.idColumnHeader,
            this.zakaznikColumnHeader,
            this.datumVlozeniColumnHeader,
            this.datumPodpisuColumnHeader,
            this.stavColumnHeader,
            this.hodnotaColumnHeader,
            this.zamestnanecColumnHeader});
            this.obchodniPripadyListView.FullRowSelect = true;
            this.obchodniPripadyListView.GridLines = true;
            this.obchodniPripadyListView.Location = new System.Drawing.Point(13, 77);
            this.obchodniPripadyListView.MultiSelect = false;
            this.obchodniPripadyListView.Name = "obchodniPripadyListView";
            this.obchodniPripadyListView.Size = new System.Drawing.Size(620, 274);
            this.obchodniPripadyListView.TabIndex = 21;
            this.obchodniPripadyListView.UseCompatibleStateImageBehavior = false;
            this.obchodniPripadyListView.View = System.Windows.Forms.View.Details;
            // 
            // idColumnHeader
            // 
            this.idColumnHeader.Text = "ID";
            this.idColumnHeader.Width = 0;
            // 
            // zakaznikColumnHeader
            // 
            this.zakaznikColumnHeader.Text = "Zákazník";
            this.zakaznikColumnHeader.Width = 100;
            // 
            // datumVlozeniColumnHeader
            // 
            this.datumVlozeniColumnHeader.Text = "Datum vložení";
            this.datumVlozeniColumnHeader.Width = 105;
            // 
            // datumPodpisuColumnHeader
            // 
            this.datumPodpisuColumnHeader.Text = "Datum podpisu";
            this.datumPodpisuColumnHeader.Width = 105;
            // 
            // stavColumnHeader
            // 
            this.stavColumnHeader.Text = "Stav";
            this.stavColumnHeader.Width = 85;
            // 
            // hodnotaColumnHeader
            // 
            this.hodnotaColumnHeader.Text = "Hodnota (Kč)";
            this.hodnotaColumnHeader.Width = 75;
            // 
            // zamestnanecColumnHeader
            // 
            this.zamestnanecColumnHeader.Text = "Odpovědná osoba";
            this.zamestnanecColumnHeader.Width = 125;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(639, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Stav";
            // 
            // osobaLabel
            // 
            this.osobaLabel.AutoSize = true;
            this.osobaLabel.Location = new System.Drawing.Point(638, 205);
            this.osobaLabel.Name = "osobaLabel";
            this.osobaLabel.Size = new System.Drawing.Size(95, 13);
            this.osobaLabel.TabIndex = 24;
            this.osobaLabel.Text = "Odpovědná osoba";
            // 
            // filtrovaniZakaznikComboBox
            // 
            this.filtrovaniZakaznikComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.filtrovaniZakaznikComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filtrovaniZakaznikComboBox.FormattingEnabled = true;
            this.filtrovaniZakaznikComboBox.Location = new System.Drawing.Point(639, 122);
            this.filtrovaniZakaznikComboBox.Name = "filtrovaniZakaznikComboBox";
            this.filtrovaniZakaznikComboBox.Size = new System.Drawing.Size(121, 21);
            this.filtrovaniZakaznikComboBox.Sorted = true;
            this.filtrovaniZakaznikComboBox.TabIndex = 25;
            this.filtrovaniZakaznikComboBox.SelectionChangeCommitted += new System.EventHandler(this.filtrovaniZakaznikComboBox_SelectionChangeCommitted);
            // 
            // filtrovaniStavComboBox
            // 
            this.filtrovaniStavComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.filtrovaniStavComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filtrovaniStavComboBox.FormattingEnabled = true;
            this.filtrovaniStavComboBox.Location = new System.Drawing.Point(639, 172);
            this.filtrovaniStavComboBox.Name = "filtrovaniStavComboBox";
            this.filtrovaniStavComboBox.Size = new System.Drawing.Size(121, 21);
            this.filtrovaniStavComboBox.TabIndex = 26;
            this.filtrovaniStavComboBox.SelectionChangeCommitted += new System.EventHandler(this.filtrovaniStavComboBox_SelectionChangeCommitted);
            // 
            // filtrovaniZamestnanecComboBox
            // 
            this.filtrovaniZamestnanecComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.filtrovaniZamestnanecComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.filtrovaniZamestnanecComboBox.FormattingEnabled = true;
            this.filtrovaniZamestnanecComboBox.Location = new System.Drawing.Point(638, 221);
            this.filtrovaniZamestnanecComboBox.Name = "filtrovaniZamestnanecComboBox";
            this.filtrovaniZamestnanecComboBox.Size = new System.Drawing.Size(121, 21);
            this.filtrovaniZamestnanecComboBox.Sorted = true;
            this.filtrovaniZamestnanecComboBox.TabIndex = 27;
            this.filtrovaniZamestnanecComboBox.SelectionChangeCommitted += new System.EventHandler(this.filtrovaniZamestnanecComboBox_SelectionChangeCommitted);
            // 
            // pridatObchodniPripadButton
            // 
            this.pridatObchodniPripadButton.Location = new System.Drawing.Point(12, 357);
            this.pridatObchodniPripadButton.Name = "pridatObchodniPripadButton";
            this.pridatObchodniPripadButton.Size = new System.Drawing.Size(115, 23);
            this.pridatObchodniPripadButton.TabIndex = 28;
            this.pridatObchodniPripadButton.Text = "Přidat obch. případ";
            this.pridatObchodniPripadButton.UseVisualStyleBackColor = true;
            this.pridatObchodniPripadButton.Click += new System.EventHandler(this.pridatObchodniPripadButton_Click);
            // 
            // upravitObchodniPripadButton
            // 
            this.upravitObchodniPripadButton.Location = new System.Drawing.Point(133, 357);
            this.upravitObchodniPripadButton.Name = "upravitObchodniPripadButton";
            this.upravitObchodniPripadButton.Size = new System.Drawing.Size(115, 23);
            this.upravitObchodniPripadButton.TabIndex = 29;
            this.upravitObchodniPripadButton.Text = "Upravit obch. případ";
            this.upravitObchodniPripadButton.UseVisualStyleBackColor = true;
            this.upravitObchodniPripadButton.Click += new System.EventHandler(this.upravitObchodniPripadButton_Click);
            // 
            // aktivityButton
            // 
            this.aktivityButton.Location = new System.Drawing.Point(254, 357);
            this.aktivityButton.Name = "aktivityButton";
            this.aktivityButton.Size = new System.Drawing.Size(120, 23);
            this.aktivityButton.TabIndex = 30;
            this.aktivityButton.Text = "Aktivity obch. případu";
            this.aktivityButton.UseVisualStyleBackColor = true;
            this.aktivityButton.Click += new System.EventHandler(this.aktivityButton_Click);
            // 
            // upominkyListView
            // 
            this.upominkyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.idUpominkaColumnHeader,
            this.datumColumnHeader,
            this.predmetColumnHeader});
            this.upominkyListView.FullRowSelect = true;
            this.upominkyListView.GridLines = true;
            this.upominkyListView.Location = new System.Drawing.Point(12, 449);
            this.upominkyListView.MultiSelect = false;
            this.upominkyListView.Name = "upominkyListView";
            this.upominkyListView.Size = new System.Drawing.Size(620, 162);
            this.upominkyListView.TabIndex = 31;
            this.upominkyListView.UseCompatibleStateImageBehavior = false;
            this.upominkyListView.View = System.Windows.Forms.View.Details;
            // 
            // idUpominkaColumnHeader
            // 
            this.idUpominkaColumnHeader.Text = "ID";
            this.idUpominkaColumnHeader.Width = 0;
            // 
            // datumColumnHeader
            // 
            this.datumColumnHeader.Text = "Datum";
            this.datumColumnHeader.Width = 105;
            // 
            // predmetColumnHeader
            // 
            this.predmetColumnHeader.Text = "Předmět";
            this.predmetColumnHeader.Width = 490;
            // 
            // pridatUpominkuButton
            // 
            this.pridatUpominkuButton.Location = new System.Drawing.Point(12, 626);
            this.pridatUpominkuButton.Name = "pridatUpominkuButton";
            this.pridatUpominkuButton.Size = new System.Drawing.Size(100, 23);
            this.pridatUpominkuButton.TabIndex = 32;
            this.pridatUpominkuButton.Text = "Přidat upomínku";
            this.pridatUpominkuButton.UseVisualStyleBackColor = true;
            this.pridatUpominkuButton.Click += new System.EventHandler(this.pridatUpominkuButton_Click);
            // 
            // upravitUpominkuButton
            // 
            this.upravitUpominkuButton.Location = new System.Drawing.Point(118, 626);
            this.upravitUpominkuButton.Name = "upravitUpominkuButton";
            this.upravitUpominkuButton.Size = new System.Drawing.Size(100, 23);
            this.upravitUpominkuButton.TabIndex = 33;
            this.upravitUpominkuButton.Text = "Upravit upomínku";
            this.upravitUpominkuButton.UseVisualStyleBackColor = true;
            this.upravitUpominkuButton.Click += new System.EventHandler(this.upravitUpominkuButton_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 433);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(59, 13);
            this.label6.TabIndex = 34;
            this.label6.Text = "Upomínky:";
            // 
            // smazUpominkuButton
            // 
            this.smazUpominkuButton.Location = new System.Drawing.Point(224, 626);
            this.smazUpominkuButton.Name = "smazUpominkuButton";
            this.smazUpominkuButton.Size = new System.Drawing.Size(100, 23);
            this.smazUpominkuButton.TabIndex = 35;
            this.smazUpominkuButton.Text = "Smaž upomínku";
            this.smazUpominkuButton.UseVisualStyleBackColor = true;
            this.smazUpominkuButton.Click += new System.EventHandler(this.smazUpominkuButton_Click);
            // 
            // monthCalendar
            // 
            this.monthCalendar.Location = new System.Drawing.Point(820, 449);
            this.monthCalendar.MaxSelectionCount = 1;
            this.monthCalendar.Name = "monthCalendar";
            this.monthCalendar.TabIndex = 36;
            this.monthCalendar.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendar_DateChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.FromArgb(8, 50, 83);
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label7.Location = new System.Drawing.Point(815, 181);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(126, 17);
            this.label7.TabIndex = 40;
            this.label7.Text = "Přihlášený uživatel";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.FromArgb(8, 50, 83);
            this.label8.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label8.Location = new System.Drawing.Point(835, 200);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(36, 13);
            this.label8.TabIndex = 41;
            this.label8.Text = "Login:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.FromArgb(8, 50, 83);
            this.label9.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label9.Location = new System.Drawing.Point(830, 220);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(41, 13);
            this.label9.TabIndex = 42;
            this.label9.Text = "Jméno:";
            // 
            // jmenoLabel
            // 
            this.jmenoLabel.AutoSize = true;
            this.jmenoLabel.BackColor = System.Drawing.Color.FromArgb(8, 50, 83);
            this.jmenoLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.jmenoLabel.Location = new System.Drawing.Point(877, 220);
            this.jmenoLabel.Name = "jmenoLabel";
            this.jmenoLabel.Size = new System.Drawing.Size(33, 13);
            this.jmenoLabel.TabIndex = 43;
            this.jmenoLabel.Text = "name";
            // 
            // logoPictureBox
            // 
            this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("logoPictureBox.Image")));
            this.logoPictureBox.Location = new System.Drawing.Point(826, 47);
            this.logoPictureBox.Name = "logoPictureBox";
            this.logoPictureBox.Size = new System.Drawing.Size(139, 87);
            this.logoPictureBox.TabIndex = 38;
            this.logoPictureBox.TabStop = false;
            // 
            // pruhPictureBox
            // 
            this.pruhPictureBox.BackColor = System.Drawing.Color.FromArgb(8, 50, 83);
            this.pruhPictureBox.Location = new System.Drawing.Point(794, 0);
            this.pruhPictureBox.Name = "pruhPictureBox";
            this.pruhPictureBox.Size = new System.Drawing.Size(200, 675);
            this.pruhPictureBox.TabIndex = 37;
            this.pruhPictureBox.TabStop = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.FromArgb(8, 50, 83);
            this.label10.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label10.Location = new System.Drawing.Point(839, 240);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 13);
            this.label10.TabIndex = 44;
            this.label10.Text = "Role:";
            // 
            // roleLabel
            // 
            this.roleLabel.AutoSize = true;
            this.roleLabel.BackColor = System.Drawing.Color.FromArgb(8, 50, 83);
            this.roleLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.roleLabel.Location = new System.Drawing.Point(877, 240);
            this.roleLabel.Name = "roleLabel";
            this.roleLabel.Size = new System.Drawing.Size(24, 13);
            this.roleLabel.TabIndex = 43;
            this.roleLabel.Text = "role";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.FromArgb(8, 50, 83);
            this.label11.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label11.Location = new System.Drawing.Point(836, 260);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 44;
            this.label11.Text = "Email:";
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.BackColor = System.Drawing.Color.FromArgb(8, 50, 83);
            this.emailLabel.ForeColor = System.Drawing.SystemColors.Control;
            this.emailLabel.Location = new System.Drawing.Point(877, 260);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(31, 13);
            this.emailLabel.TabIndex = 43;
            this.emailLabel.Text = "email";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.FromArgb(8, 50, 83);
            this.linkLabel1.LinkColor = System.Drawing.SystemColors.Control;
            this.linkLabel1.Location = new System.Drawing.Point(928, 9);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(54, 13);
            this.linkLabel1.TabIndex = 45;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "HelpDesk";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.FromArgb(8, 50, 83);
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label12.ForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.label12.Location = new System.Drawing.Point(865, 376);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(54, 17);
            this.label12.TabIndex = 44;
            this.label12.Text = "© 2010";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.FromArgb(8, 50, 83);
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label13.ForeColor = System.Drawing.SystemColors.Control;
            this.label13.Location = new System.Drawing.Point(846, 393);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 17);
            this.label13.TabIndex = 43;
            this.label13.Text = "CRM Systems";
            // 
            // CrmSystems
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 672);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.emailLabel);
            this.Controls.Add(this.roleLabel);
            this.Controls.Add(this.jmenoLabel);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.logoPictureBox);
            this.Controls.Add(this.monthCalendar);
            this.Controls.Add(this.smazUpominkuButton);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.upravitUpominkuButton);
            this.Controls.Add(this.pridatUpominkuButton);
            this.Controls.Add(this.upominkyListView);
            this.Controls.Add(this.aktivityButton);
            this.Controls.Add(this.upravitObchodniPripadButton);
            this.Controls.Add(this.pridatObchodniPripadButton);
            this.Controls.Add(this.filtrovaniZamestnanecComboBox);
            this.Controls.Add(this.filtrovaniStavComboBox);
            this.Controls.Add(this.filtrovaniZakaznikComboBox);
            this.Controls.Add(this.osobaLabel);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.allUsersCheckBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.xmlExportButton);
            this.Controls.Add(this.vsichniButton);
            this.Controls.Add(this.filtrujButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.obchodniPripadyListView);
            this.Controls.Add(this.konecButton);
            this.Controls.Add(this.loggedLabel);
            this.Controls.Add(this.pruhPictureBox);
            this.Controls.Add(this.menuStrip);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1000, 700);
            this.MinimumSize = new System.Drawing.Size(1000, 700);
            this.Name = "CrmSystems";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "CRM Systems";
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pruhPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The logged-in employee. Its ID, RoleID and stored password hash drive the role checks,
        /// the reminder lookup, the owner of new records and the password change.
        /// </summary>
        private Zamestnanec uzivatel;

        /// <summary>
        /// Applied filter values for the case list, where 0 stands for no selection or the Všechny
        /// entry. They change only in filtrujButton_Click and vsechnyButton_Click, not when a combo
        /// selection is set in code, so the list and the XML export reflect the last applied
        /// filter.
        /// </summary>
        private int filtrZamestnanec = 0;
        private int filtrStav = 0;
        private int filtrZakaznik = 0;

        /// <summary>
        /// The employee must be non-null, because every label and role check below dereferences it.
        /// InitializeComponent runs first because it creates all the controls used here.
        /// </summary>
        public CrmSystems(Zamestnanec zam)
        {
            
            InitializeComponent();
            uzivatel = zam;

            loggedLabel.Text = uzivatel.Login;
            jmenoLabel.Text = uzivatel.Prijmeni + " " + uzivatel.Jmeno;
            // The role label shows the Nazev of the role found by the employee's RoleID.
            roleLabel.Text = ZamestnanecControl.NajdiRoli(uzivatel.RoleID).Nazev;
            emailLabel.Text = uzivatel.Email;

            // RoleID 2 loses the user-management and backup items. RoleID 3 also loses reports,
            // marketing and products, and cannot switch to all employees' cases. Any other RoleID
            // keeps every item. Available = false removes an item from the menu layout instead of
            // greying it out.
            if (uzivatel.RoleID == 2)
            {
                uživateléToolStripMenuItem.Available = false;
                zálohováníToolStripMenuItem.Available = false;
            }
            else if (uzivatel.RoleID == 3)
            {
                uživateléToolStripMenuItem.Available = false;
                zálohováníToolStripMenuItem.Available = false;
                reportyToolStripMenuItem.Available = false;
                marketingToolStripMenuItem.Available = false;
                produktyToolStripMenuItem.Available = false;
                allUsersCheckBox.Visible = false;
            }
            
            // BeginUpdate and EndUpdate pause repainting while items are added. The finally block
            // turns drawing back on even if the lookup throws.
            filtrovaniZamestnanecComboBox.BeginUpdate();
            try
            {
                Zamestnanec[] zamestnanci = ZamestnanecControl.NajdiVsechnyZamestnance();
                for (int i=0; i < zamestnanci.Length; ++i)
                {
                    Zamestnanec zamestnanec = zamestnanci[i];
                    filtrovaniZamestnanecComboBox.Items.Add(zamestnanec);
                }
                // Extra entry with ZamestnanecID 0, so choosing it gives the filter the same 0 as
                // having nothing selected.
                Zamestnanec vsechny = new Zamestnanec();
                vsechny.ZamestnanecID = 0;
                vsechny.Prijmeni = "   Všechny";
                filtrovaniZamestnanecComboBox.Items.Add(vsechny);
                // DisplayMember makes the combo show Prijmeni. The filter handler reads the
                // selected item object itself, not SelectedValue.
                filtrovaniZamestnanecComboBox.DisplayMember = "Prijmeni";
                filtrovaniZamestnanecComboBox.ValueMember = "ZamestnanecID";
            }
            finally
            {
                filtrovaniZamestnanecComboBox.EndUpdate();
            }

            // Start with no selection, so filtrujButton_Click reads null and uses 0 until the
            // checkbox handler selects the current user.
            filtrovaniZamestnanecComboBox.SelectedIndex = -1;

            filtrovaniStavComboBox.BeginUpdate();
            try
            {
                // Here the Všechny entry is added before the states, and this combo is not sorted,
                // so it stays first.
                Stav vsechny = new Stav();
                vsechny.StavID = 0;
                vsechny.Nazev = "   Všechny";
                filtrovaniStavComboBox.Items.Add(vsechny);
                Stav[] stavy = ObchodniPripadControl.NajdiStavy();
                for (int i = 0; i < stavy.Length; ++i)
                {
                    Stav stav = stavy[i];
                    filtrovaniStavComboBox.Items.Add(stav);
                }
                filtrovaniStavComboBox.DisplayMember = "Nazev";
                filtrovaniStavComboBox.ValueMember = "StavID";
            }
            finally
            {
                filtrovaniStavComboBox.EndUpdate();
            }
            filtrovaniStavComboBox.SelectedIndex = -1;

            filtrovaniZakaznikComboBox.BeginUpdate();
            try
            {
                // Customers come back as ZakaznikAdresa but are stored as Zakaznik, the type
                // filtrujButton_Click casts the selected item to.
                ZakaznikAdresa[] zakaznici = ZakaznikControl.NajdiZakaznika("", "", "", "");
                for (int i = 0; i < zakaznici.Length; ++i)
                {
                    Zakaznik zakaznik = zakaznici[i];
                    filtrovaniZakaznikComboBox.Items.Add(zakaznik);
                }
                Zakaznik vsechny = new Zakaznik();
                vsechny.ZakaznikID = 0;
                vsechny.Nazev = "   Všechny";
                filtrovaniZakaznikComboBox.Items.Add(vsechny);
                filtrovaniZakaznikComboBox.DisplayMember = "Nazev";
                filtrovaniZakaznikComboBox.ValueMember = "ZakaznikID";
            }
            finally
            {
                filtrovaniZakaznikComboBox.EndUpdate();
            }
            filtrovaniZakaznikComboBox.SelectedIndex = -1;

        }

        /// <summary>
        /// Setting Checked to false raises CheckedChanged only if the value actually changes, so
        /// the handler is called directly. That call hides the employee filter, selects the current
        /// user and applies the own-cases filter. It runs after base.OnLoad, so Load subscribers
        /// have already run.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {

            base.OnLoad(e);
            allUsersCheckBox.Checked = false;
            allUsersCheckBox_CheckedChanged(null, null);

            // The handler has already redrawn the case list through filtrujButton_Click, and this
            // draws it again. The reminder list is filled for the calendar's current selection,
            // which is today on first show.
            obchodniPripadyPrekresli();
            upominkyPrekresli();
            
        }

        /// <summary>
        /// Queries cases with the three filter fields and rebuilds the list from scratch.
        /// </summary>
        private void obchodniPripadyPrekresli()
        {
            ObchodniPripad[] obchPripady = ObchodniPripadControl.NajdiObchodniPripad(this.filtrZamestnanec, this.filtrStav, this.filtrZakaznik);

            obchodniPripadyListView.Items.Clear();
            // Re-enabled on every redraw because an empty result below disables it.
            obchodniPripadyListView.Enabled = true;

            for (int i = 0; i < obchPripady.Length; ++i)
            {
                // Seven subitems, one per column. Subitem 0 is the row's own text and lands in the
                // hidden ID column.
                ListViewItem item = new ListViewItem(new string[7]);
                item.SubItems[0].Text = obchPripady[i].ObchodniPripadID.ToString();
                item.SubItems[1].Text = obchPripady[i].ZakaznikName;
                // A date whose year is 1900 is shown as an empty cell, and any other date uses
                // DateTime.ToString in the current culture. For example, a case whose DatumPodpisu
                // is in 1900 shows a blank Datum podpisu column.
                if (obchPripady[i].DatumVlozeni.Year == 1900)
                {
                    item.SubItems[2].Text = "";
                }
                else
                {
                    item.SubItems[2].Text = obchPripady[i].DatumVlozeni.ToString();
                }
                if (obchPripady[i].DatumPodpisu.Year == 1900)
                {
                    item.SubItems[3].Text = "";
                }
                else
                {
                    item.SubItems[3].Text = obchPripady[i].DatumPodpisu.ToString();
                }
                item.SubItems[4].Text = obchPripady[i].StavText;
                item.SubItems[5].Text = obchPripady[i].Hodnota.ToString();
                item.SubItems[6].Text = obchPripady[i].ZamestnanecName;

                obchodniPripadyListView.Items.Add(item);
            }

            // With no cases, a placeholder row with an empty ID is added and the list is disabled,
            // so it cannot be selected. Otherwise the edit handlers would run int.Parse on the
            // empty ID text.
            if (obchodniPripadyListView.Items.Count == 0)
            {
                ListViewItem item = new ListViewItem(new string[7]);
                item.SubItems[1].Text = "Žádné příležitosti.";

                obchodniPripadyListView.Items.Add(item);
                obchodniPripadyListView.Enabled = false;
            }
        }

        /// <summary>
        /// Lists the logged-in user's reminders for the single calendar date. Date drops the time
        /// part before the lookup.
        /// </summary>
        private void upominkyPrekresli()
        {
            DateTime selectedDate = monthCalendar.SelectionStart.Date;
            Upominka[] upominky = UpominkaControl.NajdiUpominky(uzivatel.ZamestnanecID, selectedDate);

            upominkyListView.Items.Clear();
            upominkyListView.Enabled = true;

            for (int i = 0; i < upominky.Length; ++i)
            {
                ListViewItem item = new ListViewItem(new string[3]);
                item.SubItems[0].Text = upominky[i].UpominkaID.ToString();
                item.SubItems[1].Text = upominky[i].Datum.ToString();
                item.SubItems[2].Text = upominky[i].Predmet;

                upominkyListView.Items.Add(item);
            }

            // Same placeholder approach as the case list. The message goes in the Předmět column
            // and the list is disabled so the blank ID cannot be selected.
            if (upominkyListView.Items.Count == 0)
            {
                ListViewItem item = new ListViewItem(new string[3]);
                
                item.SubItems[2].Text = "Na tento den nemáte žádné upomínky.";

                upominkyListView.Items.Add(item);
                upominkyListView.Enabled = false;
            }
        }

        private void konecToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Delegates, so the button and the Konec menu item share one exit path.
        /// </summary>
        private void konecButton_Click(object sender, EventArgs e)
        {
            konecToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The stored Password is a hash, so the old password typed in the dialog is hashed with
        /// HashMD5 and compared to it. Only on a match is the new password hashed, stored on
        /// uzivatel and saved through ZmenHeslo. Cancelling the dialog changes nothing.
        /// </summary>
        private void změnitHesloToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ChangePasswordDialog dlg = new ChangePasswordDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    if (this.uzivatel.Password == ZamestnanecControl.HashMD5(dlg.stareHeslo))
                    {
                        this.uzivatel.Password = ZamestnanecControl.HashMD5(dlg.noveHeslo);
                        ZamestnanecControl.ZmenHeslo(this.uzivatel.ZamestnanecID, this.uzivatel.Password);
                    }
                    else
                    {
                        MessageBox.Show("Heslo neodpovídá, změna neproběhla.", "Změna hesla", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Opens the window modally. The using block disposes it once ShowDialog returns, since
        /// closing a modal form does not dispose it.
        /// </summary>
        private void uživateléToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ZamestnanciWindow wnd = new ZamestnanciWindow())
            {
                wnd.ShowDialog();
            }
        }

        /// <summary>
        /// Same modal open-and-dispose pattern as the users window, also used by the customer,
        /// report and marketing items.
        /// </summary>
        private void produktyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ProduktyWindow wnd = new ProduktyWindow())
            {
                wnd.ShowDialog();
            }
        }

        private void zákazníciToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (ZakazniciWindow wnd = new ZakazniciWindow())
            {
                wnd.ShowDialog();
            }
        }

        private void reportyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FceReportingWindow wnd = new FceReportingWindow())
            {
                wnd.ShowDialog();
            }
        }

        private void marketingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (FceMarketingWindow wnd = new FceMarketingWindow())
            {
                wnd.ShowDialog();
            }
        }

        /// <summary>
        /// Copies the current combo selections into the filter fields, using 0 where nothing is
        /// selected, then redraws. The three SelectionChangeCommitted handlers call this, and so
        /// does allUsersCheckBox_CheckedChanged with null arguments. The hidden employee combo is
        /// still read, so after the checkbox is cleared it supplies the user's own ID.
        /// </summary>
        private void filtrujButton_Click(object sender, EventArgs e)
        {

            if (filtrovaniZamestnanecComboBox.SelectedItem != null)
            {
                filtrZamestnanec = (filtrovaniZamestnanecComboBox.SelectedItem as Zamestnanec).ZamestnanecID;
            }
            else
                filtrZamestnanec = 0;

            if (filtrovaniStavComboBox.SelectedItem != null)
            {
                filtrStav = (filtrovaniStavComboBox.SelectedItem as Stav).StavID;
            }
            else
                filtrStav = 0;

            if (filtrovaniZakaznikComboBox.SelectedItem != null)
            {
                filtrZakaznik = (filtrovaniZakaznikComboBox.SelectedItem as Zakaznik).ZakaznikID;
            }
            else
                filtrZakaznik = 0;

            obchodniPripadyPrekresli();

        }

        /// <summary>
        /// Resets the state and customer filters. The employee filter becomes 0 when all employees
        /// are shown and the user's own ID otherwise. The combo boxes keep their current selection.
        /// </summary>
        private void vsechnyButton_Click(object sender, EventArgs e)
        {
            if (this.allUsersCheckBox.Checked)
                this.filtrZamestnanec = 0;
            else
                this.filtrZamestnanec = uzivatel.ZamestnanecID;
            this.filtrStav = 0;
            this.filtrZakaznik = 0;

            obchodniPripadyPrekresli();
        }

        /// <summary>
        /// Exports with the last applied filter fields, not the current combo selections. Each
        /// field that is 0 is passed as "%" and any other as its decimal text, so filtrStav 3 with
        /// the other two at 0 gives ("%", "3", "%").
        /// </summary>
        private void xmlExportButton_Click(object sender, EventArgs e)
        {
            string zam, stav, zakaznik;
            if (filtrZamestnanec == 0)
                zam = "%";
            else
                zam = filtrZamestnanec.ToString();

            if (filtrStav == 0)
                stav = "%";
            else
                stav = filtrStav.ToString();

            if (filtrZakaznik == 0)
                zakaznik = "%";
            else
                zakaznik = filtrZakaznik.ToString();

            DataSet xml = Database.PrilezitostNajdiXML(zam, stav, zakaznik);

            // The dataset is already fetched before this dialog opens, so it is loaded even if the
            // user cancels. The dialog is disposed explicitly at the end.
            SaveFileDialog file = new SaveFileDialog();
            file.Filter = "XML dokument (*.xml)|*.xml|All files (*.*)|*.*";
            file.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (file.ShowDialog() == DialogResult.OK)
            {
                InputOutputControl.UlozXML(file.FileName, xml);
            }
            file.Dispose();
        }

        /// <summary>
        /// The dialog gets an empty product array, so it starts with no products. After OK the case
        /// is owned by the logged-in user and saved with whatever products the dialog left in
        /// produkty.
        /// </summary>
        private void pridatObchodniPripadButton_Click(object sender, EventArgs e)
        {
            using (ObchodniPripadDialog dlg = new ObchodniPripadDialog())
            {
                dlg.produkty = new ProduktPrilezitost[0];
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    dlg.obchPripad.ZamestnanecID = this.uzivatel.ZamestnanecID;
                    ObchodniPripadControl.PridejObchodniPripad(dlg.obchPripad, dlg.produkty);
                    obchodniPripadyPrekresli();
                }
            }
        }

        /// <summary>
        /// Requires exactly one selected row, and with MultiSelect off that means a single
        /// selection. The ID comes from hidden column 0. The case and its products are loaded into
        /// the dialog before it opens, and on OK dlg.obchPripad is passed to UlozObchodniPripad.
        /// </summary>
        private void upravitObchodniPripadButton_Click(object sender, EventArgs e)
        {
            if (obchodniPripadyListView.SelectedItems.Count != 1)
            {
                MessageBox.Show("Není vybrán žádný obchodní případ!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (ObchodniPripadDialog dlg = new ObchodniPripadDialog())
            {
                int pripadID = int.Parse(obchodniPripadyListView.SelectedItems[0].SubItems[0].Text.ToString());
                dlg.obchPripad = ObchodniPripadControl.NajdiObchodniPripad(pripadID);
                dlg.produkty = ObchodniPripadControl.NajdiObchodniPripadProdukty(pripadID);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    ObchodniPripadControl.UlozObchodniPripad(dlg.obchPripad);
                    obchodniPripadyPrekresli();
                }
            }
        }

        /// <summary>
        /// Opens the activities window for the selected case, using the ID from the hidden column.
        /// </summary>
        private void aktivityButton_Click(object sender, EventArgs e)
        {
            if (obchodniPripadyListView.SelectedItems.Count != 1)
            {
                MessageBox.Show("Není vybrán žádný obchodní případ!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int pripadID = int.Parse(obchodniPripadyListView.SelectedItems[0].SubItems[0].Text.ToString());

            using (AktivityWindow wnd = new AktivityWindow(pripadID))
            {
                wnd.ShowDialog();
            }
        }

        /// <summary>
        /// New reminders are assigned to the logged-in user before saving, and the list is then
        /// reloaded for the calendar date.
        /// </summary>
        private void pridatUpominkuButton_Click(object sender, EventArgs e)
        {
            using (UpominkaDialog dlg = new UpominkaDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    dlg.upominka.ZamestnanecID = this.uzivatel.ZamestnanecID;
                    UpominkaControl.PridejUpominku(dlg.upominka);
                    upominkyPrekresli();
                }
            }
        }

        /// <summary>
        /// Loads the reminder by the ID in hidden column 0 (held in pripadID here), lets the dialog
        /// edit it and saves it on OK.
        /// </summary>
        private void upravitUpominkuButton_Click(object sender, EventArgs e)
        {
            if (upominkyListView.SelectedItems.Count != 1)
            {
                MessageBox.Show("Není vybrána žádná upomínka!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            using (UpominkaDialog dlg = new UpominkaDialog())
            {
                int pripadID = int.Parse(upominkyListView.SelectedItems[0].SubItems[0].Text.ToString());
                dlg.upominka = UpominkaControl.NajdiUpominku(pripadID);

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    UpominkaControl.UlozUpominku(dlg.upominka);
                    upominkyPrekresli();
                }
            }

        }

        /// <summary>
        /// Deletes the selected reminder immediately, with no confirmation prompt, then redraws the
        /// list.
        /// </summary>
        private void smazUpominkuButton_Click(object sender, EventArgs e)
        {
            if (upominkyListView.SelectedItems.Count != 1)
            {
                MessageBox.Show("Není vybrána žádná upomínka!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            int pripadID = int.Parse(upominkyListView.SelectedItems[0].SubItems[0].Text.ToString());
            UpominkaControl.SmazUpominku(pripadID);
            upominkyPrekresli();
        }

        /// <summary>
        /// Any change of the selected date reloads the reminders for the new day.
        /// </summary>
        private void monthCalendar_DateChanged(object sender, DateRangeEventArgs e)
        {
            upominkyPrekresli();
        }

        /// <summary>
        /// Builds the backup dataset and writes it with the same save-dialog flow as the XML
        /// export. A confirmation is shown only when a file was chosen.
        /// </summary>
        private void zálohováníToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataSet xml = Database.Zalohovani();

            SaveFileDialog file = new SaveFileDialog();
            file.Filter = "XML dokument (*.xml)|*.xml|All files (*.*)|*.*";
            file.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (file.ShowDialog() == DialogResult.OK)
            {
                InputOutputControl.UlozXML(file.FileName, xml);
                MessageBox.Show("Záloha vytvořena!", "Zálohování", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            file.Dispose();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only for user changes, not for SelectedItem set in code.
        /// Picking a value therefore applies the filter at once, while the checkbox handler's
        /// preset selection does not redraw.
        /// </summary>
        private void filtrovaniZakaznikComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            filtrujButton_Click(sender, e);
        }

        /// <summary>
        /// Applies all three filters, not just the state, because filtrujButton_Click reads every
        /// combo.
        /// </summary>
        private void filtrovaniStavComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            filtrujButton_Click(sender, e);
        }

        /// <summary>
        /// Applies all three filters, including the employee selection just committed.
        /// </summary>
        private void filtrovaniZamestnanecComboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            filtrujButton_Click(sender, e);
        }

        /// <summary>
        /// Starts a new email to the helpdesk through EmailControl.VytvorMail, with a fixed third
        /// argument as its text.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            EmailControl.VytvorMail("helpdesk@support-desk.example", "", "Zpráva vytvořená v CRM Systems");
        }

        /// <summary>
        /// When checked, shows the employee filter; when cleared, hides it. In both cases the combo
        /// selects the logged-in user's entry. When the box is cleared, the filter is applied at
        /// once, so the list narrows to the user's own cases. When it is checked, the selection is
        /// only preset and the list is not redrawn until a filter is applied.
        /// </summary>
        private void allUsersCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.allUsersCheckBox.Checked)
            {
                osobaLabel.Visible = true;
                filtrovaniZamestnanecComboBox.Visible = true;
                // Every item, including the Všechny entry with ID 0, is a Zamestnanec, so the
                // foreach cast holds. If the user is not in the list, the previous selection
                // stays.
                foreach (Zamestnanec zam in filtrovaniZamestnanecComboBox.Items)
                {
                    if (zam.ZamestnanecID == uzivatel.ZamestnanecID)
                        this.filtrovaniZamestnanecComboBox.SelectedItem = zam;
                }
            }
            else
            {
                osobaLabel.Visible = false;
                filtrovaniZamestnanecComboBox.Visible = false;
                foreach (Zamestnanec zam in filtrovaniZamestnanecComboBox.Items)
                {
                    if (zam.ZamestnanecID == uzivatel.ZamestnanecID)
                        this.filtrovaniZamestnanecComboBox.SelectedItem = zam;
                }
                this.filtrujButton_Click(null, null);
            }

        }
    }
}
