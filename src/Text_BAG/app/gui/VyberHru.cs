/*
 * Game selection window that lists the games returned by PackXmlFiles and passes the chosen one to
 * the main form. In debug mode, two more buttons convert the selected game between a folder of
 * files and a single .tbg file, and each is enabled only for the matching kind. The list is filled
 * in the constructor. nastaveMainForm must be called before the window closes, because closing
 * shows the main form.
 */
using System;
using System.Windows.Forms;
using Text_BAG.app.data;
using Text_BAG.app.pack;

namespace Text_BAG.app.gui {
	/// <summary>
	/// Okno pro vyber hry ze slozky game/. V debug rezimu nabizi zabaleni hry ve slozce
	/// do .tbg a rozbaleni .tbg do slozky.
	/// </summary>
	public class VyberHru : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labVyberHru;
		private System.Windows.Forms.ListBox libSeznamHer;
		private System.Windows.Forms.Button butVybrat;
		private System.Windows.Forms.Button butZpet;
		private System.Windows.Forms.Button butZabalit;
		private System.Windows.Forms.Button butRozbalit;

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.labVyberHru = new System.Windows.Forms.Label();
			this.libSeznamHer = new System.Windows.Forms.ListBox();
			this.butVybrat = new System.Windows.Forms.Button();
			this.butZpet = new System.Windows.Forms.Button();
			this.butZabalit = new System.Windows.Forms.Button();
			this.butRozbalit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labVyberHru
			// 
			this.labVyberHru.AutoSize = true;
			this.labVyberHru.Font = new System.Drawing.Font("Verdana", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labVyberHru.Location = new System.Drawing.Point(14, 19);
			this.labVyberHru.Name = "labVyberHru";
			this.labVyberHru.TabIndex = 0;
			this.labVyberHru.Text = "VYBER HRU";
			// 
			// libSeznamHer
			// 
			this.libSeznamHer.Location = new System.Drawing.Point(26, 51);
			this.libSeznamHer.Name = "libSeznamHer";
			this.libSeznamHer.Size = new System.Drawing.Size(218, 238);
			this.libSeznamHer.TabIndex = 1;
			this.libSeznamHer.SelectedIndexChanged += new System.EventHandler(this.libSeznamHer_SelectedIndexChanged);
			// 
			// butVybrat
			// 
			this.butVybrat.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.butVybrat.Location = new System.Drawing.Point(53, 308);
			this.butVybrat.Name = "butVybrat";
			this.butVybrat.Size = new System.Drawing.Size(165, 23);
			this.butVybrat.TabIndex = 2;
			this.butVybrat.Text = "VYBRAT";
			this.butVybrat.UseVisualStyleBackColor = true;
			this.butVybrat.Click += new System.EventHandler(this.butVybrat_Click);
			// 
			// butZabalit
			// 
			this.butZabalit.Enabled = false;
			this.butZabalit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.butZabalit.Location = new System.Drawing.Point(53, 344);
			this.butZabalit.Name = "butZabalit";
			this.butZabalit.Size = new System.Drawing.Size(165, 23);
			this.butZabalit.TabIndex = 3;
			this.butZabalit.Text = "ZABALIT DO .TBG";
			this.butZabalit.UseVisualStyleBackColor = true;
			this.butZabalit.Click += new System.EventHandler(this.butZabalit_Click);
			// 
			// butRozbalit
			// 
			this.butRozbalit.Enabled = false;
			this.butRozbalit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.butRozbalit.Location = new System.Drawing.Point(53, 380);
			this.butRozbalit.Name = "butRozbalit";
			this.butRozbalit.Size = new System.Drawing.Size(165, 23);
			this.butRozbalit.TabIndex = 4;
			this.butRozbalit.Text = "ROZBALIT .TBG";
			this.butRozbalit.UseVisualStyleBackColor = true;
			this.butRozbalit.Click += new System.EventHandler(this.butRozbalit_Click);
			// 
			// butZpet
			// 
			this.butZpet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.butZpet.Location = new System.Drawing.Point(53, 416);
			this.butZpet.Name = "butZpet";
			this.butZpet.Size = new System.Drawing.Size(165, 23);
			this.butZpet.TabIndex = 5;
			this.butZpet.Text = "ZPĚT";
			this.butZpet.UseVisualStyleBackColor = true;
			this.butZpet.Click += new System.EventHandler(this.butZpet_Click);
			// 
			// VyberHru
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(270, 450);
			this.Controls.Add(this.labVyberHru);
			this.Controls.Add(this.libSeznamHer);
			this.Controls.Add(this.butVybrat);
			this.Controls.Add(this.butZabalit);
			this.Controls.Add(this.butRozbalit);
			this.Controls.Add(this.butZpet);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VyberHru";
			this.Text = "Text-Based Adventure Game";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.VyberHru_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		///Promenne tridy
		private MainForm mainForm = null;
		private bool debugMode = false;
		private String appPath = AppDomain.CurrentDomain.BaseDirectory;

		public VyberHru(bool dm)
		{
			debugMode = dm;
			InitializeComponent();
			//zabaleni a rozbaleni her jen v debug rezimu
			butZabalit.Visible = debugMode;
			butRozbalit.Visible = debugMode;
			nastavSeznamHer();
		}

		//okno, ktere se zobrazi po zavreni vyberu
		internal void nastaveMainForm(MainForm mainForm)
		{
			this.mainForm = mainForm;
		}

		//naplni seznam dostupnymi hrami, chyby XML ukaze konzole
		private void nastavSeznamHer()
		{
			libSeznamHer.Items.Clear();
			// The items are Games objects, so the list shows their ToString and the handlers cast
			// the selection back.
			libSeznamHer.Items.AddRange(new PackXmlFiles().getDostupneGames(null).ToArray());
		}

		private void libSeznamHer_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			Games game = (Games)libSeznamHer.SelectedItem;
			// With no selection both stay disabled; a folder game enables only ZABALIT, and a .tbg
			// game enables only ROZBALIT.
			butZabalit.Enabled = game != null && game.getSavedAs() == Games.GAME_SAVED_AS_MANY_FILES;
			butRozbalit.Enabled = game != null && game.getSavedAs() == Games.GAME_SAVED_AS_TBG_FILE;
		}

