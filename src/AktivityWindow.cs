/*
 * Lists the activities of one case and lets the user add, edit or export them. The constructor
 * stores the case ID, which every handler reuses, then fills the list. Add and edit go through
 * AktivitaDialog and AktivitaControl and then rebuild the list with aktivityPrekresli. Export
 * writes the DataSet from Database.AktivitaNajdiXML to a file the user picks.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace CrmSystems
{
    public partial class AktivityWindow : Form
    {
        /// <summary>
        /// Set in the constructor before the first fill; the list query, the export and each new
        /// activity use it.
        /// </summary>
        public int prilezitostID;

        public AktivityWindow(int prilezitost)
        {
            InitializeComponent();
            prilezitostID = prilezitost;
            aktivityPrekresli();
        }

        private void aktivityPrekresli()
        {
            Aktivita[] pole = AktivitaControl.NajdiAktivitu(prilezitostID, 0);
            aktivityListView.Items.Clear();
            // Re-enabled first because an earlier empty fill may have disabled the list.
            aktivityListView.Enabled = true;
            for (int i = 0; i < pole.Length; i++)
            {
                // Four empty sub-items match the four columns; column 0 holds the ID, hidden by
                // its zero width, which the edit handler parses back.
                ListViewItem item = new ListViewItem(new string[4]);
                item.SubItems[0].Text = pole[i].AktivitaID.ToString();
                item.SubItems[1].Text = pole[i].Datum.ToString();
                item.SubItems[2].Text = pole[i].Typ.Nazev;
                item.SubItems[3].Text = pole[i].Poznamka;
                aktivityListView.Items.Add(item);
            }

            // With no rows, a single placeholder row is added with its text in the date column,
            // and the list is disabled so that row cannot be picked.
            if (aktivityListView.Items.Count == 0)
            {
                ListViewItem item = new ListViewItem(new string[4]);
                item.SubItems[1].Text = "Žádná aktivita.";
                aktivityListView.Items.Add(item);
                aktivityListView.Enabled = false;
            }
        }

        private void konecButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void xmlExportButton_Click(object sender, EventArgs e)
        {
            // The data is loaded before the dialog opens, even if the user then cancels.
            DataSet ds = Database.AktivitaNajdiXML(prilezitostID);
            SaveFileDialog dialog = new SaveFileDialog();
            dialog.Filter = "XML dokument (*.xml)|*.xml|All files (*.*)|*.*";
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                InputOutputControl.UlozXML(dialog.FileName, ds);
            }
            dialog.Dispose();
        }

        private void pridatAktivituButton_Click(object sender, EventArgs e)
        {
            using (AktivitaDialog dialog = new AktivitaDialog())
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The case ID is attached only after OK, just before the activity is stored.
                    dialog.aktivita.ObchodniPripadID = prilezitostID;
                    AktivitaControl.PridejAktivitu(dialog.aktivita);
                }
            }
            // The list is rebuilt whether or not the user confirmed.
            aktivityPrekresli();
        }

        private void upravitAktivituButton_Click(object sender, EventArgs e)
        {
            if (aktivityListView.SelectedItems.Count == 1)
            {
                using (AktivitaDialog dialog = new AktivitaDialog())
                {
                    // Reads the hidden ID column of the one selected row and reloads that
                    // activity, so the dialog edits fresh data.
                    int idAktivity = Int32.Parse(aktivityListView.SelectedItems[0].SubItems[0].Text.ToString());
                    dialog.aktivita = AktivitaControl.NajdiAktivitu(idAktivity);
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        AktivitaControl.UlozAktivitu(dialog.aktivita);
                        aktivityPrekresli();
                    }
                }
            }

            else
            {
                MessageBox.Show("Není vybrána žádná aktivita!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
    }
}
