namespace CrmSystems
{
    partial class AktivityWindow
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AktivityWindow));
            this.aktivityListView = new System.Windows.Forms.ListView();
            this.idColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.datumColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.typColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.poznamkaColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.konecButton = new System.Windows.Forms.Button();
            this.xmlExportButton = new System.Windows.Forms.Button();
            this.pridatAktivituButton = new System.Windows.Forms.Button();
            this.upravitAktivituButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // aktivityListView
            // 
            this.aktivityListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.idColumnHeader,
            this.datumColumnHeader,
            this.typColumnHeader,
            this.poznamkaColumnHeader});
            this.aktivityListView.FullRowSelect = true;
            this.aktivityListView.GridLines = true;
            this.aktivityListView.Location = new System.Drawing.Point(12, 25);
            this.aktivityListView.MultiSelect = false;
            this.aktivityListView.Name = "aktivityListView";
            this.aktivityListView.Size = new System.Drawing.Size(470, 134);
            this.aktivityListView.TabIndex = 8;
            this.aktivityListView.UseCompatibleStateImageBehavior = false;
            this.aktivityListView.View = System.Windows.Forms.View.Details;
            // 
            // idColumnHeader
            // 
            this.idColumnHeader.Text = "ID";
            this.idColumnHeader.Width = 0;
            // 
            // datumColumnHeader
            // 
            this.datumColumnHeader.Text = "Datum";
            this.datumColumnHeader.Width = 105;
            // 
            // typColumnHeader
            // 
            this.typColumnHeader.Text = "Typ";
            this.typColumnHeader.Width = 80;
            // 
            // poznamkaColumnHeader
            // 
            this.poznamkaColumnHeader.Text = "Poznámka";
            this.poznamkaColumnHeader.Width = 260;
            // 
            // konecButton
            // 
            this.konecButton.Location = new System.Drawing.Point(407, 188);
            this.konecButton.Name = "konecButton";
            this.konecButton.Size = new System.Drawing.Size(75, 23);
            this.konecButton.TabIndex = 13;
            this.konecButton.Text = "Konec";
            this.konecButton.UseVisualStyleBackColor = true;
            this.konecButton.Click += new System.EventHandler(this.konecButton_Click);
            // 
            // xmlExportButton
            // 
            this.xmlExportButton.Location = new System.Drawing.Point(326, 188);
            this.xmlExportButton.Name = "xmlExportButton";
            this.xmlExportButton.Size = new System.Drawing.Size(75, 23);
            this.xmlExportButton.TabIndex = 7;
            this.xmlExportButton.Text = "Export XML";
            this.xmlExportButton.UseVisualStyleBackColor = true;
            this.xmlExportButton.Click += new System.EventHandler(this.xmlExportButton_Click);
            // 
            // pridatAktivituButton
            // 
            this.pridatAktivituButton.Location = new System.Drawing.Point(12, 188);
            this.pridatAktivituButton.Name = "pridatAktivituButton";
            this.pridatAktivituButton.Size = new System.Drawing.Size(100, 23);
            this.pridatAktivituButton.TabIndex = 14;
            this.pridatAktivituButton.Text = "Přidat aktivitu";
            this.pridatAktivituButton.UseVisualStyleBackColor = true;
            this.pridatAktivituButton.Click += new System.EventHandler(this.pridatAktivituButton_Click);
            // 
            // upravitAktivituButton
            // 
            this.upravitAktivituButton.Location = new System.Drawing.Point(118, 188);
            this.upravitAktivituButton.Name = "upravitAktivituButton";
            this.upravitAktivituButton.Size = new System.Drawing.Size(100, 23);
            this.upravitAktivituButton.TabIndex = 15;
            this.upravitAktivituButton.Text = "Upravit aktivitu";
            this.upravitAktivituButton.UseVisualStyleBackColor = true;
            this.upravitAktivituButton.Click += new System.EventHandler(this.upravitAktivituButton_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(143, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "Aktivity obchodního případu";
            // 
            // AktivityWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(494, 223);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.upravitAktivituButton);
            this.Controls.Add(this.pridatAktivituButton);
            this.Controls.Add(this.xmlExportButton);
            this.Controls.Add(this.konecButton);
            this.Controls.Add(this.aktivityListView);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "AktivityWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Aktivity obchodního případu";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ListView aktivityListView;
        private System.Windows.Forms.ColumnHeader idColumnHeader;
        private System.Windows.Forms.Button konecButton;
        private System.Windows.Forms.Button xmlExportButton;
        private System.Windows.Forms.Button pridatAktivituButton;
        private System.Windows.Forms.Button upravitAktivituButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader datumColumnHeader;
        private System.Windows.Forms.ColumnHeader typColumnHeader;
        private System.Windows.Forms.ColumnHeader poznamkaColumnHeader;
    }
}
