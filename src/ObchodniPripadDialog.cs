using System;
using System.Windows.Forms;

namespace CrmSystems
{
    /// <summary>
    /// Dialogové okénko pro přidání/editaci obchodního případu.
    /// </summary>
    internal partial class ObchodniPripadDialog : Form
    {
        /// <summary>
        /// Null means the dialog adds a new case; when set before showing, OnLoad fills the fields
        /// from it and locks the product controls, and OnFormClosed writes the edits back into it.
        /// </summary>
        public ObchodniPripad obchPripad = null;

        /// <summary>
        /// Products of the case, one entry per ProduktID; adding an existing product raises its
        /// quantity instead of adding a second entry.
        /// </summary>
        public ProduktPrilezitost[] produkty = null;


        public ObchodniPripadDialog ()
        {
            // Inicializace pole produktů.
            if (produkty == null)
                produkty = new ProduktPrilezitost[0];
            
            // The array is set before the controls are built so produktyPrekresli in OnLoad always
            // has an array to iterate, even if the caller assigns nothing.
            InitializeComponent();

            // Načtení všech produktů a jejich umístění do ComboBoxu
            produktComboBox.BeginUpdate();
            try
            {
                foreach (Produkt p in ProduktControl.NajdiVsechnyProdukty())
                    produktComboBox.Items.Add(p);

                produktComboBox.DisplayMember = "Nazev";
                produktComboBox.ValueMember = "ProduktID";
            }
            finally
            {
                produktComboBox.EndUpdate();
            }

            // No product is preselected, so the add handler refuses to add until the user picks
            // one.
            produktComboBox.SelectedIndex = -1;


            // Načtení všech stavů a jejich umístění do ComboBoxu
            stavComboBox.BeginUpdate();
            try
            {
                foreach (Stav s in ObchodniPripadControl.NajdiStavy())
                    stavComboBox.Items.Add(s);

                stavComboBox.DisplayMember = "Nazev";
                stavComboBox.ValueMember = "StavID";
            }
            finally
            {
                stavComboBox.EndUpdate();
            }

            // Starting with no state forces an explicit choice; OnFormClosing blocks OK while this
            // stays -1.
            stavComboBox.SelectedIndex = -1;


            // Načtení všech zákazníků a jejich umístění do ComboBoxu
            zakaznikComboBox.BeginUpdate();
            try
            {
                // Empty filter strings are passed to list every customer.
                foreach (Zakaznik z in ZakaznikControl.NajdiZakaznika("", "", "", ""))
                    zakaznikComboBox.Items.Add(z);

                zakaznikComboBox.DisplayMember = "Nazev";
                zakaznikComboBox.ValueMember = "ZakaznikID";
            }
            finally
            {
                zakaznikComboBox.EndUpdate();
            }

            zakaznikComboBox.SelectedIndex = -1;
        }

        /// <summary>
        /// Metoda překreslí aktuální seznam produktů a jejich množství.
        /// </summary>
        private void produktyPrekresli()
        {
            float celkem = 0;
            // The list is rebuilt from the array each time, so the array is the only source of
            // truth and the view never holds rows it lacks.
            produktyListView.Items.Clear();
            produktyListView.Enabled = true;

            ListViewItem lvi;

            for (int i = 0; i < produkty.Length; i++)
            {
                lvi = new ListViewItem(new string[4]);
                lvi.SubItems[0].Text = produkty[i].Produkt.ProduktID.ToString();
                lvi.SubItems[1].Text = produkty[i].Produkt.Nazev;
                lvi.SubItems[2].Text = produkty[i].Produkt.Cena.ToString();
                lvi.SubItems[3].Text = produkty[i].Mnozstvi.ToString();

                produktyListView.Items.Add(lvi);

                // Total is price times quantity summed in float; e.g. 2 x 150 plus 1 x 99.5 gives
                // 399.5 Kč.
                celkem += produkty[i].Produkt.Cena * produkty[i].Mnozstvi;
            }

            // With no products a placeholder row is shown and the list disabled, so that row can't
            // be selected for removal; its empty ID cell would not parse as a product ID.
            if (produktyListView.Items.Count == 0)
            {
                lvi = new ListViewItem(new string[4]);
                lvi.SubItems[1].Text = "Žádné produkty.";
                produktyListView.Items.Add(lvi);
                produktyListView.Enabled = false;
            }

            celkemTextBox.Text = celkem.ToString() + " Kč";
        }

