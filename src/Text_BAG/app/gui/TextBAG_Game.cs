/*
 * Game window that drives one Game: it shows the current location and the result of the last
 * action, and turns clicks into Game calls. A verb button fills the object list through
 * nastavAkci, and PROVÉST runs that verb on the selected object; use and give take two PROVÉST
 * clicks, counted in krokAkce. After each location change or action, proverMovieAKonecHry shows a
 * pending movie and closes the window when the game has ended. nastavMainForm must be called
 * before the window closes, because closing shows the main form again.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Text_BAG.app.data;
using Text_BAG.app.game;
using Text_BAG.app.pack;
using TextBAG.app.pack;

namespace Text_BAG.app.gui {
	/// <summary>
	/// Herni okno: popis aktualni lokace, vysledek posledni akce a vsechna slovesa hry.
	/// Hrac zvoli sloveso, pak objekt ze seznamu a akci potvrdi.
	/// </summary>
	public class TextBAG_Game : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox tebPopisLokace;
		private System.Windows.Forms.TextBox tebVysledekAkce;
		private System.Windows.Forms.Panel panAkce;
		private System.Windows.Forms.Button butMove;
		private System.Windows.Forms.Button butLook;
		private System.Windows.Forms.Button butTake;
		private System.Windows.Forms.Button butUse;
		private System.Windows.Forms.Button butGive;
		private System.Windows.Forms.Button butSpeak;
		private System.Windows.Forms.Button butSpecialAction;
		private System.Windows.Forms.Label labVyber;
		private System.Windows.Forms.ListBox libObjekty;
		private System.Windows.Forms.Button butProvest;
		private System.Windows.Forms.Button butSaveAndLoad;
		private System.Windows.Forms.Button butReload;
		private System.Windows.Forms.Button butKonec;

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.tebPopisLokace = new System.Windows.Forms.TextBox();
			this.tebVysledekAkce = new System.Windows.Forms.TextBox();
			this.panAkce = new System.Windows.Forms.Panel();
			this.butMove = new System.Windows.Forms.Button();
			this.butLook = new System.Windows.Forms.Button();
			this.butTake = new System.Windows.Forms.Button();
			this.butUse = new System.Windows.Forms.Button();
			this.butGive = new System.Windows.Forms.Button();
			this.butSpeak = new System.Windows.Forms.Button();
			this.butSpecialAction = new System.Windows.Forms.Button();
			this.labVyber = new System.Windows.Forms.Label();
			this.libObjekty = new System.Windows.Forms.ListBox();
			this.butProvest = new System.Windows.Forms.Button();
			this.butSaveAndLoad = new System.Windows.Forms.Button();
			this.butReload = new System.Windows.Forms.Button();
			this.butKonec = new System.Windows.Forms.Button();
			this.panAkce.SuspendLayout();
			this.SuspendLayout();
			// 
			// tebPopisLokace
			// 
			this.tebPopisLokace.BackColor = System.Drawing.Color.White;
			this.tebPopisLokace.Font = new System.Drawing.Font("Georgia", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.tebPopisLokace.Location = new System.Drawing.Point(12, 12);
			this.tebPopisLokace.Multiline = true;
			this.tebPopisLokace.Name = "tebPopisLokace";
			this.tebPopisLokace.ReadOnly = true;
			this.tebPopisLokace.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tebPopisLokace.Size = new System.Drawing.Size(576, 130);
			this.tebPopisLokace.TabStop = false;
			this.tebPopisLokace.TabIndex = 0;
			// 
			// tebVysledekAkce
			// 
			this.tebVysledekAkce.BackColor = System.Drawing.Color.White;
			this.tebVysledekAkce.Font = new System.Drawing.Font("Georgia", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.tebVysledekAkce.Location = new System.Drawing.Point(12, 150);
			this.tebVysledekAkce.Multiline = true;
			this.tebVysledekAkce.Name = "tebVysledekAkce";
			this.tebVysledekAkce.ReadOnly = true;
			this.tebVysledekAkce.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.tebVysledekAkce.Size = new System.Drawing.Size(576, 70);
			this.tebVysledekAkce.TabStop = false;
			this.tebVysledekAkce.TabIndex = 1;
			// 
			// panAkce
			// 
			this.panAkce.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panAkce.Controls.Add(this.butMove);
			this.panAkce.Controls.Add(this.butLook);
			this.panAkce.Controls.Add(this.butTake);
			this.panAkce.Controls.Add(this.butUse);
			this.panAkce.Controls.Add(this.butGive);
			this.panAkce.Controls.Add(this.butSpeak);
			this.panAkce.Controls.Add(this.butSpecialAction);
			this.panAkce.Location = new System.Drawing.Point(12, 230);
			this.panAkce.Name = "panAkce";
			this.panAkce.Size = new System.Drawing.Size(185, 230);
			this.panAkce.TabIndex = 2;
			// 
			// butMove
			// 
			this.butMove.Location = new System.Drawing.Point(9, 8);
			this.butMove.Name = "butMove";
			this.butMove.Size = new System.Drawing.Size(165, 23);
			this.butMove.TabIndex = 0;
			this.butMove.Text = "JDI";
			this.butMove.UseVisualStyleBackColor = true;
			this.butMove.Click += new System.EventHandler(this.butMove_Click);
			// 
			// butLook
			// 
			this.butLook.Location = new System.Drawing.Point(9, 39);
			this.butLook.Name = "butLook";
			this.butLook.Size = new System.Drawing.Size(165, 23);
			this.butLook.TabIndex = 1;
			this.butLook.Text = "PROZKOUMEJ";
			this.butLook.UseVisualStyleBackColor = true;
			this.butLook.Click += new System.EventHandler(this.butLook_Click);
			// 
			// butTake
			// 
			this.butTake.Location = new System.Drawing.Point(9, 70);
			this.butTake.Name = "butTake";
			this.butTake.Size = new System.Drawing.Size(165, 23);
			this.butTake.TabIndex = 2;
			this.butTake.Text = "VEZMI";
			this.butTake.UseVisualStyleBackColor = true;
			this.butTake.Click += new System.EventHandler(this.butTake_Click);
			// 
			// butUse
			// 
			this.butUse.Location = new System.Drawing.Point(9, 101);
			this.butUse.Name = "butUse";
			this.butUse.Size = new System.Drawing.Size(165, 23);
			this.butUse.TabIndex = 3;
			this.butUse.Text = "POUŽIJ";
			this.butUse.UseVisualStyleBackColor = true;
			this.butUse.Click += new System.EventHandler(this.butUse_Click);
			// 
			// butGive
			// 
			this.butGive.Location = new System.Drawing.Point(9, 132);
			this.butGive.Name = "butGive";
			this.butGive.Size = new System.Drawing.Size(165, 23);
			this.butGive.TabIndex = 4;
			this.butGive.Text = "DEJ";
			this.butGive.UseVisualStyleBackColor = true;
			this.butGive.Click += new System.EventHandler(this.butGive_Click);
			// 
			// butSpeak
			// 
			this.butSpeak.Location = new System.Drawing.Point(9, 163);
			this.butSpeak.Name = "butSpeak";
			this.butSpeak.Size = new System.Drawing.Size(165, 23);
			this.butSpeak.TabIndex = 5;
			this.butSpeak.Text = "MLUV";
			this.butSpeak.UseVisualStyleBackColor = true;
			this.butSpeak.Click += new System.EventHandler(this.butSpeak_Click);
			// 
			// butSpecialAction
			// 
			this.butSpecialAction.Location = new System.Drawing.Point(9, 194);
			this.butSpecialAction.Name = "butSpecialAction";
			this.butSpecialAction.Size = new System.Drawing.Size(165, 23);
			this.butSpecialAction.TabIndex = 6;
			this.butSpecialAction.Text = "SPECIÁLNÍ AKCE";
			this.butSpecialAction.UseVisualStyleBackColor = true;
			this.butSpecialAction.Click += new System.EventHandler(this.butSpecialAction_Click);
			// 
			// labVyber
			// 
			this.labVyber.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.labVyber.Location = new System.Drawing.Point(210, 230);
			this.labVyber.Name = "labVyber";
			this.labVyber.Size = new System.Drawing.Size(200, 16);
			this.labVyber.TabIndex = 3;
			this.labVyber.Text = "---";
			// 
			// libObjekty
			// 
			this.libObjekty.Location = new System.Drawing.Point(210, 250);
			this.libObjekty.Name = "libObjekty";
			this.libObjekty.Size = new System.Drawing.Size(200, 173);
			this.libObjekty.TabIndex = 4;
			// 
			// butProvest
			// 
			this.butProvest.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.butProvest.Location = new System.Drawing.Point(210, 437);
			this.butProvest.Name = "butProvest";
			this.butProvest.Size = new System.Drawing.Size(200, 23);
			this.butProvest.TabIndex = 5;
			this.butProvest.Text = "PROVÉST";
			this.butProvest.UseVisualStyleBackColor = true;
			this.butProvest.Click += new System.EventHandler(this.butProvest_Click);
			// 
			// butSaveAndLoad
			// 
			this.butSaveAndLoad.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.butSaveAndLoad.Location = new System.Drawing.Point(423, 250);
			this.butSaveAndLoad.Name = "butSaveAndLoad";
			this.butSaveAndLoad.Size = new System.Drawing.Size(165, 23);
			this.butSaveAndLoad.TabIndex = 6;
			this.butSaveAndLoad.Text = "SAVE / LOAD";
			this.butSaveAndLoad.UseVisualStyleBackColor = true;
			this.butSaveAndLoad.Click += new System.EventHandler(this.butSaveAndLoad_Click);
			// 
			// butReload
			// 
			this.butReload.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.butReload.Location = new System.Drawing.Point(423, 286);
			this.butReload.Name = "butReload";
			this.butReload.Size = new System.Drawing.Size(165, 23);
			this.butReload.TabIndex = 7;
			this.butReload.Text = "RELOAD";
			this.butReload.UseVisualStyleBackColor = true;
			this.butReload.Visible = false;
			this.butReload.Click += new System.EventHandler(this.butReload_Click);
			// 
			// butKonec
			// 
			this.butKonec.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.butKonec.Location = new System.Drawing.Point(423, 437);
			this.butKonec.Name = "butKonec";
			this.butKonec.Size = new System.Drawing.Size(165, 23);
			this.butKonec.TabIndex = 8;
			this.butKonec.Text = "KONEC";
			this.butKonec.UseVisualStyleBackColor = true;
			this.butKonec.Click += new System.EventHandler(this.butKonec_Click);
			// 
			// TextBAG_Game
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(600, 472);
			this.Controls.Add(this.tebPopisLokace);
			this.Controls.Add(this.tebVysledekAkce);
			this.Controls.Add(this.panAkce);
			this.Controls.Add(this.labVyber);
			this.Controls.Add(this.libObjekty);
			this.Controls.Add(this.butProvest);
			this.Controls.Add(this.butSaveAndLoad);
			this.Controls.Add(this.butReload);
			this.Controls.Add(this.butKonec);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Name = "TextBAG_Game";
			this.Text = "Text-Based Adventure Game";
			this.Shown += new System.EventHandler(this.TextBAG_Game_Shown);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.TextBAG_Game_FormClosed);
			this.panAkce.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		///Promenne tridy
		private const int AKCE_MOVE = 1;
		private const int AKCE_LOOK = 2;
		private const int AKCE_TAKE = 3;
		private const int AKCE_USE = 4;
		private const int AKCE_GIVE = 5;
		private const int AKCE_SPEAK = 6;
		private const int AKCE_SPECIAL = 7;

		private Game game = null;
		private DebugForm debugForm = null;
		private MainForm mainForm = null;
		private bool debugMode = false;
		//zvolene sloveso (0 - zadne) a krok u akci se dvema objekty
		private int zvolenaAkce = 0;
		/// <summary>
		/// 1 while the first or only object is being chosen, 2 once the first object of use or give
		/// is prepared; nastavAkci resets it to 1.
		/// </summary>
		private int krokAkce = 1;

		public TextBAG_Game(bool dm)
		{
			debugMode = dm;
			InitializeComponent();
		}

		//vytvori hru a zobrazi startovni lokaci
		internal void nastavHru(String gameFile, int gameSaveAs)
		{
			if (debugMode)
			{
				// The debug form exists only in debug mode. It is passed to Game, or null is, and
				// it gets the created game back through nastavGame.
				debugForm = new DebugForm();
			}
			game = new Game(gameFile, gameSaveAs, debugForm);
			if (debugForm != null)
			{
				debugForm.nastavGame(game);
			}
			// RELOAD cte znovu XML ze slozky, proto jen u hry ve slozce.
			butReload.Visible = debugMode && gameSaveAs == Games.GAME_SAVED_AS_MANY_FILES;
			this.Text = game.getGameInfo().getGameInfo_GameName();
			// The start location is shown first, and then a movie or game end that the starting
			// state already asks for is handled at once.
			zobrazLokaci();
			proverMovieAKonecHry();
		}

		internal void nastavMainForm(MainForm mainForm)
		{
			this.mainForm = mainForm;
		}

		//nacte ulozenou hru a zobrazi nactene misto
		internal void nactiLoad(String file, bool nactiXml)
		{
			// The text returned by provedLoad is shown as the action result, and nactiXml is
			// passed on unchanged.
			tebVysledekAkce.Text = game.provedLoad(file, nactiXml);
			zobrazLokaci();
			proverMovieAKonecHry();
		}

		//ulozi hru pod zadanym jmenem
		internal void provedSave(String file)
		{
			tebVysledekAkce.Text = game.provedSaveGame(file);
		}

		private void zobrazLokaci()
		{
			// The location text is the description followed by the objects lying there. Redrawing
			// also clears the chosen verb and the object list.
			tebPopisLokace.Text = game.getAktualniLokaceDescription() + game.getPolozenePredmety();
			nastavAkci(0, new List<GameObject>(), "---");
		}

		//Movie a konec hry nastavuji jen condition zpracovane posledni akci nebo prichodem.
		private void proverMovieAKonecHry()
		{
			if (game.maSeZobrazitMovie())
			{
				// The movie is shown before the end check, so a final movie is seen before the
				// window closes.
				MessageBox.Show(game.getMovie(), this.Text);
			}
			if (game.maSeUkoncitHra())
			{
				MessageBox.Show("Konec hry.", this.Text);
				// Closing fires FormClosed, which shows the main form again.
				this.Close();
			}
		}

		private void nastavAkci(int akce, List<GameObject> objekty, String text)
		{
			zvolenaAkce = akce;
			krokAkce = 1;
			libObjekty.Items.Clear();
			// The items are GameObject instances, so the list shows their ToString and butProvest
			// casts the selection back.
			libObjekty.Items.AddRange(objekty.ToArray());
			labVyber.Text = text;
		}

		private void butMove_Click(object sender, System.EventArgs e)
		{
			nastavAkci(AKCE_MOVE, game.getMoves(), butMove.Text);
		}

		private void butLook_Click(object sender, System.EventArgs e)
		{
			nastavAkci(AKCE_LOOK, game.getLooks(), butLook.Text);
		}

		private void butTake_Click(object sender, System.EventArgs e)
		{
			nastavAkci(AKCE_TAKE, game.getTakes(), butTake.Text);
		}

		private void butUse_Click(object sender, System.EventArgs e)
		{
			// getUses(1) gives the candidates for the first object, and the second step lists
			// getUses(2).
			nastavAkci(AKCE_USE, game.getUses(1), butUse.Text);
		}

		private void butGive_Click(object sender, System.EventArgs e)
		{
			nastavAkci(AKCE_GIVE, game.getGives(1), butGive.Text);
		}

		private void butSpeak_Click(object sender, System.EventArgs e)
		{
			nastavAkci(AKCE_SPEAK, game.getSpeaks(), butSpeak.Text);
		}

		private void butSpecialAction_Click(object sender, System.EventArgs e)
		{
			nastavAkci(AKCE_SPECIAL, game.getSpecialActions(), butSpecialAction.Text);
		}

		private void butProvest_Click(object sender, System.EventArgs e)
		{
			GameObject objekt = (GameObject)libObjekty.SelectedItem;
			// Bez zvoleneho slovesa a objektu se nic nemeni.
			if (zvolenaAkce == 0 || objekt == null)
			{
				return;
			}
			// Prvni vyber u pouziti a podani jen pripravi objekt, akce se jeste nepocita.
			if (krokAkce == 1 && zvolenaAkce == AKCE_USE)
			{
				tebVysledekAkce.Text = game.pripravPrvniPredmetProUse(objekt);
				// The label grows, e.g. "POUŽIJ" becomes "POUŽIJ " plus the first object's text.
				// krokAkce is set to 2 only after nastavAkci, because nastavAkci resets it to 1.
				nastavAkci(AKCE_USE, game.getUses(2), labVyber.Text + " " + objekt);
				krokAkce = 2;
				return;
			}
			if (krokAkce == 1 && zvolenaAkce == AKCE_GIVE)
			{
				tebVysledekAkce.Text = game.pripravPrvniPredmetProGive(objekt);
				nastavAkci(AKCE_GIVE, game.getGives(2), labVyber.Text + " " + objekt);
				krokAkce = 2;
				return;
			}

			// The verb is copied because zobrazLokaci below resets zvolenaAkce to 0 before the
			// movie check uses it.
			int akce = zvolenaAkce;
			String vysledek = null;
			if (akce == AKCE_MOVE) vysledek = game.provedMove(objekt);
			else if (akce == AKCE_LOOK) vysledek = game.provedLook(objekt);
			else if (akce == AKCE_TAKE) vysledek = game.provedTake(objekt);
			else if (akce == AKCE_USE) vysledek = game.provedUse(objekt);
			else if (akce == AKCE_GIVE) vysledek = game.provedGive(objekt);
			else if (akce == AKCE_SPEAK) vysledek = game.provedSpeak(objekt);
			else if (akce == AKCE_SPECIAL) vysledek = game.provedSpecialAction(objekt);
			// Runs after every action that was carried out, whether its result is null or not.
			game.nastavCounterAction();

			if (vysledek == null)
			{
				tebVysledekAkce.Text = "Nic se nestalo.";
			}
			else if (akce == AKCE_MOVE)
			{
				// Popis nove lokace se zobrazi v popisu lokace.
				tebVysledekAkce.Text = "";
			}
			else
			{
				tebVysledekAkce.Text = vysledek;
			}
			// Every action ends with a redraw, so the object list is emptied and the next action
			// needs a verb chosen again.
			zobrazLokaci();
			// Vezmi ani neuspesna akce nezpracuji zadne condition.
			if (vysledek != null && akce != AKCE_TAKE)
			{
				proverMovieAKonecHry();
			}
		}

		private void butSaveAndLoad_Click(object sender, System.EventArgs e)
		{
			SaveAndLoadDialog frmSaveAndLoadHra = new SaveAndLoadDialog();
			frmSaveAndLoadHra.nastaveMainForm(mainForm);
			frmSaveAndLoadHra.nastavAktualniGame(this, game.getGameInfo());
			// The game window is hidden while the dialog is open; the dialog's FormClosed shows it
			// again.
			this.Visible = false;
			frmSaveAndLoadHra.Show();
		}

		private void butReload_Click(object sender, System.EventArgs e)
		{
			KontrolaChybXMLSouboru kontrola = new KontrolaChybXMLSouboru();
			// Reloads only if the game's files exist and still carry this game's id.
			if (kontrola.zkontrolujExistenceSouboru(game.getGameFile(), null)
				&& kontrola.zkontrolujIdentifikatorHry(game.getGameFile(), game.getGameInfo().getGameInfo_GameId(), null))
			{
				game.reloadGame();
				zobrazLokaci();
				proverMovieAKonecHry();
			}
		}

		private void butKonec_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		//debug okno stoji vedle herniho okna
		private void TextBAG_Game_Shown(object sender, System.EventArgs e)
		{
			if (debugForm != null)
			{
				debugForm.StartPosition = FormStartPosition.Manual;
				// Places the debug window against the game window's right edge, level with its
				// top.
				debugForm.Location = new Point(this.Right, this.Top);
				debugForm.Show();
			}
		}

		private void TextBAG_Game_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (debugForm != null)
			{
				// Closing the game window also closes its debug window.
				debugForm.Close();
			}
			// The debug flag is passed back to the main form before the form is shown again.
			mainForm.nastavDebugMode(debugMode);
			mainForm.Visible = true;
		}
	}
}
