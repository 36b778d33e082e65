/*
 * Edits a reminder's date, time and subject in a modal dialog. A caller may set upominka before
 * showing it, and OnLoad then fills the controls from it. OnFormClosing blocks an OK close while
 * the subject is empty. OnFormClosed writes the entered values back, creating a new Upominka if
 * none was given.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CrmSystems
{
    class UpominkaDialog : Form
    {
        private Label label1;
        private Button okButton;
        private Button stornoButton;
        private Label label5;
        private TextBox predmetTextBox;
        /// <summary>
        /// Odkaz na upomínku.
        /// </summary>
        public Upominka upominka = null;
        private DateTimePicker datumDateTimePicker;
        private DateTimePicker casDateTimePicker;
        private Label label2;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Konstruktor.
        /// </summary>
        public UpominkaDialog()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Zavolá se těsně před vykreslením okna.
        /// Aktualizace času a data v datumách.
        /// </summary>
        /// <param name="e">Argumenty.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (upominka != null)
            {
                // Both pickers get the same value; the first shows its date and the second,
                // formatted as a time, shows its time of day.
                datumDateTimePicker.Value = upominka.Datum;
                casDateTimePicker.Value = upominka.Datum;
                predmetTextBox.Text = upominka.Predmet;
            }
        }
        /// <summary>
        /// Zavolá se těsně před zavřením okna.
        /// Kontrola vyplnění předmětu.
        /// </summary>
        /// <param name="e">Argumenty.</param>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);

            // Validation is skipped on Storno or when an earlier handler already cancelled the
            // close. Only an OK close with an empty subject is stopped, and setting e.Cancel keeps
            // the dialog open.
            if (DialogResult == DialogResult.Cancel || e.Cancel) { return; }
            e.Cancel = false;
            if (String.IsNullOrEmpty(predmetTextBox.Text))
            {
                MessageBox.Show("Zadejte text upomínky.", "CRM - upomínky", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                predmetTextBox.Focus();
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Zavolá se těsně po zavření okna.
        /// Aktualizace údajů o upomínce.
        /// </summary>
        /// <param name="e">Argumenty.</param>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            if (DialogResult == DialogResult.OK)
            {
                if (upominka == null) upominka = new Upominka();
                // Starts from the date part of the first picker at midnight, then adds the hour,
                // minute and second of the second picker. For example, a time of 14:30:15 gives
                // the chosen day at 14:30:15, with any milliseconds left out.
                DateTime dateTime = new DateTime();
                dateTime = datumDateTimePicker.Value.Date;
                dateTime = dateTime.AddHours(casDateTimePicker.Value.Hour);
                dateTime = dateTime.AddMinutes(casDateTimePicker.Value.Minute);
                dateTime = dateTime.AddSeconds(casDateTimePicker.Value.Second);
                upominka.Datum = dateTime;
                upominka.Predmet = predmetTextBox.Text;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpominkaDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.stornoButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.predmetTextBox = new System.Windows.Forms.TextBox();
            this.datumDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.casDateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Datum";
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(30, 184);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // stornoButton
            // 
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stornoButton.Location = new System.Drawing.Point(112, 184);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 7;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 82);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(47, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Předmět";
            // 
            // predmetTextBox
            // 
            this.predmetTextBox.Location = new System.Drawing.Point(12, 98);
            this.predmetTextBox.MaxLength = 300;
            this.predmetTextBox.Multiline = true;
            this.predmetTextBox.Name = "predmetTextBox";
            this.predmetTextBox.Size = new System.Drawing.Size(200, 80);
            this.predmetTextBox.TabIndex = 5;
            // 
            // datumDateTimePicker
            // 
            this.datumDateTimePicker.CustomFormat = "";
            this.datumDateTimePicker.Location = new System.Drawing.Point(56, 12);
            this.datumDateTimePicker.Name = "datumDateTimePicker";
            this.datumDateTimePicker.Size = new System.Drawing.Size(140, 20);
            this.datumDateTimePicker.TabIndex = 1;
            // 
            // casDateTimePicker
            // 
            this.casDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.casDateTimePicker.Location = new System.Drawing.Point(56, 38);
            this.casDateTimePicker.Name = "casDateTimePicker";
            this.casDateTimePicker.ShowUpDown = true;
            this.casDateTimePicker.Size = new System.Drawing.Size(100, 20);
            this.casDateTimePicker.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(25, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(25, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Čas";
            // 
            // UpominkaDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stornoButton;
            this.ClientSize = new System.Drawing.Size(224, 218);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.casDateTimePicker);
            this.Controls.Add(this.datumDateTimePicker);
            this.Controls.Add(this.predmetTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.stornoButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpominkaDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Upomínka";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
