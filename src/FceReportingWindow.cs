/*
 * Shows how many business cases are in each state, for one employee or for all, in a two-column
 * list. The constructor fills the employee box with a leading "Všichni" entry of ID 0 plus every
 * employee from ZamestnanecControl, selects that entry and draws the report once. Zobrazit redraws
 * the report through reportingPrekresli, which asks InputOutputControl.Reporting for rows and
 * replaces the list's contents.
 */
using System;
using System.Windows.Forms;

namespace CrmSystems
{
    /// <summary>
    /// Report of activity and performance: the number of business cases in each state, for one
    /// employee or for all.
    /// </summary>
    public class FceReportingWindow : Form
    {
        private Label label1;
        private ComboBox zamestnanecComboBox;
        private Button zobrazitButton;
        private ListView reportingListView;
        private ColumnHeader stavColumnHeader;
        private ColumnHeader pocetColumnHeader;
        private Button konecButton;
        private System.ComponentModel.IContainer components = null;

        public FceReportingWindow()
        {
            InitializeComponent();

            zamestnanecComboBox.BeginUpdate();
            try
            {
                Zamestnanec vsichni = new Zamestnanec();
                vsichni.ZamestnanecID = 0;
                vsichni.Prijmeni = "   Všichni";
                zamestnanecComboBox.Items.Add(vsichni);
                foreach (Zamestnanec z in ZamestnanecControl.NajdiVsechnyZamestnance())
                    zamestnanecComboBox.Items.Add(z);
                zamestnanecComboBox.DisplayMember = "Prijmeni";
                zamestnanecComboBox.ValueMember = "ZamestnanecID";
            }
            finally
            {
                zamestnanecComboBox.EndUpdate();
            }
            // The entry must be selected before reportingPrekresli runs, because that method reads
            // SelectedItem as a Zamestnanec and would fail on null.
            zamestnanecComboBox.SelectedIndex = 0;

            reportingPrekresli();
        }

        private void reportingPrekresli()
        {
            // For the leading entry the ID sent is 0; otherwise it is the chosen employee's
            // ZamestnanecID.
            FceReporting[] pole = InputOutputControl.Reporting((zamestnanecComboBox.SelectedItem as Zamestnanec).ZamestnanecID);

            reportingListView.Items.Clear();
            // The list is re-enabled on every redraw because an empty result below disables it.
            reportingListView.Enabled = true;
            for (int i = 0; i < pole.Length; i++)
            {
                ListViewItem lvi = new ListViewItem(new string[2]);
                lvi.SubItems[0].Text = pole[i].Stav.Nazev;
                lvi.SubItems[1].Text = pole[i].Hodnota.ToString();
                reportingListView.Items.Add(lvi);
            }

            // With no cases, one placeholder row is shown and the list is disabled, so it is not
            // mistaken for a state with a count.
            if (reportingListView.Items.Count == 0)
            {
                ListViewItem lvi = new ListViewItem(new string[2]);
                lvi.SubItems[0].Text = "Žádné obchodní případy.";
                reportingListView.Items.Add(lvi);
                reportingListView.Enabled = false;
            }
        }

        private void zobrazitButton_Click(object sender, EventArgs e)
        {
            reportingPrekresli();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FceReportingWindow));
            this.label1 = new System.Windows.Forms.Label();
            this.zamestnanecComboBox = new System.Windows.Forms.ComboBox();
            this.zobrazitButton = new System.Windows.Forms.Button();
            this.reportingListView = new System.Windows.Forms.ListView();
            this.stavColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.pocetColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.konecButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Zaměstnanec";
            // 
            // zamestnanecComboBox
            // 
            this.zamestnanecComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zamestnanecComboBox.Location = new System.Drawing.Point(88, 12);
            this.zamestnanecComboBox.Name = "zamestnanecComboBox";
            this.zamestnanecComboBox.Size = new System.Drawing.Size(150, 21);
            this.zamestnanecComboBox.TabIndex = 1;
            // 
            // zobrazitButton
            // 
            this.zobrazitButton.Location = new System.Drawing.Point(244, 11);
            this.zobrazitButton.Name = "zobrazitButton";
            this.zobrazitButton.Size = new System.Drawing.Size(75, 23);
            this.zobrazitButton.TabIndex = 2;
            this.zobrazitButton.Text = "Zobrazit";
            this.zobrazitButton.UseVisualStyleBackColor = true;
            this.zobrazitButton.Click += new System.EventHandler(this.zobrazitButton_Click);
            // 
            // reportingListView
            // 
            this.reportingListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.stavColumnHeader,
            this.pocetColumnHeader});
            this.reportingListView.FullRowSelect = true;
            this.reportingListView.GridLines = true;
            this.reportingListView.Location = new System.Drawing.Point(15, 45);
            this.reportingListView.MultiSelect = false;
            this.reportingListView.Name = "reportingListView";
            this.reportingListView.Size = new System.Drawing.Size(304, 180);
            this.reportingListView.TabIndex = 3;
            this.reportingListView.UseCompatibleStateImageBehavior = false;
            this.reportingListView.View = System.Windows.Forms.View.Details;
            // 
            // stavColumnHeader
            // 
            this.stavColumnHeader.Text = "Stav";
            this.stavColumnHeader.Width = 180;
            // 
            // pocetColumnHeader
            // 
            this.pocetColumnHeader.Text = "Počet případů";
            this.pocetColumnHeader.Width = 100;
            // 
            // konecButton
            // 
            this.konecButton.Location = new System.Drawing.Point(244, 235);
            this.konecButton.Name = "konecButton";
            this.konecButton.Size = new System.Drawing.Size(75, 23);
            this.konecButton.TabIndex = 4;
            this.konecButton.Text = "Konec";
            this.konecButton.UseVisualStyleBackColor = true;
            this.konecButton.Click += new System.EventHandler(this.konecButton_Click);
            // 
            // FceReportingWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(334, 270);
            this.Controls.Add(this.konecButton);
            this.Controls.Add(this.reportingListView);
            this.Controls.Add(this.zobrazitButton);
            this.Controls.Add(this.zamestnanecComboBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FceReportingWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Report aktivit a výkonnosti";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
