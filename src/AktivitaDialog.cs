/*
 * Lets the user pick an activity type and write a note, and writes both into the aktivita field
 * when the dialog closes with OK. The constructor fills the type list from
 * AktivitaControl.NajdiTypy, OnLoad copies an existing aktivita into the controls, OnFormClosing
 * keeps the dialog open until a type is chosen, and OnFormClosed writes the choices back. Callers
 * get the result from aktivita, and saving it is left to them.
 */
using System;
using System.Windows.Forms;

namespace CrmSystems
{
    /// <summary>
    /// Activity editor. Set aktivita before showing the dialog to edit an existing activity; if it
    /// is left null, a new one is created only on OK.
    /// </summary>
    class AktivitaDialog : Form
    {
        private Label label1;
        private ComboBox typComboBox;
        private Label label2;
        private TextBox poznamkaTextBox;
        private Button okButton;
        private Button stornoButton;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Odkaz na aktivitu.
        /// </summary>
        public Aktivita aktivita = null;

        public AktivitaDialog()
        {
            InitializeComponent();

            typComboBox.BeginUpdate();
            try
            {
                foreach (AktivitaTyp typ in AktivitaControl.NajdiTypy("%"))
                    typComboBox.Items.Add(typ);

                typComboBox.DisplayMember = "Nazev";
                typComboBox.ValueMember = "TypID";
            }
            finally
            {
                typComboBox.EndUpdate();
            }
            // No type is preselected, so every activity needs an explicit choice before
            // OnFormClosing lets OK through.
            typComboBox.SelectedIndex = -1;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (aktivita != null)
            {
                // Types are matched by TypID rather than by reference, because the list holds
                // fresh objects from NajdiTypy that differ from the instance in aktivita.Typ. If
                // nothing matches, the selection stays empty.
                foreach (AktivitaTyp typ in typComboBox.Items)
                    if (aktivita.Typ != null && typ.TypID == aktivita.Typ.TypID)
                        typComboBox.SelectedItem = typ;
                poznamkaTextBox.Text = aktivita.Poznamka;
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Cancel, and a close that is already vetoed, skip the type check.
            if (DialogResult == DialogResult.Cancel || e.Cancel) { return; }
            e.Cancel = false;
            if (typComboBox.SelectedIndex == -1)
            {
                MessageBox.Show("Musíte vybrat typ aktivity.", "CRM - aktivita", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                typComboBox.Focus();
                // Setting Cancel keeps the dialog open, so the write-back in OnFormClosed runs
                // only after a type has been chosen.
                e.Cancel = true;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            if (DialogResult == DialogResult.OK)
            {
                // A new activity is dated when it is added; AktivitaUloz keeps the date.
                if (aktivita == null)
                {
                    aktivita = new Aktivita();
                    aktivita.Datum = DateTime.Now;
                }
                // For OK the check above ensures an item is selected, so Typ receives one of the
                // list's AktivitaTyp objects.
                aktivita.Typ = typComboBox.SelectedItem as AktivitaTyp;
                aktivita.Poznamka = poznamkaTextBox.Text;
            }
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AktivitaDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.typComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.poznamkaTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.stornoButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Typ";
            // 
            // typComboBox
            // 
            this.typComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.typComboBox.Location = new System.Drawing.Point(56, 15);
            this.typComboBox.Name = "typComboBox";
            this.typComboBox.Size = new System.Drawing.Size(156, 21);
            this.typComboBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Poznámka";
            // 
            // poznamkaTextBox
            // 
            this.poznamkaTextBox.Location = new System.Drawing.Point(12, 66);
            this.poznamkaTextBox.MaxLength = 300;
            this.poznamkaTextBox.Multiline = true;
            this.poznamkaTextBox.Name = "poznamkaTextBox";
            this.poznamkaTextBox.Size = new System.Drawing.Size(200, 80);
            this.poznamkaTextBox.TabIndex = 3;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(30, 156);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 4;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // stornoButton
            // 
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stornoButton.Location = new System.Drawing.Point(112, 156);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 5;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // AktivitaDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stornoButton;
            this.ClientSize = new System.Drawing.Size(224, 190);
            this.Controls.Add(this.stornoButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.poznamkaTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.typComboBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AktivitaDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Aktivita";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
