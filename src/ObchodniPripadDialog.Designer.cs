namespace CrmSystems
{
    partial class ObchodniPripadDialog
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ObchodniPripadDialog));
            this.okButton = new System.Windows.Forms.Button();
            this.stornoButton = new System.Windows.Forms.Button();
            this.nepovinneLabel = new System.Windows.Forms.Label();
            this.zakaznikComboBox = new System.Windows.Forms.ComboBox();
            this.stavComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.datumVlozeniTextBox = new System.Windows.Forms.TextBox();
            this.datumPodpisuTextBox = new System.Windows.Forms.TextBox();
            this.poznamkaTextBox = new System.Windows.Forms.TextBox();
            this.produktyListView = new System.Windows.Forms.ListView();
            this.idColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.produktColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.cenaColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.mnozstvicolumnHeader = new System.Windows.Forms.ColumnHeader();
            this.produktComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.mnozstviTextBox = new System.Windows.Forms.TextBox();
            this.pridatProduktButton = new System.Windows.Forms.Button();
            this.odebratProduktButton = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.celkemTextBox = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(131, 291);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 21;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            // 
            // stornoButton
            // 
            this.stornoButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.stornoButton.Location = new System.Drawing.Point(228, 291);
            this.stornoButton.Name = "stornoButton";
            this.stornoButton.Size = new System.Drawing.Size(75, 23);
            this.stornoButton.TabIndex = 22;
            this.stornoButton.Text = "Storno";
            this.stornoButton.UseVisualStyleBackColor = true;
            // 
            // nepovinneLabel
            // 
            this.nepovinneLabel.AutoSize = true;
            this.nepovinneLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nepovinneLabel.Location = new System.Drawing.Point(12, 276);
            this.nepovinneLabel.Name = "nepovinneLabel";
            this.nepovinneLabel.Size = new System.Drawing.Size(72, 13);
            this.nepovinneLabel.TabIndex = 20;
            this.nepovinneLabel.Text = "*  Nepovinné ";
            // 
            // zakaznikComboBox
            // 
            this.zakaznikComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.zakaznikComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.zakaznikComboBox.FormattingEnabled = true;
            this.zakaznikComboBox.Location = new System.Drawing.Point(82, 12);
            this.zakaznikComboBox.Name = "zakaznikComboBox";
            this.zakaznikComboBox.Size = new System.Drawing.Size(121, 21);
            this.zakaznikComboBox.Sorted = true;
            this.zakaznikComboBox.TabIndex = 1;
            // 
            // stavComboBox
            // 
            this.stavComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.stavComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.stavComboBox.FormattingEnabled = true;
            this.stavComboBox.Location = new System.Drawing.Point(82, 39);
            this.stavComboBox.Name = "stavComboBox";
            this.stavComboBox.Size = new System.Drawing.Size(121, 21);
            this.stavComboBox.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Zákazník";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(47, 42);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Stav";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(241, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Vloženo";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(225, 42);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(61, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Podepsáno";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 69);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 13);
            this.label5.TabIndex = 8;
            this.label5.Text = "Poznámka *";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 109);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(187, 13);
            this.label6.TabIndex = 10;
            this.label6.Text = "Produkty tohoto obchodního případu:";
            // 
            // datumVlozeniTextBox
            // 
            this.datumVlozeniTextBox.Location = new System.Drawing.Point(292, 13);
            this.datumVlozeniTextBox.Name = "datumVlozeniTextBox";
            this.datumVlozeniTextBox.ReadOnly = true;
            this.datumVlozeniTextBox.Size = new System.Drawing.Size(120, 20);
            this.datumVlozeniTextBox.TabIndex = 5;
            // 
            // datumPodpisuTextBox
            // 
            this.datumPodpisuTextBox.Location = new System.Drawing.Point(292, 39);
            this.datumPodpisuTextBox.Name = "datumPodpisuTextBox";
            this.datumPodpisuTextBox.ReadOnly = true;
            this.datumPodpisuTextBox.Size = new System.Drawing.Size(120, 20);
            this.datumPodpisuTextBox.TabIndex = 7;
            // 
            // poznamkaTextBox
            // 
            this.poznamkaTextBox.Location = new System.Drawing.Point(82, 66);
            this.poznamkaTextBox.MaxLength = 100;
            this.poznamkaTextBox.Name = "poznamkaTextBox";
            this.poznamkaTextBox.Size = new System.Drawing.Size(330, 20);
            this.poznamkaTextBox.TabIndex = 9;
            // 
            // produktyListView
            // 
            this.produktyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.idColumnHeader,
            this.produktColumnHeader,
            this.cenaColumnHeader,
            this.mnozstvicolumnHeader});
            this.produktyListView.FullRowSelect = true;
            this.produktyListView.GridLines = true;
            this.produktyListView.Location = new System.Drawing.Point(15, 125);
            this.produktyListView.MultiSelect = false;
            this.produktyListView.Name = "produktyListView";
            this.produktyListView.Size = new System.Drawing.Size(260, 96);
            this.produktyListView.TabIndex = 11;
            this.produktyListView.UseCompatibleStateImageBehavior = false;
            this.produktyListView.View = System.Windows.Forms.View.Details;
            // 
            // idColumnHeader
            // 
            this.idColumnHeader.Text = "ID";
            this.idColumnHeader.Width = 0;
            // 
            // produktColumnHeader
            // 
            this.produktColumnHeader.Text = "Produkt";
            this.produktColumnHeader.Width = 95;
            // 
            // cenaColumnHeader
            // 
            this.cenaColumnHeader.Text = "Cena (Kč)";
            this.cenaColumnHeader.Width = 75;
            // 
            // mnozstvicolumnHeader
            // 
            this.mnozstvicolumnHeader.Text = "Množství";
            this.mnozstvicolumnHeader.Width = 65;
            // 
            // produktComboBox
            // 
            this.produktComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.produktComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.produktComboBox.FormattingEnabled = true;
            this.produktComboBox.Location = new System.Drawing.Point(292, 141);
            this.produktComboBox.Name = "produktComboBox";
            this.produktComboBox.Size = new System.Drawing.Size(121, 21);
            this.produktComboBox.Sorted = true;
            this.produktComboBox.TabIndex = 13;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(289, 125);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 13);
            this.label7.TabIndex = 12;
            this.label7.Text = "Produkt";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(289, 176);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(51, 13);
            this.label8.TabIndex = 14;
            this.label8.Text = "Množství";
            // 
            // mnozstviTextBox
            // 
            this.mnozstviTextBox.Location = new System.Drawing.Point(293, 192);
            this.mnozstviTextBox.MaxLength = 8;
            this.mnozstviTextBox.Name = "mnozstviTextBox";
            this.mnozstviTextBox.Size = new System.Drawing.Size(120, 20);
            this.mnozstviTextBox.TabIndex = 15;
            // 
            // pridatProduktButton
            // 
            this.pridatProduktButton.Location = new System.Drawing.Point(292, 227);
            this.pridatProduktButton.Name = "pridatProduktButton";
            this.pridatProduktButton.Size = new System.Drawing.Size(100, 23);
            this.pridatProduktButton.TabIndex = 16;
            this.pridatProduktButton.Text = "Přidat produkt";
            this.pridatProduktButton.UseVisualStyleBackColor = true;
            this.pridatProduktButton.Click += new System.EventHandler(this.pridatProduktButton_Click);
            // 
            // odebratProduktButton
            // 
            this.odebratProduktButton.Location = new System.Drawing.Point(175, 227);
            this.odebratProduktButton.Name = "odebratProduktButton";
            this.odebratProduktButton.Size = new System.Drawing.Size(100, 23);
            this.odebratProduktButton.TabIndex = 17;
            this.odebratProduktButton.Text = "Odebrat produkt";
            this.odebratProduktButton.UseVisualStyleBackColor = true;
            this.odebratProduktButton.Click += new System.EventHandler(this.odebratProduktButton_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 232);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 13);
            this.label9.TabIndex = 18;
            this.label9.Text = "Celkem";
            // 
            // celkemTextBox
            // 
            this.celkemTextBox.Location = new System.Drawing.Point(60, 229);
            this.celkemTextBox.MaxLength = 15;
            this.celkemTextBox.Name = "celkemTextBox";
            this.celkemTextBox.ReadOnly = true;
            this.celkemTextBox.Size = new System.Drawing.Size(75, 20);
            this.celkemTextBox.TabIndex = 19;
            this.celkemTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ObchodniPripadDialog
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.stornoButton;
            this.ClientSize = new System.Drawing.Size(429, 326);
            this.Controls.Add(this.celkemTextBox);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.odebratProduktButton);
            this.Controls.Add(this.pridatProduktButton);
            this.Controls.Add(this.mnozstviTextBox);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.produktComboBox);
            this.Controls.Add(this.produktyListView);
            this.Controls.Add(this.poznamkaTextBox);
            this.Controls.Add(this.datumPodpisuTextBox);
            this.Controls.Add(this.datumVlozeniTextBox);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.stavComboBox);
            this.Controls.Add(this.zakaznikComboBox);
            this.Controls.Add(this.nepovinneLabel);
            this.Controls.Add(this.stornoButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ObchodniPripadDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "CRM - obchodní případ";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button stornoButton;
        private System.Windows.Forms.Label nepovinneLabel;
        private System.Windows.Forms.ComboBox zakaznikComboBox;
        private System.Windows.Forms.ComboBox stavComboBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox datumVlozeniTextBox;
        private System.Windows.Forms.TextBox datumPodpisuTextBox;
        private System.Windows.Forms.TextBox poznamkaTextBox;
        private System.Windows.Forms.ListView produktyListView;
        private System.Windows.Forms.ColumnHeader idColumnHeader;
        private System.Windows.Forms.ColumnHeader produktColumnHeader;
        private System.Windows.Forms.ColumnHeader cenaColumnHeader;
        private System.Windows.Forms.ColumnHeader mnozstvicolumnHeader;
        private System.Windows.Forms.ComboBox produktComboBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox mnozstviTextBox;
        private System.Windows.Forms.Button pridatProduktButton;
        private System.Windows.Forms.Button odebratProduktButton;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox celkemTextBox;
    }
}
