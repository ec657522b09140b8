/*
 * Dialog that lists the saves of one game and loads the selected save, or, when opened from a game
 * window, also saves under a typed name. Call nastaveMainForm and then nastavAktualniGame before
 * showing it, because nastavAktualniGame sets gameInfo and fills the list from it. A load is
 * passed to the game window or to the main form. On close the dialog shows again the window it was
 * opened from, except after a load started from the main menu.
 */
using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using Text_BAG.app.data;
using Text_BAG.app.save_and_load;

namespace Text_BAG.app.gui {
	/// <summary>
	/// Okno pro ulozeni a nacteni hry. Z hlavniho menu jen nacita, z herniho okna
	/// i uklada. Nabizi jen ulozene hry zvolene hry (save/*.tsv).
	/// </summary>
	public class SaveAndLoadDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labUlozeneHry;
		private System.Windows.Forms.ListBox libUlozeneHry;
		private System.Windows.Forms.Button butLoad;
		private System.Windows.Forms.Label labJmenoSave;
		private System.Windows.Forms.TextBox tebJmenoSave;
		private System.Windows.Forms.Button butSave;
		private System.Windows.Forms.Button butZpet;

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.labUlozeneHry = new System.Windows.Forms.Label();
			this.libUlozeneHry = new System.Windows.Forms.ListBox();
			this.butLoad = new System.Windows.Forms.Button();
			this.labJmenoSave = new System.Windows.Forms.Label();
			this.tebJmenoSave = new System.Windows.Forms.TextBox();
			this.butSave = new System.Windows.Forms.Button();
			this.butZpet = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labUlozeneHry
			// 
			this.labUlozeneHry.AutoSize = true;
			this.labUlozeneHry.Font = new System.Drawing.Font("Verdana", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labUlozeneHry.Location = new System.Drawing.Point(14, 19);
			this.labUlozeneHry.Name = "labUlozeneHry";
			this.labUlozeneHry.TabIndex = 0;
			this.labUlozeneHry.Text = "SAVE / LOAD";
			// 
			// libUlozeneHry
			// 
			this.libUlozeneHry.Location = new System.Drawing.Point(26, 51);
			this.libUlozeneHry.Name = "libUlozeneHry";
			this.libUlozeneHry.Size = new System.Drawing.Size(218, 199);
			this.libUlozeneHry.TabIndex = 1;
			this.libUlozeneHry.SelectedIndexChanged += new System.EventHandler(this.libUlozeneHry_SelectedIndexChanged);
			// 
			// butLoad
			// 
			this.butLoad.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.butLoad.Location = new System.Drawing.Point(53, 262);
			this.butLoad.Name = "butLoad";
			this.butLoad.Size = new System.Drawing.Size(165, 23);
			this.butLoad.TabIndex = 2;
			this.butLoad.Text = "LOAD";
			this.butLoad.UseVisualStyleBackColor = true;
			this.butLoad.Click += new System.EventHandler(this.butLoad_Click);
			// 
			// labJmenoSave
			// 
			this.labJmenoSave.AutoSize = true;
			this.labJmenoSave.Location = new System.Drawing.Point(26, 300);
			this.labJmenoSave.Name = "labJmenoSave";
			this.labJmenoSave.TabIndex = 3;
			this.labJmenoSave.Text = "Jméno uložené hry:";
			// 
			// tebJmenoSave
			// 
			this.tebJmenoSave.Location = new System.Drawing.Point(26, 318);
			this.tebJmenoSave.Name = "tebJmenoSave";
			this.tebJmenoSave.Size = new System.Drawing.Size(218, 21);
			this.tebJmenoSave.TabIndex = 4;
			// 
			// butSave
			// 
			this.butSave.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.butSave.Location = new System.Drawing.Point(53, 350);
			this.butSave.Name = "butSave";
			this.butSave.Size = new System.Drawing.Size(165, 23);
			this.butSave.TabIndex = 5;
			this.butSave.Text = "SAVE";
			this.butSave.UseVisualStyleBackColor = true;
			this.butSave.Click += new System.EventHandler(this.butSave_Click);
			// 
			// butZpet
			// 
			this.butZpet.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.butZpet.Location = new System.Drawing.Point(53, 416);
			this.butZpet.Name = "butZpet";
			this.butZpet.Size = new System.Drawing.Size(165, 23);
			this.butZpet.TabIndex = 6;
			this.butZpet.Text = "ZPĚT";
			this.butZpet.UseVisualStyleBackColor = true;
			this.butZpet.Click += new System.EventHandler(this.butZpet_Click);
			// 
			// SaveAndLoadDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(270, 450);
			this.Controls.Add(this.labUlozeneHry);
			this.Controls.Add(this.libUlozeneHry);
			this.Controls.Add(this.butLoad);
			this.Controls.Add(this.labJmenoSave);
			this.Controls.Add(this.tebJmenoSave);
			this.Controls.Add(this.butSave);
			this.Controls.Add(this.butZpet);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SaveAndLoadDialog";
			this.Text = "Text-Based Adventure Game";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SaveAndLoadDialog_FormClosed);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		///Promenne tridy
		private MainForm mainForm = null;
		//herni okno, ze ktereho byl dialog otevren (null - z hlavniho menu)
		private TextBAG_Game gameWindow = null;
		private GameInfo gameInfo = null;
		//po nacteni z hlavniho menu se zobrazi herni okno, ne menu
		private bool hraNactenaZMenu = false;
		private String appPath = AppDomain.CurrentDomain.BaseDirectory;

