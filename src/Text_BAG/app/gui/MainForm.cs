/*
 * Main menu window. New Game and Save/Load stay disabled until nastavGame receives a selected
 * game. Each action opens another window, passes this form to it, and then hides or disables this
 * form. The constructor's debug flag is kept in runDebugMode, while debugMode is the value handed
 * to new game windows and can be changed through nastavDebugMode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Timers;

namespace Text_BAG.app.gui {
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public class MainForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button butAbout;
		private System.Windows.Forms.Button butNew;
		private System.Windows.Forms.Button butSaveAndLoad;
		private System.Windows.Forms.Button butSelectGame;
		private System.Windows.Forms.Panel panVyberHru;
		private System.Windows.Forms.Label labGameName;
		private System.Windows.Forms.Label labGame_SelectedGameValue;
		private System.Windows.Forms.Label labGame_InfoValue;
		private System.Windows.Forms.Button butExit;

		/// <summary>
		/// Standard designer disposal. components starts as null and is not set in
		/// InitializeComponent, so only the base disposal does work.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	   

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.butAbout = new System.Windows.Forms.Button();
			this.butNew = new System.Windows.Forms.Button();
			this.butSaveAndLoad = new System.Windows.Forms.Button();
			this.butSelectGame = new System.Windows.Forms.Button();
			this.panVyberHru = new System.Windows.Forms.Panel();
			this.labGameName = new System.Windows.Forms.Label();
			this.labGame_SelectedGameValue = new System.Windows.Forms.Label();
			this.labGame_InfoValue = new System.Windows.Forms.Label();
			this.butExit = new System.Windows.Forms.Button();
			this.panVyberHru.SuspendLayout();
			this.SuspendLayout();
			// 
			// butAbout
			// 
			this.butAbout.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.butAbout.Location = new System.Drawing.Point(53, 380);
			this.butAbout.Name = "butAbout";
			this.butAbout.Size = new System.Drawing.Size(165, 23);
			this.butAbout.TabIndex = 18;
			this.butAbout.Text = "ABOUT";
			this.butAbout.UseVisualStyleBackColor = true;
			this.butAbout.Click += new System.EventHandler(this.butAbout_Click);
			// 
			// butNew
			// 
			this.butNew.Enabled = false;
			this.butNew.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.butNew.Location = new System.Drawing.Point(53, 308);
			this.butNew.Name = "butNew";
			this.butNew.Size = new System.Drawing.Size(165, 23);
			this.butNew.TabIndex = 17;
			this.butNew.Text = "NOVÁ HRA";
			this.butNew.UseVisualStyleBackColor = true;
			this.butNew.Click += new System.EventHandler(this.butNew_Click);
			// 
			// butSaveAndLoad
			// 
			this.butSaveAndLoad.Enabled = false;
			this.butSaveAndLoad.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.butSaveAndLoad.Location = new System.Drawing.Point(53, 344);
			this.butSaveAndLoad.Name = "butSaveAndLoad";
			this.butSaveAndLoad.Size = new System.Drawing.Size(165, 23);
			this.butSaveAndLoad.TabIndex = 16;
			this.butSaveAndLoad.Text = "SAVE / LOAD";
			this.butSaveAndLoad.UseVisualStyleBackColor = true;
			this.butSaveAndLoad.Click += new System.EventHandler(this.butSaveAndLoad_Click);
			// 
			// butSelectGame
			// 
			this.butSelectGame.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.butSelectGame.Location = new System.Drawing.Point(22, 8);
			this.butSelectGame.Name = "butSelectGame";
			this.butSelectGame.Size = new System.Drawing.Size(165, 23);
			this.butSelectGame.TabIndex = 19;
			this.butSelectGame.Text = "VYBER HRU";
			this.butSelectGame.UseVisualStyleBackColor = true;
			this.butSelectGame.Click += new System.EventHandler(this.butSelectGame_Click);
			// 
			// panVyberHru
			// 
			this.panVyberHru.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panVyberHru.Controls.Add(this.butSelectGame);
			this.panVyberHru.Location = new System.Drawing.Point(30, 51);
			this.panVyberHru.Name = "panVyberHru";
			this.panVyberHru.Size = new System.Drawing.Size(210, 42);
			this.panVyberHru.TabIndex = 20;
			// 
			// labGameName
			// 
			this.labGameName.AutoSize = true;
			this.labGameName.Font = new System.Drawing.Font("Verdana", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labGameName.Location = new System.Drawing.Point(14, 19);
			this.labGameName.Name = "labGameName";
			this.labGameName.Size = new System.Drawing.Size(218, 16);
			this.labGameName.TabIndex = 21;
			this.labGameName.Text = "Text-Based Adventure Game";
			// 
			// labGame_SelectedGameValue
			// 
			this.labGame_SelectedGameValue.BackColor = System.Drawing.Color.White;
			this.labGame_SelectedGameValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.labGame_SelectedGameValue.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Italic | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labGame_SelectedGameValue.Location = new System.Drawing.Point(26, 120);
			this.labGame_SelectedGameValue.Name = "labGame_SelectedGameValue";
			this.labGame_SelectedGameValue.Padding = new System.Windows.Forms.Padding(2);
			this.labGame_SelectedGameValue.Size = new System.Drawing.Size(218, 20);
			this.labGame_SelectedGameValue.TabIndex = 23;
			this.labGame_SelectedGameValue.Text = "---";
			this.labGame_SelectedGameValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// labGame_InfoValue
			// 
			this.labGame_InfoValue.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labGame_InfoValue.Location = new System.Drawing.Point(14, 154);
			this.labGame_InfoValue.Name = "labGame_InfoValue";
			this.labGame_InfoValue.Size = new System.Drawing.Size(242, 144);
			this.labGame_InfoValue.TabIndex = 24;
			this.labGame_InfoValue.Text = "---";
			// 
			// butExit
			// 
			this.butExit.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.butExit.Location = new System.Drawing.Point(53, 416);
			this.butExit.Name = "butExit";
			this.butExit.Size = new System.Drawing.Size(165, 23);
			this.butExit.TabIndex = 25;
			this.butExit.Text = "KONEC";
			this.butExit.UseVisualStyleBackColor = true;
			this.butExit.Click += new System.EventHandler(this.butExit_Click);
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(270, 450);
			this.Controls.Add(this.butExit);
			this.Controls.Add(this.labGame_InfoValue);
			this.Controls.Add(this.labGame_SelectedGameValue);
			this.Controls.Add(this.labGameName);
			this.Controls.Add(this.panVyberHru);
			this.Controls.Add(this.butAbout);
			this.Controls.Add(this.butNew);
			this.Controls.Add(this.butSaveAndLoad);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.Text = "Text-Based Adventure Game";
			this.panVyberHru.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        private System.ComponentModel.IContainer components = null;

		///Promenne tridy
		private app.pack.Games game = null;
		private bool debugMode = false; //true - spusteni v debug rezimu
        /// <summary>
        /// Set only in the constructor; butSelectGame_Click copies it back into debugMode each time
        /// a game is chosen again.
        /// </summary>
        private bool runDebugMode = false;

		public MainForm( bool dm)
		{
			debugMode = dm;
			runDebugMode = dm;

			//Pouze s pri vytvareni tridy
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		//Metoda pouzita pri navratu hry z jineho okna
		//do aktualni hry. Opetovna aktivovani hlavniho okna.
		public void nastavDebugMode(bool dm){
			debugMode = dm;
		}

		////
		//	
		//	Zaciatok epizodnych event-metod Formulaca Main
		//

		//Nova hra
		private void butNew_Click(object sender, System.EventArgs e)
		{
			// Depends on nastavGame having run, since that is what enables this button; game is
			// null before then.
			TextBAG_Game frmTextBAG_Game = new TextBAG_Game(debugMode);
			//sluzi k nastaveni hry do dalsiho okna
			frmTextBAG_Game.nastavHru(game.getGameFile(), game.getSavedAs());

			frmTextBAG_Game.nastavMainForm(this);
			frmTextBAG_Game.Show();
			this.Visible = false;
		}

		//zobrazime okno details o autorovi hry

		private void butAbout_Click(object sender, System.EventArgs e)
		{
			About frmAbout = new About();


			if (game != null){
				frmAbout.nastavAboutGame(game.getGameDetails());
			}else{
				frmAbout.nastavAboutGame(null);
			}

			frmAbout.nastavMain(this);

			// While About is open, the menu is disabled rather than hidden; About has received
			// this form through nastavMain.
			this.Enabled = false;
			frmAbout.Show();
		}

		private void butSelectGame_Click(object sender, System.EventArgs e)
		{
			debugMode = runDebugMode;//obnoveni parametru runDbugmode v pripade vstupu do hry
			VyberHru frmVyberHru = new VyberHru(runDebugMode);
			frmVyberHru.nastaveMainForm(this);
			this.Visible = false;
			frmVyberHru.Show();

		}

		private void butSaveAndLoad_Click(object sender, System.EventArgs e)
		{
			SaveAndLoadDialog frmSaveAndLoadHra = new SaveAndLoadDialog();
			frmSaveAndLoadHra.nastaveMainForm(this);
			frmSaveAndLoadHra.nastavAktualniGame(null ,game.getGameDetails());
			this.Visible = false;
			frmSaveAndLoadHra.Show();
		}
		//
		//	
		//	konec epizodnych event-metod Formulaca Main
		////
	
		//nastaveni aktualni hry na nastaveni z FormVyberHru
		internal void nastavGame(app.pack.Games game){
			this.game = game;
			// Both labels are filled from the game's details. Enabling the two buttons only here
			// keeps butNew_Click and butSaveAndLoad_Click from running while game is still null.
			labGame_SelectedGameValue.Text = game.getGameDetails().getGameInfo_GameName();
			labGame_InfoValue.Text = game.getGameDetails().getGameInfo_Info();
			butNew.Enabled = true;
			butSaveAndLoad.Enabled = true;
		}

		//nacist hru
		internal void nacistHru(String file){
			// Same setup as butNew_Click, with nactiLoad given the chosen file before the window
			// is shown; game must already be set.
			TextBAG_Game frmTextBAG_Game = new TextBAG_Game(debugMode);
			//sluzi k nastaveni hry do dalsiho okna
			frmTextBAG_Game.nastavHru(game.getGameFile(), game.getSavedAs());
			frmTextBAG_Game.nactiLoad(file, false);
			frmTextBAG_Game.nastavMainForm(this);
			frmTextBAG_Game.Show();
			this.Visible = false;
		}

		private void butExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

	}
}
