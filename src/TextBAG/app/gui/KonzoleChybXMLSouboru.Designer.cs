namespace TextBAG.app.gui
{
    partial class KonzoleChybXMLSouboru
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tebVypisChyb = new System.Windows.Forms.TextBox();
            this.butZavrit = new System.Windows.Forms.Button();
            this.labInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // tebVypisChyb
            // 
            this.tebVypisChyb.Location = new System.Drawing.Point(8, 9);
            this.tebVypisChyb.Multiline = true;
            this.tebVypisChyb.Name = "tebVypisChyb";
            this.tebVypisChyb.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tebVypisChyb.Size = new System.Drawing.Size(585, 141);
            this.tebVypisChyb.TabIndex = 0;
            // 
            // butZavrit
            // 
            this.butZavrit.Location = new System.Drawing.Point(478, 179);
            this.butZavrit.Name = "butZavrit";
            this.butZavrit.Size = new System.Drawing.Size(115, 23);
            this.butZavrit.TabIndex = 2;
            this.butZavrit.Text = "Zavřít";
            this.butZavrit.UseVisualStyleBackColor = true;
            this.butZavrit.Click += new System.EventHandler(this.butZavrit_Click);
            // 
            // labInfo
            // 
            this.labInfo.AutoSize = true;
            this.labInfo.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.labInfo.Location = new System.Drawing.Point(42, 158);
            this.labInfo.Name = "labInfo";
            this.labInfo.Size = new System.Drawing.Size(517, 13);
            this.labInfo.TabIndex = 3;
            this.labInfo.Text = "Z důvodu vypsaných chyb nelze hru načíst. Zajistěte nápravu a akci opakujte.";
            // 
            // KonzoleChybXMLSouboru
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 211);
            this.ControlBox = false;
            this.Controls.Add(this.labInfo);
            this.Controls.Add(this.butZavrit);
            this.Controls.Add(this.tebVypisChyb);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "KonzoleChybXMLSouboru";
            this.Text = "Konzole chyb XML souborů";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox tebVypisChyb;
        private System.Windows.Forms.Button butZavrit;
        private System.Windows.Forms.Label labInfo;

        /// <summary>
        /// Identifikátor chyby CHYBA_NENALEZEN_DETAIL_HRY.
        /// </summary>
        public static int CHYBA_NENALEZEN_DETAIL_HRY = 1;
        /// <summary>
        /// Identifikátor chyby CHYBA_NENALEZEN_DETAIL_MOVEABLE_THINGS.
        /// </summary>
        public static int CHYBA_NENALEZEN_DETAIL_MOVEABLE_THINGS = 2;
        /// <summary>
        /// Identifikátor chyby CHYBA_NENALEZEN_DETAIL_IMMOVEABLE_THINGS.
        /// </summary>
        public static int CHYBA_NENALEZEN_DETAIL_IMMOVEABLE_THINGS = 3;
        /// <summary>
        /// Identifikátor chyby CHYBA_NENALEZEN_LIST_LOCATIONS.
        /// </summary>
        public static int CHYBA_NENALEZEN_LIST_LOCATIONS = 4;
        /// <summary>
        /// Identifikátor chyby CHYBA_NENALEZEN_LIST_MOVEABLE_THINGS.
        /// </summary>
        public static int CHYBA_NENALEZEN_LIST_MOVEABLE_THINGS = 5;
        /// <summary>
        /// Identifikátor chyby CHYBA_NENALEZEN_LIST_PERSONS.
        /// </summary>
        public static int CHYBA_NENALEZEN_LIST_PERSONS = 6;
        /// <summary>
        /// Identifikátor chyby CHYBA_NENALEZEN_LIST_SPECIAL_ACTIONS.
        /// </summary>
        public static int CHYBA_NENALEZEN_LIST_SPECIAL_ACTIONS = 7;
        /// <summary>
        /// Identifikátor chyby CHYBA_NENALEZEN_MOVIES.
        /// </summary>
        public static int CHYBA_NENALEZEN_MOVIES = 8;
        /// <summary>
        /// Identifikátor chyby CHYBA_NENALEZEN_SOUBOR_S_DETAILY.
        /// </summary>
        public static int CHYBA_NENALEZEN_SOUBOR_S_DETAILY = 9;
        /// <summary>
        /// Identifikátor chyby CHYBA_IDENTIFIKATOR_NACTENE_HRY_NEODPOVIDE_RELOADU.
        /// </summary>
        public static int CHYBA_IDENTIFIKATOR_NACTENE_HRY_NEODPOVIDE_RELOADU = 10;
        /// <summary>
        /// Identifikátor chyby CHYBA_TBG_SOUBOR_NELZE_DECRYPTOVAT.
        /// </summary>
        public static int CHYBA_TBG_SOUBOR_NELZE_DECRYPTOVAT = 11;
        /// <summary>
        /// Identifikátor chyby CHYBA_XML_SYNTAXE.
        /// </summary>
        public static int CHYBA_XML_SYNTAXE = 12;
        /// <summary>
        /// Identifikátor chyby CHYBA_XML_SYNTAXE_RELOAD.
        /// </summary>
        public static int CHYBA_XML_SYNTAXE_RELOAD = 13;
    }
}