		public SaveAndLoadDialog()
		{
			InitializeComponent();
		}

		internal void nastaveMainForm(MainForm mainForm)
		{
			this.mainForm = mainForm;
		}

		internal void nastavAktualniGame(TextBAG_Game gameWindow, GameInfo gameInfo)
		{
			this.gameWindow = gameWindow;
			this.gameInfo = gameInfo;
			// Z hlavniho menu lze hru jen nacist.
			labJmenoSave.Visible = gameWindow != null;
			tebJmenoSave.Visible = gameWindow != null;
			butSave.Visible = gameWindow != null;
			nastavSeznamUlozenychHer();
		}

		//vypise ulozene hry, ktere patri zvolene hre
		private void nastavSeznamUlozenychHer()
		{
			libUlozeneHry.Items.Clear();
			// Only *.tsv files directly in save/ under the application folder are read; they are
			// sorted so the list comes out in name order.
			String[] soubory = Directory.GetFiles(appPath + "save/", "*.tsv");
			Array.Sort(soubory);
			for (int i = 0; i < soubory.Length; i++)
			{
				// Each file is decrypted to XML. Files without /saveGame/game are skipped, and
				// only saves whose gameId equals the current game's id are listed.
				XmlDocument doc = new GameSavesCrypt().decrypt(soubory[i]);
				XmlNode nodeGame = doc.SelectSingleNode("/saveGame/game");
				if (nodeGame != null && nodeGame.Attributes.GetNamedItem("gameId").Value == gameInfo.getGameInfo_GameId())
				{
					// The list shows the name without folder or .tsv, and that same name is what
					// load and save receive.
					libUlozeneHry.Items.Add(Path.GetFileNameWithoutExtension(soubory[i]));
				}
			}
		}

		private void libUlozeneHry_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (libUlozeneHry.SelectedItem != null)
			{
				// Selecting a save puts its name in the name box, so SAVE then writes to that same
				// name.
				tebJmenoSave.Text = libUlozeneHry.SelectedItem.ToString();
			}
		}

		private void butLoad_Click(object sender, System.EventArgs e)
		{
			if (libUlozeneHry.SelectedItem == null)
			{
				MessageBox.Show("Vyberte uloženou hru.", this.Text);
				return;
			}
			String jmeno = libUlozeneHry.SelectedItem.ToString();
			if (gameWindow != null)
			{
				gameWindow.nactiLoad(jmeno, true);
			}
			else
			{
				// Set before nacistHru and Close, so the FormClosed handler does not show the main
				// menu as well.
				hraNactenaZMenu = true;
				mainForm.nacistHru(jmeno);
			}
			this.Close();
		}

		private void butSave_Click(object sender, System.EventArgs e)
		{
			// The name is trimmed, so a name of only spaces counts as empty and is rejected.
			String jmeno = tebJmenoSave.Text.Trim();
			if (jmeno.Length == 0)
			{
				MessageBox.Show("Zadejte jméno uložené hry.", this.Text);
				return;
			}
			// Ulozeni pod existujicim jmenem ji prepise.
			gameWindow.provedSave(jmeno);
			this.Close();
		}

		private void butZpet_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		//po zavreni se vrati okno, ze ktereho byl dialog otevren
		private void SaveAndLoadDialog_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (gameWindow != null)
			{
				gameWindow.Visible = true;
			}
			else if (!hraNactenaZMenu)
			{
				mainForm.Visible = true;
			}
		}
	}
}