		private void butVybrat_Click(object sender, System.EventArgs e)
		{
			// Bez vybrane hry se nic nemeni.
			if (libSeznamHer.SelectedItem == null)
			{
				return;
			}
			// The main form gets the game before Close, whose handler then shows it.
			mainForm.nastavGame((Games)libSeznamHer.SelectedItem);
			this.Close();
		}

		private void butZabalit_Click(object sender, System.EventArgs e)
		{
			Games game = (Games)libSeznamHer.SelectedItem;
			GameInManyFiles gameInManyFiles = new GameInManyFiles();
			// The game's files are first read into memory and then written as one .tbg. The
			// message gives the path as appPath, then the game file, then .tbg.
			gameInManyFiles.nactiSouboryDoListu(game.getGameFile());
			gameInManyFiles.ulozNactenouGameJakoTbgFile();
			MessageBox.Show("Hra byla zabalena do souboru " + appPath + game.getGameFile() + ".tbg", this.Text);
		}

		private void butRozbalit_Click(object sender, System.EventArgs e)
		{
			Games game = (Games)libSeznamHer.SelectedItem;
			GameInTbgFile gameInTbgFile = new GameInTbgFile();
			// The .tbg is first read into memory and then written out as separate files. The
			// message gives the folder as appPath plus the game file.
			gameInTbgFile.nactiTbgDoListu(game.getGameFile());
			gameInTbgFile.ulozNactenouGameJakoManyFiles();
			MessageBox.Show("Hra byla rozbalena do adresáře " + appPath + game.getGameFile(), this.Text);
		}

		private void butZpet_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		//po zavreni okna se vrati hlavni menu
		private void VyberHru_FormClosed(object sender, FormClosedEventArgs e)
		{
			mainForm.Visible = true;
		}
	}
}
