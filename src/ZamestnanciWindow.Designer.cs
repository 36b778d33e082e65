namespace CrmSystems
{
	partial class ZamestnanciWindow
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ZamestnanciWindow));
			this.zamestnanciListView = new System.Windows.Forms.ListView();
			this.idColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.loginColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.jmenoColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.prijmeniColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.emailColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.telefonColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.roleColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.filtrovaniLoginTextBox = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.filtrovaniPrijmeniTextBox = new System.Windows.Forms.TextBox();
			this.filtrujButton = new System.Windows.Forms.Button();
			this.vsichniButton = new System.Windows.Forms.Button();
			this.pridatUzivateleButton = new System.Windows.Forms.Button();
			this.upravitUzivateleButton = new System.Windows.Forms.Button();
			this.poslatMailButton = new System.Windows.Forms.Button();
			this.konecButton = new System.Windows.Forms.Button();
			this.zmenitHesloButton = new System.Windows.Forms.Button();
			this.xmlExportButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// zamestnanciListView
			// 
			this.zamestnanciListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.idColumnHeader,
            this.loginColumnHeader,
            this.jmenoColumnHeader,
            this.prijmeniColumnHeader,
            this.emailColumnHeader,
            this.telefonColumnHeader,
            this.roleColumnHeader});
			this.zamestnanciListView.FullRowSelect = true;
			this.zamestnanciListView.GridLines = true;
			this.zamestnanciListView.Location = new System.Drawing.Point(15, 62);
			this.zamestnanciListView.MultiSelect = false;
			this.zamestnanciListView.Name = "zamestnanciListView";
			this.zamestnanciListView.Size = new System.Drawing.Size(567, 221);
			this.zamestnanciListView.TabIndex = 8;
			this.zamestnanciListView.UseCompatibleStateImageBehavior = false;
			this.zamestnanciListView.View = System.Windows.Forms.View.Details;
			// 
			// idColumnHeader
			// 
			this.idColumnHeader.Text = "ID";
			this.idColumnHeader.Width = 0;
			// 
			// loginColumnHeader
			// 
			this.loginColumnHeader.Text = "Login";
			this.loginColumnHeader.Width = 90;
			// 
			// jmenoColumnHeader
			// 
			this.jmenoColumnHeader.Text = "Jméno";
			this.jmenoColumnHeader.Width = 80;
			// 
			// prijmeniColumnHeader
			// 
			this.prijmeniColumnHeader.Text = "Příjmení";
			this.prijmeniColumnHeader.Width = 80;
			// 
			// emailColumnHeader
			// 
			this.emailColumnHeader.Text = "Email";
			this.emailColumnHeader.Width = 130;
			// 
			// telefonColumnHeader
			// 
			this.telefonColumnHeader.Text = "Telefon";
			this.telefonColumnHeader.Width = 75;
			// 
			// roleColumnHeader
			// 
			this.roleColumnHeader.Text = "Role";
			this.roleColumnHeader.Width = 90;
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
			this.label2.Size = new System.Drawing.Size(33, 13);
			this.label2.TabIndex = 1;
			this.label2.Text = "Login";
			// 
			// filtrovaniLoginTextBox
			// 
			this.filtrovaniLoginTextBox.Location = new System.Drawing.Point(51, 25);
			this.filtrovaniLoginTextBox.MaxLength = 15;
			this.filtrovaniLoginTextBox.Name = "filtrovaniLoginTextBox";
			this.filtrovaniLoginTextBox.Size = new System.Drawing.Size(85, 20);
			this.filtrovaniLoginTextBox.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(156, 28);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Příjmení";
			// 
			// filtrovaniPrijmeniTextBox
			// 
			this.filtrovaniPrijmeniTextBox.Location = new System.Drawing.Point(210, 25);
			this.filtrovaniPrijmeniTextBox.MaxLength = 30;
			this.filtrovaniPrijmeniTextBox.Name = "filtrovaniPrijmeniTextBox";
			this.filtrovaniPrijmeniTextBox.Size = new System.Drawing.Size(85, 20);
			this.filtrovaniPrijmeniTextBox.TabIndex = 4;
			// 
			// filtrujButton
			// 
			this.filtrujButton.Location = new System.Drawing.Point(345, 23);
			this.filtrujButton.Name = "filtrujButton";
			this.filtrujButton.Size = new System.Drawing.Size(75, 23);
			this.filtrujButton.TabIndex = 5;
			this.filtrujButton.Text = "Filtrovat";
			this.filtrujButton.UseVisualStyleBackColor = true;
			this.filtrujButton.Click += new System.EventHandler(this.filtrujButton_Click);
			// 
			// vsichniButton
			// 
			this.vsichniButton.Location = new System.Drawing.Point(426, 23);
			this.vsichniButton.Name = "vsichniButton";
			this.vsichniButton.Size = new System.Drawing.Size(75, 23);
			this.vsichniButton.TabIndex = 6;
			this.vsichniButton.Text = "Všichni";
			this.vsichniButton.UseVisualStyleBackColor = true;
			this.vsichniButton.Click += new System.EventHandler(this.vsichniButton_Click);
			// 
			// pridatUzivateleButton
			// 
			this.pridatUzivateleButton.Location = new System.Drawing.Point(15, 305);
			this.pridatUzivateleButton.Name = "pridatUzivateleButton";
			this.pridatUzivateleButton.Size = new System.Drawing.Size(100, 23);
			this.pridatUzivateleButton.TabIndex = 9;
			this.pridatUzivateleButton.Text = "Přidat uživatele";
			this.pridatUzivateleButton.UseVisualStyleBackColor = true;
			this.pridatUzivateleButton.Click += new System.EventHandler(this.pridatUzivateleButton_Click);
			// 
			// upravitUzivateleButton
			// 
			this.upravitUzivateleButton.Location = new System.Drawing.Point(121, 305);
			this.upravitUzivateleButton.Name = "upravitUzivateleButton";
			this.upravitUzivateleButton.Size = new System.Drawing.Size(100, 23);
			this.upravitUzivateleButton.TabIndex = 10;
			this.upravitUzivateleButton.Text = "Upravit uživatele";
			this.upravitUzivateleButton.UseVisualStyleBackColor = true;
			this.upravitUzivateleButton.Click += new System.EventHandler(this.upravitUzivateleButton_Click);
			// 
			// poslatMailButton
			// 
			this.poslatMailButton.Location = new System.Drawing.Point(333, 305);
			this.poslatMailButton.Name = "poslatMailButton";
			this.poslatMailButton.Size = new System.Drawing.Size(100, 23);
			this.poslatMailButton.TabIndex = 12;
			this.poslatMailButton.Text = "Odeslat Email";
			this.poslatMailButton.UseVisualStyleBackColor = true;
			this.poslatMailButton.Click += new System.EventHandler(this.poslatMailButton_Click);
			// 
			// konecButton
			// 
			this.konecButton.Location = new System.Drawing.Point(507, 305);
			this.konecButton.Name = "konecButton";
			this.konecButton.Size = new System.Drawing.Size(75, 23);
			this.konecButton.TabIndex = 13;
			this.konecButton.Text = "Konec";
			this.konecButton.UseVisualStyleBackColor = true;
			this.konecButton.Click += new System.EventHandler(this.konecButton_Click);
            // 
            // zmenitHesloButton
            // 
            this.zmenitHesloButton.Location = new System.Drawing.Point(227, 305);
            this.zmenitHesloButton.Name = "zmenitHesloButton";
            this.zmenitHesloButton.Size = new System.Drawing.Size(100, 23);
            this.zmenitHesloButton.TabIndex = 11;
            this.zmenitHesloButton.Text = "Změnit heslo";
            this.zmenitHesloButton.UseVisualStyleBackColor = true;
            this.zmenitHesloButton.Click += new System.EventHandler(this.zmenitHesloButton_Click);
            // 
            // xmlExportButton
            // 
            this.xmlExportButton.Location = new System.Drawing.Point(507, 23);
            this.xmlExportButton.Name = "xmlExportButton";
            this.xmlExportButton.Size = new System.Drawing.Size(75, 23);
            this.xmlExportButton.TabIndex = 7;
            this.xmlExportButton.Text = "Export XML";
            this.xmlExportButton.UseVisualStyleBackColor = true;
            this.xmlExportButton.Click += new System.EventHandler(this.xmlExportButton_Click);
            // 
            // ZamestnanciWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(594, 345);
            this.Controls.Add(this.xmlExportButton);
            this.Controls.Add(this.zmenitHesloButton);
            this.Controls.Add(this.konecButton);
            this.Controls.Add(this.poslatMailButton);
            this.Controls.Add(this.upravitUzivateleButton);
            this.Controls.Add(this.pridatUzivateleButton);
            this.Controls.Add(this.vsichniButton);
            this.Controls.Add(this.filtrujButton);
            this.Controls.Add(this.filtrovaniPrijmeniTextBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.filtrovaniLoginTextBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.zamestnanciListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "ZamestnanciWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Správa uživatelů";
            this.ResumeLayout(false);
            this.PerformLayout();
		}
        #endregion

        private System.Windows.Forms.ListView zamestnanciListView;
        private System.Windows.Forms.ColumnHeader idColumnHeader;
        private System.Windows.Forms.ColumnHeader loginColumnHeader;
        private System.Windows.Forms.ColumnHeader jmenoColumnHeader;
        private System.Windows.Forms.ColumnHeader prijmeniColumnHeader;
        private System.Windows.Forms.ColumnHeader emailColumnHeader;
        private System.Windows.Forms.ColumnHeader telefonColumnHeader;
        private System.Windows.Forms.ColumnHeader roleColumnHeader;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox filtrovaniLoginTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox filtrovaniPrijmeniTextBox;
        private System.Windows.Forms.Button filtrujButton;
        private System.Windows.Forms.Button vsichniButton;
        private System.Windows.Forms.Button pridatUzivateleButton;
        private System.Windows.Forms.Button upravitUzivateleButton;
        private System.Windows.Forms.Button poslatMailButton;
        private System.Windows.Forms.Button konecButton;
        private System.Windows.Forms.Button zmenitHesloButton;
        private System.Windows.Forms.Button xmlExportButton;

    }
}
