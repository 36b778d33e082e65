/*
 * Dialog for entering or editing a product's name, price, delivery days and optional description.
 * A caller may set the public produkt field before showing it, and OnLoad then prefills the boxes.
 * When the user confirms, OnFormClosing checks the input and cancels the close on the first
 * invalid field. OnFormClosed then writes the values into produkt, creating it if it was null,
 * while Storno closes without checks and leaves produkt unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CrmSystems
{
	/// <summary>
	/// Dialog pro zadání a úpravu produktu.
	/// </summary>
    internal class ProduktDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nazevTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox cenaTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox dodaniTextBox;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button stornoButton;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox popisTextBox;
        private System.Windows.Forms.Label nepovinneLabel;


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProduktDialog));
            this.label1 = new System.Windows.Forms.Label();
            this.nazevTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cenaTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dodaniTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.stornoButton = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.popisTextBox = new System.Windows.Forms.TextBox();
            this.nepovinneLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(38, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Název";
            // 
            // nazevTextBox
            // 
            this.nazevTextBox.Location = new System.Drawing.Point(91, 12);
            this.nazevTextBox.MaxLength = 30;
            this.nazevTextBox.Name = "nazevTextBox";
            this.nazevTextBox.Size = new System.Drawing.Size(100, 20);
            this.nazevTextBox.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(31, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Cena (Kč)";
            // 
            // cenaTextBox
            // 
            this.cenaTextBox.Location = new System.Drawing.Point(91, 38);
            this.cenaTextBox.MaxLength = 8;
            this.cenaTextBox.Name = "cenaTextBox";
            this.cenaTextBox.Size = new System.Drawing.Size(100, 20);
            this.cenaTextBox.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 67);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(69, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Dodání (dny)";
            // 
            // dodaniTextBox
            // 
            this.dodaniTextBox.Location = new System.Drawing.Point(91, 64);
            this.dodaniTextBox.MaxLength = 2;
            this.dodaniTextBox.Name = "dodaniTextBox";
            this.dodaniTextBox.Size = new System.Drawing.Size(50, 20);
            this.dodaniTextBox.TabIndex = 5;
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(34, 217);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 9;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // stornoButton
            // 
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stornoButton.Location = new System.Drawing.Point(116, 217);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 10;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(9, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 6;
            this.label5.Text = "Popis *";
            // 
            // popisTextBox
            // 
            this.popisTextBox.Location = new System.Drawing.Point(12, 108);
            this.popisTextBox.MaxLength = 300;
            this.popisTextBox.Multiline = true;
            this.popisTextBox.Name = "popisTextBox";
            this.popisTextBox.Size = new System.Drawing.Size(200, 60);
            this.popisTextBox.TabIndex = 7;
            // 
            // nepovinneLabel
            // 
            this.nepovinneLabel.AutoSize = true;
            this.nepovinneLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nepovinneLabel.Location = new System.Drawing.Point(12, 192);
            this.nepovinneLabel.Name = "nepovinneLabel";
            this.nepovinneLabel.Size = new System.Drawing.Size(72, 13);
            this.nepovinneLabel.TabIndex = 8;
            this.nepovinneLabel.Text = "*  Nepovinné ";
            // 
            // ProduktDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stornoButton;
            this.ClientSize = new System.Drawing.Size(224, 256);
            this.Controls.Add(this.nepovinneLabel);
            this.Controls.Add(this.popisTextBox);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.stornoButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.dodaniTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cenaTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nazevTextBox);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProduktDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Produkt v CRM";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Proměnná nesoucí instanci produktu
        /// </summary>
        public Produkt produkt = null;

        /// <summary>
        /// Konstruktor produktového dialogu
        /// </summary>
        public ProduktDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            this.InitializeComponent();
		}
		
		/// <summary>
		/// Naplnění polí textu při inicializaci formuláře
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Without a product the boxes stay empty for a new entry; price and days are formatted
			// with the current culture, the same culture the parsing on close uses, so unchanged
			// values read back.
			if(produkt != null)
			{
				nazevTextBox.Text = produkt.Nazev;
				cenaTextBox.Text = produkt.Cena.ToString();
				dodaniTextBox.Text = produkt.DodaniDny.ToString();
				popisTextBox.Text = produkt.Popis;
			}
		}


		/// <summary>
		/// Metoda pro kontrolu vstupu zadaného uživatelem
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing (e);
			
			// Checks run only when closing with a result other than Cancel and no earlier handler
			// cancelled the close; they go in order name, price, days, price format, days format,
			// and only the first failure is reported, focused and blocks closing.
			if(	this.DialogResult != DialogResult.Cancel && 
				e.Cancel == false)
			{
				e.Cancel = false;
				float cenaParsed;
				int dodaniParsed;
				
				if (nazevTextBox.Text == null || nazevTextBox.Text == "")
				{
					MessageBox.Show("Nebyl zadán název produktu.", 
						"CRM - produkt", 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Warning);
					this.nazevTextBox.Focus();
					e.Cancel = true;
				}

				else if (cenaTextBox.Text == null || cenaTextBox.Text == "")
				{
					MessageBox.Show("Nebyla zadána cena produktu.", 
						"CRM - produkt", 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Warning);
					this.cenaTextBox.Focus();
					e.Cancel = true;
				}
				else if (dodaniTextBox.Text == null || dodaniTextBox.Text == "")
				{
					MessageBox.Show("Nebyla zadána doba dodání.", 
						"CRM - produkt", 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Warning);
					this.dodaniTextBox.Focus();
					e.Cancel = true;
				}
				
				else if ( cenaTextBox.Text.Length > 0 &&
					!Single.TryParse(cenaTextBox.Text,  out cenaParsed) )
				{
					MessageBox.Show("Špatně zadaná cena.", 
						"CRM - produkt", 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Warning);
					this.cenaTextBox.Focus();
					e.Cancel = true;
				}
				
				else if (	dodaniTextBox.Text.Length > 0 &&
					!Int32.TryParse(dodaniTextBox.Text, out dodaniParsed) )
				{
					MessageBox.Show("Špatně zadaná doba dodání.", 
						"CRM - produkt", 
						MessageBoxButtons.OK, 
						MessageBoxIcon.Warning);
					this.dodaniTextBox.Focus();
					e.Cancel = true;
				}
			} // if OK
		}
		
		/// <summary>
		/// Po ukončení dialogu je upravený produkt uložen do proměnné produkt.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed (e);
			float cenaParsed;
			if(this.DialogResult == DialogResult.OK)
				{
					if(produkt == null) produkt = new Produkt();
					produkt.Nazev = nazevTextBox.Text;
					// Both parses succeed here because OnFormClosing let the close through only
					// after the same checks; the description is optional and may be stored empty.
					Single.TryParse(cenaTextBox.Text,  out cenaParsed);
					produkt.Cena = cenaParsed; 
					produkt.DodaniDny = Int32.Parse(dodaniTextBox.Text);
					produkt.Popis = popisTextBox.Text;
				}		
		}
    }
}
