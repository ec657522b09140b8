namespace Text_BAG.app.gui
{
    partial class About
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            this.grbNactenaHra = new System.Windows.Forms.GroupBox();
            this.linkLabNH_AutorWebValue = new System.Windows.Forms.LinkLabel();
            this.linkLabNH_AutorEmailValue = new System.Windows.Forms.LinkLabel();
            this.labNH_UpdateValue = new System.Windows.Forms.Label();
            this.labNH_DatumValue = new System.Windows.Forms.Label();
            this.labNH_AutorNameValue = new System.Windows.Forms.Label();
            this.labNH_GameNameValue = new System.Windows.Forms.Label();
            this.labNH_CompVersionValue = new System.Windows.Forms.Label();
            this.labNH_VersionValue = new System.Windows.Forms.Label();
            this.labNH_Update = new System.Windows.Forms.Label();
            this.labNH_Datum = new System.Windows.Forms.Label();
            this.labNH_AutorWeb = new System.Windows.Forms.Label();
            this.labNH_AutorEmail = new System.Windows.Forms.Label();
            this.labNH_AutorName = new System.Windows.Forms.Label();
            this.labNH_GameName = new System.Windows.Forms.Label();
            this.labNH_CompVersion = new System.Windows.Forms.Label();
            this.labNH_Version = new System.Windows.Forms.Label();
            this.labTextBAG = new System.Windows.Forms.Label();
            this.butClose = new System.Windows.Forms.Button();
            this.labTextBAG_Version = new System.Windows.Forms.Label();
            this.labTextBAG_CompVersion = new System.Windows.Forms.Label();
            this.labTextBAG_Date = new System.Windows.Forms.Label();
            this.labTextBAG_Autor = new System.Windows.Forms.Label();
            this.labTextBAG_Email = new System.Windows.Forms.Label();
            this.labTextBAG_Web = new System.Windows.Forms.Label();
            this.labTextBAG_AutorValue = new System.Windows.Forms.Label();
            this.labTextBAG_DateValue = new System.Windows.Forms.Label();
            this.labTextBAG_CompVersionValue = new System.Windows.Forms.Label();
            this.labTextBAG_VersionValue = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkLabTextBAG_EmailValue = new System.Windows.Forms.LinkLabel();
            this.linkLabTextBAG_WebValue = new System.Windows.Forms.LinkLabel();
            this.grbNactenaHra.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // grbNactenaHra
            // 
            this.grbNactenaHra.Controls.Add(this.linkLabNH_AutorWebValue);
            this.grbNactenaHra.Controls.Add(this.linkLabNH_AutorEmailValue);
            this.grbNactenaHra.Controls.Add(this.labNH_UpdateValue);
            this.grbNactenaHra.Controls.Add(this.labNH_DatumValue);
            this.grbNactenaHra.Controls.Add(this.labNH_AutorNameValue);
            this.grbNactenaHra.Controls.Add(this.labNH_GameNameValue);
            this.grbNactenaHra.Controls.Add(this.labNH_CompVersionValue);
            this.grbNactenaHra.Controls.Add(this.labNH_VersionValue);
            this.grbNactenaHra.Controls.Add(this.labNH_Update);
            this.grbNactenaHra.Controls.Add(this.labNH_Datum);
            this.grbNactenaHra.Controls.Add(this.labNH_AutorWeb);
            this.grbNactenaHra.Controls.Add(this.labNH_AutorEmail);
            this.grbNactenaHra.Controls.Add(this.labNH_AutorName);
            this.grbNactenaHra.Controls.Add(this.labNH_GameName);
            this.grbNactenaHra.Controls.Add(this.labNH_CompVersion);
            this.grbNactenaHra.Controls.Add(this.labNH_Version);
            this.grbNactenaHra.Location = new System.Drawing.Point(221, 173);
            this.grbNactenaHra.Name = "grbNactenaHra";
            this.grbNactenaHra.Size = new System.Drawing.Size(227, 225);
            this.grbNactenaHra.TabIndex = 0;
            this.grbNactenaHra.TabStop = false;
            this.grbNactenaHra.Text = "O načtené hře";
            // 
            // linkLabNH_AutorWebValue
            // 
            this.linkLabNH_AutorWebValue.AutoSize = true;
            this.linkLabNH_AutorWebValue.Location = new System.Drawing.Point(77, 203);
            this.linkLabNH_AutorWebValue.Name = "linkLabNH_AutorWebValue";
            this.linkLabNH_AutorWebValue.Size = new System.Drawing.Size(22, 13);
            this.linkLabNH_AutorWebValue.TabIndex = 0;
            this.linkLabNH_AutorWebValue.TabStop = true;
            this.linkLabNH_AutorWebValue.Text = "---";
            this.linkLabNH_AutorWebValue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabNH_AutorWebValue_LinkClicked);
            // 
            // linkLabNH_AutorEmailValue
            // 
            this.linkLabNH_AutorEmailValue.AutoSize = true;
            this.linkLabNH_AutorEmailValue.Location = new System.Drawing.Point(77, 181);
            this.linkLabNH_AutorEmailValue.Name = "linkLabNH_AutorEmailValue";
            this.linkLabNH_AutorEmailValue.Size = new System.Drawing.Size(22, 13);
            this.linkLabNH_AutorEmailValue.TabIndex = 16;
            this.linkLabNH_AutorEmailValue.TabStop = true;
            this.linkLabNH_AutorEmailValue.Text = "---";
            this.linkLabNH_AutorEmailValue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabNH_AutorEmailValue_LinkClicked);
            // 
            // labNH_UpdateValue
            // 
            this.labNH_UpdateValue.AutoSize = true;
            this.labNH_UpdateValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNH_UpdateValue.Location = new System.Drawing.Point(135, 130);
            this.labNH_UpdateValue.Name = "labNH_UpdateValue";
            this.labNH_UpdateValue.Size = new System.Drawing.Size(19, 13);
            this.labNH_UpdateValue.TabIndex = 15;
            this.labNH_UpdateValue.Text = "---";
            // 
            // labNH_DatumValue
            // 
            this.labNH_DatumValue.AutoSize = true;
            this.labNH_DatumValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNH_DatumValue.Location = new System.Drawing.Point(139, 108);
            this.labNH_DatumValue.Name = "labNH_DatumValue";
            this.labNH_DatumValue.Size = new System.Drawing.Size(19, 13);
            this.labNH_DatumValue.TabIndex = 14;
            this.labNH_DatumValue.Text = "---";
            // 
            // labNH_AutorNameValue
            // 
            this.labNH_AutorNameValue.AutoSize = true;
            this.labNH_AutorNameValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNH_AutorNameValue.Location = new System.Drawing.Point(77, 159);
            this.labNH_AutorNameValue.Name = "labNH_AutorNameValue";
            this.labNH_AutorNameValue.Size = new System.Drawing.Size(19, 13);
            this.labNH_AutorNameValue.TabIndex = 11;
            this.labNH_AutorNameValue.Text = "---";
            // 
            // labNH_GameNameValue
            // 
            this.labNH_GameNameValue.AutoSize = true;
            this.labNH_GameNameValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNH_GameNameValue.Location = new System.Drawing.Point(24, 41);
            this.labNH_GameNameValue.Name = "labNH_GameNameValue";
            this.labNH_GameNameValue.Size = new System.Drawing.Size(25, 13);
            this.labNH_GameNameValue.TabIndex = 10;
            this.labNH_GameNameValue.Text = "---";
            // 
            // labNH_CompVersionValue
            // 
            this.labNH_CompVersionValue.AutoSize = true;
            this.labNH_CompVersionValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNH_CompVersionValue.Location = new System.Drawing.Point(86, 79);
            this.labNH_CompVersionValue.Name = "labNH_CompVersionValue";
            this.labNH_CompVersionValue.Size = new System.Drawing.Size(19, 13);
            this.labNH_CompVersionValue.TabIndex = 9;
            this.labNH_CompVersionValue.Text = "---";
            // 
            // labNH_VersionValue
            // 
            this.labNH_VersionValue.AutoSize = true;
            this.labNH_VersionValue.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNH_VersionValue.Location = new System.Drawing.Point(70, 66);
            this.labNH_VersionValue.Name = "labNH_VersionValue";
            this.labNH_VersionValue.Size = new System.Drawing.Size(19, 13);
            this.labNH_VersionValue.TabIndex = 8;
            this.labNH_VersionValue.Text = "---";
            // 
            // labNH_Update
            // 
            this.labNH_Update.AutoSize = true;
            this.labNH_Update.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNH_Update.Location = new System.Drawing.Point(9, 130);
            this.labNH_Update.Name = "labNH_Update";
            this.labNH_Update.Size = new System.Drawing.Size(102, 13);
            this.labNH_Update.TabIndex = 7;
            this.labNH_Update.Text = "POSLEDNÍ ÚPRAVY:";
            // 
            // labNH_Datum
            // 
            this.labNH_Datum.AutoSize = true;
            this.labNH_Datum.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNH_Datum.Location = new System.Drawing.Point(9, 108);
            this.labNH_Datum.Name = "labNH_Datum";
            this.labNH_Datum.Size = new System.Drawing.Size(105, 13);
            this.labNH_Datum.TabIndex = 6;
            this.labNH_Datum.Text = "DATUM VYTVOŘENÍ:";
            // 
            // labNH_AutorWeb
            // 
            this.labNH_AutorWeb.AutoSize = true;
            this.labNH_AutorWeb.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNH_AutorWeb.Location = new System.Drawing.Point(36, 203);
            this.labNH_AutorWeb.Name = "labNH_AutorWeb";
            this.labNH_AutorWeb.Size = new System.Drawing.Size(33, 13);
            this.labNH_AutorWeb.TabIndex = 5;
            this.labNH_AutorWeb.Text = "WEB:";
            // 
            // labNH_AutorEmail
            // 
            this.labNH_AutorEmail.AutoSize = true;
            this.labNH_AutorEmail.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNH_AutorEmail.Location = new System.Drawing.Point(22, 181);
            this.labNH_AutorEmail.Name = "labNH_AutorEmail";
            this.labNH_AutorEmail.Size = new System.Drawing.Size(45, 13);
            this.labNH_AutorEmail.TabIndex = 4;
            this.labNH_AutorEmail.Text = "E-MAIL:";
            // 
            // labNH_AutorName
            // 
            this.labNH_AutorName.AutoSize = true;
            this.labNH_AutorName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNH_AutorName.Location = new System.Drawing.Point(21, 159);
            this.labNH_AutorName.Name = "labNH_AutorName";
            this.labNH_AutorName.Size = new System.Drawing.Size(46, 13);
            this.labNH_AutorName.TabIndex = 3;
            this.labNH_AutorName.Text = "AUTOR:";
            // 
            // labNH_GameName
            // 
            this.labNH_GameName.AutoSize = true;
            this.labNH_GameName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNH_GameName.Location = new System.Drawing.Point(14, 24);
            this.labNH_GameName.Name = "labNH_GameName";
            this.labNH_GameName.Size = new System.Drawing.Size(68, 13);
            this.labNH_GameName.TabIndex = 2;
            this.labNH_GameName.Text = "JMÉNO HRY:";
            // 
            // labNH_CompVersion
            // 
            this.labNH_CompVersion.AutoSize = true;
            this.labNH_CompVersion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNH_CompVersion.Location = new System.Drawing.Point(37, 79);
            this.labNH_CompVersion.Name = "labNH_CompVersion";
            this.labNH_CompVersion.Size = new System.Drawing.Size(36, 13);
            this.labNH_CompVersion.TabIndex = 1;
            this.labNH_CompVersion.Text = "comp:";
            // 
            // labNH_Version
            // 
            this.labNH_Version.AutoSize = true;
            this.labNH_Version.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labNH_Version.Location = new System.Drawing.Point(14, 66);
            this.labNH_Version.Name = "labNH_Version";
            this.labNH_Version.Size = new System.Drawing.Size(42, 13);
            this.labNH_Version.TabIndex = 0;
            this.labNH_Version.Text = "VERZE:";
            // 
            // labTextBAG
            // 
            this.labTextBAG.AutoSize = true;
            this.labTextBAG.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labTextBAG.Location = new System.Drawing.Point(14, 9);
            this.labTextBAG.Name = "labTextBAG";
            this.labTextBAG.Size = new System.Drawing.Size(218, 16);
            this.labTextBAG.TabIndex = 1;
            this.labTextBAG.Text = "Text-Based Adventure Game";
            // 
            // butClose
            // 
            this.butClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.butClose.Location = new System.Drawing.Point(170, 413);
            this.butClose.Name = "butClose";
            this.butClose.Size = new System.Drawing.Size(122, 23);
            this.butClose.TabIndex = 2;
            this.butClose.Text = "ZAVŘÍT";
            this.butClose.UseVisualStyleBackColor = true;
            this.butClose.Click += new System.EventHandler(this.butClose_Click);
            // 
            // labTextBAG_Version
            // 
            this.labTextBAG_Version.AutoSize = true;
            this.labTextBAG_Version.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labTextBAG_Version.Location = new System.Drawing.Point(220, 44);
            this.labTextBAG_Version.Name = "labTextBAG_Version";
            this.labTextBAG_Version.Size = new System.Drawing.Size(50, 13);
            this.labTextBAG_Version.TabIndex = 3;
            this.labTextBAG_Version.Text = "VERZE:";
            // 
            // labTextBAG_CompVersion
            // 
            this.labTextBAG_CompVersion.AutoSize = true;
            this.labTextBAG_CompVersion.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labTextBAG_CompVersion.Location = new System.Drawing.Point(241, 57);
            this.labTextBAG_CompVersion.Name = "labTextBAG_CompVersion";
            this.labTextBAG_CompVersion.Size = new System.Drawing.Size(43, 13);
            this.labTextBAG_CompVersion.TabIndex = 4;
            this.labTextBAG_CompVersion.Text = "comp:";
            // 
            // labTextBAG_Date
            // 
            this.labTextBAG_Date.AutoSize = true;
            this.labTextBAG_Date.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labTextBAG_Date.Location = new System.Drawing.Point(220, 82);
            this.labTextBAG_Date.Name = "labTextBAG_Date";
            this.labTextBAG_Date.Size = new System.Drawing.Size(53, 13);
            this.labTextBAG_Date.TabIndex = 5;
            this.labTextBAG_Date.Text = "DATUM:";
            // 
            // labTextBAG_Autor
            // 
            this.labTextBAG_Autor.AutoSize = true;
            this.labTextBAG_Autor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labTextBAG_Autor.Location = new System.Drawing.Point(235, 108);
            this.labTextBAG_Autor.Name = "labTextBAG_Autor";
            this.labTextBAG_Autor.Size = new System.Drawing.Size(52, 13);
            this.labTextBAG_Autor.TabIndex = 6;
            this.labTextBAG_Autor.Text = "AUTOR:";
            // 
            // labTextBAG_Email
            // 
            this.labTextBAG_Email.AutoSize = true;
            this.labTextBAG_Email.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labTextBAG_Email.Location = new System.Drawing.Point(235, 128);
            this.labTextBAG_Email.Name = "labTextBAG_Email";
            this.labTextBAG_Email.Size = new System.Drawing.Size(52, 13);
            this.labTextBAG_Email.TabIndex = 7;
            this.labTextBAG_Email.Text = "E-MAIL:";
            // 
            // labTextBAG_Web
            // 
            this.labTextBAG_Web.AutoSize = true;
            this.labTextBAG_Web.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labTextBAG_Web.Location = new System.Drawing.Point(251, 148);
            this.labTextBAG_Web.Name = "labTextBAG_Web";
            this.labTextBAG_Web.Size = new System.Drawing.Size(38, 13);
            this.labTextBAG_Web.TabIndex = 8;
            this.labTextBAG_Web.Text = "WEB:";
            // 
            // labTextBAG_AutorValue
            // 
            this.labTextBAG_AutorValue.AutoSize = true;
            this.labTextBAG_AutorValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labTextBAG_AutorValue.Location = new System.Drawing.Point(302, 108);
            this.labTextBAG_AutorValue.Name = "labTextBAG_AutorValue";
            this.labTextBAG_AutorValue.Size = new System.Drawing.Size(22, 13);
            this.labTextBAG_AutorValue.TabIndex = 12;
            this.labTextBAG_AutorValue.Text = "---";
            // 
            // labTextBAG_DateValue
            // 
            this.labTextBAG_DateValue.AutoSize = true;
            this.labTextBAG_DateValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labTextBAG_DateValue.Location = new System.Drawing.Point(283, 82);
            this.labTextBAG_DateValue.Name = "labTextBAG_DateValue";
            this.labTextBAG_DateValue.Size = new System.Drawing.Size(22, 13);
            this.labTextBAG_DateValue.TabIndex = 11;
            this.labTextBAG_DateValue.Text = "---";
            // 
            // labTextBAG_CompVersionValue
            // 
            this.labTextBAG_CompVersionValue.AutoSize = true;
            this.labTextBAG_CompVersionValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labTextBAG_CompVersionValue.Location = new System.Drawing.Point(292, 57);
            this.labTextBAG_CompVersionValue.Name = "labTextBAG_CompVersionValue";
            this.labTextBAG_CompVersionValue.Size = new System.Drawing.Size(22, 13);
            this.labTextBAG_CompVersionValue.TabIndex = 10;
            this.labTextBAG_CompVersionValue.Text = "---";
            // 
            // labTextBAG_VersionValue
            // 
            this.labTextBAG_VersionValue.AutoSize = true;
            this.labTextBAG_VersionValue.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.labTextBAG_VersionValue.Location = new System.Drawing.Point(278, 44);
            this.labTextBAG_VersionValue.Name = "labTextBAG_VersionValue";
            this.labTextBAG_VersionValue.Size = new System.Drawing.Size(22, 13);
            this.labTextBAG_VersionValue.TabIndex = 9;
            this.labTextBAG_VersionValue.Text = "---";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(15, 28);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(200, 370);
            this.pictureBox1.TabIndex = 15;
            this.pictureBox1.TabStop = false;
            // 
            // linkLabTextBAG_EmailValue
            // 
            this.linkLabTextBAG_EmailValue.AutoSize = true;
            this.linkLabTextBAG_EmailValue.Location = new System.Drawing.Point(302, 128);
            this.linkLabTextBAG_EmailValue.Name = "linkLabTextBAG_EmailValue";
            this.linkLabTextBAG_EmailValue.Size = new System.Drawing.Size(22, 13);
            this.linkLabTextBAG_EmailValue.TabIndex = 16;
            this.linkLabTextBAG_EmailValue.TabStop = true;
            this.linkLabTextBAG_EmailValue.Text = "---";
            this.linkLabTextBAG_EmailValue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabTextBAG_EmailValue_LinkClicked);
            // 
            // linkLabTextBAG_WebValue
            // 
            this.linkLabTextBAG_WebValue.AutoSize = true;
            this.linkLabTextBAG_WebValue.Location = new System.Drawing.Point(302, 148);
            this.linkLabTextBAG_WebValue.Name = "linkLabTextBAG_WebValue";
            this.linkLabTextBAG_WebValue.Size = new System.Drawing.Size(22, 13);
            this.linkLabTextBAG_WebValue.TabIndex = 17;
            this.linkLabTextBAG_WebValue.TabStop = true;
            this.linkLabTextBAG_WebValue.Text = "---";
            this.linkLabTextBAG_WebValue.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabTextBAG_WebValue_LinkClicked);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(462, 448);
            this.Controls.Add(this.linkLabTextBAG_WebValue);
            this.Controls.Add(this.linkLabTextBAG_EmailValue);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.labTextBAG_AutorValue);
            this.Controls.Add(this.labTextBAG_DateValue);
            this.Controls.Add(this.labTextBAG_CompVersionValue);
            this.Controls.Add(this.labTextBAG_VersionValue);
            this.Controls.Add(this.labTextBAG_Web);
            this.Controls.Add(this.labTextBAG_Email);
            this.Controls.Add(this.labTextBAG_Autor);
            this.Controls.Add(this.labTextBAG_Date);
            this.Controls.Add(this.labTextBAG_CompVersion);
            this.Controls.Add(this.labTextBAG_Version);
            this.Controls.Add(this.butClose);
            this.Controls.Add(this.labTextBAG);
            this.Controls.Add(this.grbNactenaHra);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.Text = "About TextBAG";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.About_FormClosed);
            this.grbNactenaHra.ResumeLayout(false);
            this.grbNactenaHra.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.GroupBox grbNactenaHra;
        private System.Windows.Forms.Label labNH_AutorWeb;
        private System.Windows.Forms.Label labNH_AutorEmail;
        private System.Windows.Forms.Label labNH_AutorName;
        private System.Windows.Forms.Label labNH_GameName;
        private System.Windows.Forms.Label labNH_CompVersion;
        private System.Windows.Forms.Label labNH_Version;
        private System.Windows.Forms.Label labNH_Update;
        private System.Windows.Forms.Label labNH_Datum;
        private System.Windows.Forms.Label labTextBAG;
        private System.Windows.Forms.Button butClose;
        private System.Windows.Forms.Label labTextBAG_Version;
        private System.Windows.Forms.Label labTextBAG_CompVersion;
        private System.Windows.Forms.Label labTextBAG_Date;
        private System.Windows.Forms.Label labTextBAG_Autor;
        private System.Windows.Forms.Label labTextBAG_Email;
        private System.Windows.Forms.Label labTextBAG_Web;
        private System.Windows.Forms.Label labNH_UpdateValue;
        private System.Windows.Forms.Label labNH_DatumValue;
        private System.Windows.Forms.Label labNH_AutorNameValue;
        private System.Windows.Forms.Label labNH_GameNameValue;
        private System.Windows.Forms.Label labNH_CompVersionValue;
        private System.Windows.Forms.Label labNH_VersionValue;
        private System.Windows.Forms.Label labTextBAG_AutorValue;
        private System.Windows.Forms.Label labTextBAG_DateValue;
        private System.Windows.Forms.Label labTextBAG_CompVersionValue;
        private System.Windows.Forms.Label labTextBAG_VersionValue;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.LinkLabel linkLabNH_AutorWebValue;
        private System.Windows.Forms.LinkLabel linkLabNH_AutorEmailValue;
        private System.Windows.Forms.LinkLabel linkLabTextBAG_EmailValue;
        private System.Windows.Forms.LinkLabel linkLabTextBAG_WebValue;
    }
}