        /// <summary>
        /// Metoda se spustí po načtení formu.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Překreslí seznam produktů.
            produktyPrekresli();
            

            // Je-li obchodní případ == null, jedna se o přidání nového
            if (obchPripad == null)
            {
                // A new case has nothing to show; the product controls stay enabled.
                return;
            }

            // Zobrazení příslušných hodnot
            foreach (Zakaznik z in zakaznikComboBox.Items)
                if (z.ZakaznikID == obchPripad.ZakaznikID)
                    zakaznikComboBox.SelectedItem = z;

            // Items are matched by ID rather than instance, since the loaded lists hold separate
            // objects from the edited case.
            foreach (Stav s in stavComboBox.Items)
                if (s.StavID == obchPripad.StavID)
                    stavComboBox.SelectedItem = s;

            datumVlozeniTextBox.Text = obchPripad.DatumVlozeni.ToString();
            // Year 1900 marks a case with no signing date, so that field is left blank.
            if (obchPripad.DatumPodpisu.Year != 1900)
                datumPodpisuTextBox.Text = obchPripad.DatumPodpisu.ToString();

            poznamkaTextBox.Text = obchPripad.Poznamka;

            // Zneaktivnění polí
            produktyListView.Enabled = false;
            produktComboBox.Enabled = false;
            mnozstviTextBox.Enabled = false;
            pridatProduktButton.Enabled = false;
            odebratProduktButton.Enabled = false;
        }

        /// <summary>
        /// Metoda se spustí, pokud uživatel zavřel dialog.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            
            // Provádět kontroly jenom pokud uživatel chce dialog zavřít
            if (DialogResult == DialogResult.Cancel || e.Cancel)
                return;

            // Each check below sets Cancel again, so the dialog closes only when both a customer
            // and a state are chosen.
            e.Cancel = false;

            if (zakaznikComboBox.SelectedIndex == -1 || zakaznikComboBox.SelectedItem == null)
            {
                MessageBox.Show("Musíte vybrat zákazníka.", "CRM - obchodní případ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                zakaznikComboBox.Focus();
                e.Cancel = true;
            }
            else if (stavComboBox.SelectedIndex == -1 || stavComboBox.SelectedItem == null)
            {
                MessageBox.Show("Musíte vybrat stav obchodního případu.", "CRM - obchodní případ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                stavComboBox.Focus();
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Metoda se spustí, pokud je dialog zavřen.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            if (DialogResult == DialogResult.OK)
            {                
                // A new case starts with the 1900 no-signature marker so the state rules below can
                // tell it has never been signed, and is stamped with its insert date.
                if (obchPripad == null)
                {
                    obchPripad = new ObchodniPripad();
                    obchPripad.DatumPodpisu = new DateTime(1900, 1, 1);
                    obchPripad.DatumVlozeni = DateTime.Now;
                }

                if (zakaznikComboBox.SelectedItem != null)
                {
                    obchPripad.ZakaznikID = (zakaznikComboBox.SelectedItem as Zakaznik).ZakaznikID;
                }

                if (stavComboBox.SelectedItem != null)
                {
                    obchPripad.StavID = (stavComboBox.SelectedItem as Stav).StavID;
                }

                obchPripad.Poznamka = poznamkaTextBox.Text;

                // States 1 and 2 clear the signing date back to the 1900 marker.
                if (obchPripad.StavID == 1) // stornován
                    obchPripad.DatumPodpisu = new DateTime(1900, 1, 1);

                if (obchPripad.StavID == 2) // čeká na podpis
                    obchPripad.DatumPodpisu = new DateTime(1900, 1, 1);

                // States 3 and 4 stamp the signing date only once, keeping an existing date when
                // an already closed case is saved again.
                if (obchPripad.StavID == 3 && obchPripad.DatumPodpisu.Year == 1900) // uzavřen - nevyhrán
                    obchPripad.DatumPodpisu = DateTime.Now;

                if (obchPripad.StavID == 4 && obchPripad.DatumPodpisu.Year == 1900) // uzavřen - vyhrán
                    obchPripad.DatumPodpisu = DateTime.Now;
            }
        }

        /// <summary>
        /// Handler na kliknutí přidat produkt.
        /// </summary>
        private void pridatProduktButton_Click(object sender, EventArgs e)
        {
            if (produktComboBox.SelectedIndex == -1 || produktComboBox.SelectedItem == null)
            {
                MessageBox.Show("Musíte vybrat produkt.", "CRM - obchodní případ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                produktComboBox.Focus();
                return;
            }

            int mnozstvi;
            // A failed parse leaves zero, so empty or non-numeric text is caught by the check below,
            // which also refuses a negative quantity.
            int.TryParse(mnozstviTextBox.Text, out mnozstvi);

            // Zkontroluj, jestli nebyl zadán některý text atd.
            if (mnozstvi <= 0)
            {
                MessageBox.Show("Špatně zadané množství produktu.", "CRM - obchodní případ", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                mnozstviTextBox.Focus();
                return;
            }

            // Je-li vše v pořádku, vlož jej do seznamu produktů.
            Produkt produkt = (Produkt)produktComboBox.SelectedItem;

            // Zkus najít v seznamu přidaných produktů, zda zde již není
            int poziceProduktu = -1;
            for (int i = 0; i < produkty.Length; i++)
                if (produkty[i].Produkt.ProduktID == produkt.ProduktID)
                    poziceProduktu = i;

            // Pokud nebyl nalezen, pak jej naprosto standardně vlož na konec pole
            if (poziceProduktu == -1)
            {
                ProduktPrilezitost pp = new ProduktPrilezitost();
                pp.Produkt = produkt;
                pp.Mnozstvi = mnozstvi;
                
                // The array grows by one per new product; the list is short, so the copy cost is
                // small.
                Array.Resize(ref produkty, produkty.Length + 1);

                produkty[produkty.Length - 1] = pp;
            }
            else // Je-li nalezen, potom navyš pouze množství
            {
                produkty[poziceProduktu].Mnozstvi += mnozstvi;
            }

            // Vlož jej do ListView
            produktyPrekresli();
        }

        /// <summary>
        /// Handler na kliknutí odebrat produkt.
        /// </summary>
        private void odebratProduktButton_Click(object sender, EventArgs e)
        {
            if (produktyListView.SelectedItems.Count != 1)
            {
                MessageBox.Show("Není vybrán žádný produkt!", "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The hidden first column (width 0) holds the ProduktID used to find the entry in the
            // array.
            int produktID = int.Parse(produktyListView.SelectedItems[0].SubItems[0].Text.ToString());

            // Najdi pozici produktu vybraného uživatelem
            int poziceProduktu = -1;
            for (int i = 0; i < produkty.Length; i++)
                if (produkty[i].Produkt.ProduktID == produktID)
                    poziceProduktu = i;

            // Pokud byl nalezen, odeber jej posunutím a změnou velikosti
            if (poziceProduktu != -1)
            {
                // Later entries shift left one place before the shrink, keeping order and dropping
                // the last slot.
                for (int i = poziceProduktu; i < produkty.Length - 1; i++)
                {
                    produkty[i] = produkty[i + 1];
                }

                Array.Resize(ref produkty, produkty.Length - 1);
            }

            // A překresli ListView
            produktyPrekresli();
        }
    }
}
