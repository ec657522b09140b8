/*
 * Debug window that shows and edits the game's recorded changes and keeps a running log of
 * processed conditions. updateListsOfChanges hands it the satisfied point-condition list and a
 * GameChanges object. The combo box picks one of five categories, vypisSeznamZmen fills the list
 * box from the matching list, and selecting an entry loads its id and value into the editor. The
 * delete and set buttons both reach the source list through the list box's selected index, so the
 * list box has to mirror the chosen list entry for entry. The zpracovana... methods put new lines
 * at the top of the read-only log box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Text_BAG.app.data;
using Text_BAG.app.game;
using Text_BAG.app.save_and_load;

namespace Text_BAG.app.gui
{
    public class DebugForm : Form
    {
        private ListBox libProvedeneZmeny;
        private Label label1;
        private TextBox tebVypisAkci;
        private Label label2;
        private GroupBox groupBox1;
        private Button butNastavit;
        private TextBox tebHodnotaPromene;
        private Label label4;
        private TextBox tebIdPromene;
        private Label label3;
        private ComboBox cobVyberTypZmen;
        private Button butSmazat;
        /// <summary>
        /// Starts as empty instances so that the list can be filled before the first
        /// updateListsOfChanges call and simply shows nothing.
        /// </summary>
        private GameChanges gameChangedObjects = new GameChanges();
        /// <summary>
        /// After updateListsOfChanges this field refers to the caller's List object, so RemoveAt
        /// and setConditionValue below work on that same list.
        /// </summary>
        private List<SplnenaCondition> splneneConditionPoints = new List<SplnenaCondition>();
        private List<SplnenaCondition> splneneConditionCounters = new List<SplnenaCondition>();

        /// <summary>
        /// The order of these entries fixes the combo indices 0 to 4 that every if-chain in this
        /// class branches on, and reordering them would pair categories with the wrong lists.
        /// </summary>
        private String[] cobVyberTypZmenData = { "POINTS", "MOVEABLE THINGS", "IMMOVEABLE THINGS", "PERSONS", "LOCATIONS MOVES" };

        private IContainer components = null;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DebugForm()
        {
            // Must run first, because the controls used on the next lines are created in
            // InitializeComponent.
            InitializeComponent();
            cobVyberTypZmen.Items.AddRange(cobVyberTypZmenData);
            // Setting the index raises SelectedIndexChanged, which is already wired, so the editor
            // is reset and the list is filled from the empty defaults.
            cobVyberTypZmen.SelectedIndex = 0;
        }

        /// <summary>
        /// Metoda pro navazani hry do formulare.
        /// </summary>
        /// <param name="game">Hra</param>
        internal void nastavGame(Game game)
        {
        }

        /// <summary>
        /// Metoda pro vypis seznamu zmen do list boxu.
        /// </summary>
        public void vypisSeznamZmen()
        {
            // Clearing also clears the selection. The selection handler then sees -1 and leaves
            // the editor alone, so callers reset the editor themselves.
            this.libProvedeneZmeny.Items.Clear();
            if (cobVyberTypZmen.SelectedIndex == 0)
            {
                for (int i = 0; i < splneneConditionPoints.Count; i++)
                {
                    // Entries are added in list order, so list box index i is source index i. The
                    // list box shows each object's ToString text.
                    this.libProvedeneZmeny.Items.Add(splneneConditionPoints[i]);
                }
            }
            else if (cobVyberTypZmen.SelectedIndex == 1)
            {
                // Indices 1 to 4 take their list from gameChangedObjects each time, so the display
                // reflects its current contents.
                List<ChangedObject> itemsLocation = gameChangedObjects.getListOfMoveableThings();
                for (int i = 0; i < itemsLocation.Count; i++)
                {
                    this.libProvedeneZmeny.Items.Add(itemsLocation[i]);
                }
            }
            else if (cobVyberTypZmen.SelectedIndex == 2)
            {
                List<ChangedObject> itemsLocation = gameChangedObjects.getListOfImmoveableThings();
                for (int i = 0; i < itemsLocation.Count; i++)
                {
                    this.libProvedeneZmeny.Items.Add(itemsLocation[i]);
                }
            }
            else if (cobVyberTypZmen.SelectedIndex == 3)
            {
                List<ChangedObject> itemsLocation = gameChangedObjects.getListOfPersons();
                for (int i = 0; i < itemsLocation.Count; i++)
                {
                    this.libProvedeneZmeny.Items.Add(itemsLocation[i]);
                }
            }
            else if (cobVyberTypZmen.SelectedIndex == 4)
            {
                List<ChangedObject> itemsLocation = gameChangedObjects.getListOfLocationMoves();
                for (int i = 0; i < itemsLocation.Count; i++)
                {
                    this.libProvedeneZmeny.Items.Add(itemsLocation[i]);
                }
            }
        }

        /// <summary>
        /// Zalogovani condicky do vypisu.
        /// </summary>
        /// <param name="conditionType">Typ condicky</param>
        /// <param name="conditionName">Jmeno condicky</param>
        /// <param name="conditionValue">Hodnota condicky</param>
        internal void zpracovanaCondition(string conditionType, string conditionName,
                                        string conditionValue)
        {
            // conditionType is a 1-based number parsed from text, so "1" picks CONDITION_NAMES[0],
            // and a non-numeric value makes int.Parse throw. The new line is prepended, so the
            // newest entry is at the top.
            this.tebVypisAkci.Text = "Condition " + Condition.CONDITION_NAMES[int.Parse(conditionType) - 1] +
                                    " : " + conditionName + " = '" + conditionValue + "'\r\n" +
                                    this.tebVypisAkci.Text;
        }

        /// <summary>
        /// Metoda pro zalogovani condicky do vypisu.
        /// </summary>
        /// <param name="conditionType">Typ condicky</param>
        /// <param name="conditionName">Jmeno condicky</param>
        /// <param name="conditionValue">Hodnota condicky</param>
        /// <param name="conditionOldValue">Stara hodnota condicky</param>
        internal void zpracovanaCondition(string conditionType, string conditionName,
                                        string conditionValue, string conditionOldValue)
        {
            // Same as the three-argument overload, with the old value added in parentheses after
            // the new one.
            this.tebVypisAkci.Text = "Condition " + Condition.CONDITION_NAMES[int.Parse(conditionType) - 1] +
                                    " : " + conditionName + " = '" + conditionValue + "' ( '" +
                                    conditionOldValue + "' )\r\n" + this.tebVypisAkci.Text;
        }

        /// <summary>
        /// Zalogovani zacatku akci.
        /// </summary>
        internal void zpracovanyVsechnyCondition()
        {
            // Because the separator is prepended, it appears above the conditions logged before
            // it.
            this.tebVypisAkci.Text = " - - - - - - - - - - \r\n" + this.tebVypisAkci.Text;
        }

        /// <summary>
        /// Zalogovani condicky do vypisu.
        /// </summary>
        /// <param name="conditionType">Typ condicky</param>
        /// <param name="condition">Jmeno condicky</param>
        internal void zpracovanaCondition(string conditionType, string condition)
        {
            // Logs a condition that has no name/value pair, with the same type lookup as the other
            // overloads.
            this.tebVypisAkci.Text = "Condition " + Condition.CONDITION_NAMES[int.Parse(conditionType) - 1] +
                                     " : " + condition + "\r\n" + this.tebVypisAkci.Text;
        }

        /// <summary>
        /// Metoda pro aktualizaci seznamu zmen.
        /// </summary>
        /// <param name="gameChangedObjects">Objekty hry</param>
        /// <param name="splneneConditionPoints">Splnene bodove condicky</param>
        /// <param name="splneneConditionCounters">Splnene count condicky</param>
        internal void updateListsOfChanges(GameChanges gameChangedObjects,
                                        List<SplnenaCondition> splneneConditionPoints,
                                        List<SplnenaCondition> splneneConditionCounters)
        {
            // Assigns the caller's references without copying, so later deletions and edits here
            // act on the caller's lists.
            this.splneneConditionPoints = splneneConditionPoints;
            this.splneneConditionCounters = splneneConditionCounters;
            this.gameChangedObjects = gameChangedObjects;
            // Refilling the list loses its selection, so this does what a change of category
            // does: it empties the editor, disables both buttons and refills the list.
            this.cobVyberTypZmen_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Metoda pro akci pri zmene v combo boxu.
        /// </summary>
        /// <param name="sender">Objekt</param>
        /// <param name="e">Event parametry</param>
        private void cobVyberTypZmen_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Empties the editor and disables both buttons before refilling, because the refill
            // drops the list box selection that those controls depend on.
            this.tebIdPromene.Text = "";
            this.tebHodnotaPromene.Text = "";
            this.butNastavit.Enabled = false;
            this.butSmazat.Enabled = false;
            this.vypisSeznamZmen();
        }

        /// <summary>
        /// Metoda pro akci po stisku tl. na tl. delete.
        /// </summary>
        /// <param name="sender">Objekt</param>
        /// <param name="e">Event parametry</param>
        private void butSmazat_Click(object sender, EventArgs e)
        {
            // The list box index is used directly as the source-list index, which holds because
            // vypisSeznamZmen adds items in list order. The button is enabled only by the
            // selection handler after an item is picked.
            if (cobVyberTypZmen.SelectedIndex == 0)
            {
                this.splneneConditionPoints.RemoveAt(libProvedeneZmeny.SelectedIndex);
            }
            else if (cobVyberTypZmen.SelectedIndex == 1)
            {
                this.gameChangedObjects.getListOfMoveableThings().RemoveAt(libProvedeneZmeny.SelectedIndex);
            }
            else if (cobVyberTypZmen.SelectedIndex == 2)
            {
                this.gameChangedObjects.getListOfImmoveableThings().RemoveAt(libProvedeneZmeny.SelectedIndex);
            }
            else if (cobVyberTypZmen.SelectedIndex == 3)
            {
                this.gameChangedObjects.getListOfPersons().RemoveAt(libProvedeneZmeny.SelectedIndex);
            }
            else if (cobVyberTypZmen.SelectedIndex == 4)
            {
                this.gameChangedObjects.getListOfLocationMoves().RemoveAt(libProvedeneZmeny.SelectedIndex);
            }

            // After the removal the editor no longer matches any selection, so it is emptied and
            // both buttons are disabled before the list is redrawn.
            tebIdPromene.Text = "";
            tebHodnotaPromene.Text = "";
            butNastavit.Enabled = false;
            butSmazat.Enabled = false;

            this.vypisSeznamZmen();
        }

        /// <summary>
        /// Metoda pro akci pri zmene objektu v list boxu.
        /// </summary>
        /// <param name="sender">Objekt</param>
        /// <param name="e">Event parametry</param>
        private void libProvedeneZmeny_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = libProvedeneZmeny.SelectedIndex;
            // -1 means no selection, for example right after Items.Clear, and the editor is left
            // as it is.
            if (index == -1)
            {

            }
            else
            {
                if (cobVyberTypZmen.SelectedIndex == 0)
                {
                    // The point category reads a condition id and value, while the other four
                    // categories read an object id and location.
                    tebIdPromene.Text = splneneConditionPoints[index].getConditionId();
                    tebHodnotaPromene.Text = splneneConditionPoints[index].getConditionValue();
                }
                else if (cobVyberTypZmen.SelectedIndex == 1)
                {
                    tebIdPromene.Text = gameChangedObjects.getListOfMoveableThings()[index].getObjectId();
                    tebHodnotaPromene.Text = gameChangedObjects.getListOfMoveableThings()[index].getObjectLocation();
                }
                else if (cobVyberTypZmen.SelectedIndex == 2)
                {
                    tebIdPromene.Text = gameChangedObjects.getListOfImmoveableThings()[index].getObjectId();
                    tebHodnotaPromene.Text = gameChangedObjects.getListOfImmoveableThings()[index].getObjectLocation();
                }
                else if (cobVyberTypZmen.SelectedIndex == 3)
                {
                    tebIdPromene.Text = gameChangedObjects.getListOfPersons()[index].getObjectId();
                    tebHodnotaPromene.Text = gameChangedObjects.getListOfPersons()[index].getObjectLocation();
                }
                else if (cobVyberTypZmen.SelectedIndex == 4)
                {
                    tebIdPromene.Text = gameChangedObjects.getListOfLocationMoves()[index].getObjectId();
                    tebHodnotaPromene.Text = gameChangedObjects.getListOfLocationMoves()[index].getObjectLocation();
                }

                // Both buttons are enabled only here, once an entry has been loaded into the
                // editor.
                butNastavit.Enabled = true;
                butSmazat.Enabled = true;
            }
        }

        /// <summary>
        /// Metoda pro akci pri provedeni zmen.
        /// </summary>
        /// <param name="sender">Objekt</param>
        /// <param name="e">Event parametry</param>
        private void butNastavit_Click(object sender, EventArgs e)
        {
            // The id box is empty after every reset and is display-only (disabled in the
            // designer), so an empty id means no entry is loaded and nothing is written. An entry
            // whose own id is empty cannot be edited either.
            if (tebIdPromene.Text.Length == 0)
            {

            }
            else
            {
                if (cobVyberTypZmen.SelectedIndex == 0)
                {
                    // Writes the edited value into the selected source object. The list box is not
                    // refilled here, so its text changes on the next refill.
                    splneneConditionPoints[libProvedeneZmeny.SelectedIndex].setConditionValue(tebHodnotaPromene.Text);
                }
                else if (cobVyberTypZmen.SelectedIndex == 1)
                {
                    gameChangedObjects.getListOfMoveableThings()[libProvedeneZmeny.SelectedIndex]
                        .setObjectLocation(tebHodnotaPromene.Text);
                }
                else if (cobVyberTypZmen.SelectedIndex == 2)
                {
                    gameChangedObjects.getListOfImmoveableThings()[libProvedeneZmeny.SelectedIndex]
                        .setObjectLocation(tebHodnotaPromene.Text);
                }
                else if (cobVyberTypZmen.SelectedIndex == 3)
                {
                    gameChangedObjects.getListOfPersons()[libProvedeneZmeny.SelectedIndex]
                        .setObjectLocation(tebHodnotaPromene.Text);
                }
                else if (cobVyberTypZmen.SelectedIndex == 4)
                {
                    gameChangedObjects.getListOfLocationMoves()[libProvedeneZmeny.SelectedIndex]
                        .setObjectLocation(tebHodnotaPromene.Text);
                }
            }
        }

        /// <summary>
        /// Metoda pro smazani obrazovky.
        /// </summary>
        internal void vymazVypisAkci()
        {
            // Clears only the log box, and the change lists are left unchanged.
            this.tebVypisAkci.Clear();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so here only base.Dispose releases
            // resources, including the form's child controls.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebugForm));
            this.libProvedeneZmeny = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tebVypisAkci = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.butSmazat = new System.Windows.Forms.Button();
            this.butNastavit = new System.Windows.Forms.Button();
            this.tebHodnotaPromene = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tebIdPromene = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cobVyberTypZmen = new System.Windows.Forms.ComboBox();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // libProvedeneZmeny
            // 
            this.libProvedeneZmeny.FormattingEnabled = true;
            this.libProvedeneZmeny.Location = new System.Drawing.Point(12, 45);
            this.libProvedeneZmeny.Name = "libProvedeneZmeny";
            this.libProvedeneZmeny.Size = new System.Drawing.Size(214, 212);
            this.libProvedeneZmeny.TabIndex = 0;
            this.libProvedeneZmeny.SelectedIndexChanged += new System.EventHandler(this.libProvedeneZmeny_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(116, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Změněné proměné";
            // 
            // tebVypisAkci
            // 
            this.tebVypisAkci.BackColor = System.Drawing.Color.White;
            this.tebVypisAkci.Location = new System.Drawing.Point(12, 278);
            this.tebVypisAkci.Multiline = true;
            this.tebVypisAkci.Name = "tebVypisAkci";
            this.tebVypisAkci.ReadOnly = true;
            this.tebVypisAkci.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tebVypisAkci.Size = new System.Drawing.Size(453, 146);
            this.tebVypisAkci.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 262);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Výpis akcí";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.butSmazat);
            this.groupBox1.Controls.Add(this.butNastavit);
            this.groupBox1.Controls.Add(this.tebHodnotaPromene);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tebIdPromene);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(232, 19);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(233, 206);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Vybraná proměná";
            // 
            // butSmazat
            // 
            this.butSmazat.Enabled = false;
            this.butSmazat.Location = new System.Drawing.Point(7, 160);
            this.butSmazat.Name = "butSmazat";
            this.butSmazat.Size = new System.Drawing.Size(219, 23);
            this.butSmazat.TabIndex = 5;
            this.butSmazat.Text = "SMAZAT";
            this.butSmazat.UseVisualStyleBackColor = true;
            this.butSmazat.Click += new System.EventHandler(this.butSmazat_Click);
            // 
            // butNastavit
            // 
            this.butNastavit.Enabled = false;
            this.butNastavit.Location = new System.Drawing.Point(7, 105);
            this.butNastavit.Name = "butNastavit";
            this.butNastavit.Size = new System.Drawing.Size(219, 23);
            this.butNastavit.TabIndex = 4;
            this.butNastavit.Text = "Nastavit provedené změny";
            this.butNastavit.UseVisualStyleBackColor = true;
            this.butNastavit.Click += new System.EventHandler(this.butNastavit_Click);
            // 
            // tebHodnotaPromene
            // 
            this.tebHodnotaPromene.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tebHodnotaPromene.Location = new System.Drawing.Point(10, 78);
            this.tebHodnotaPromene.Name = "tebHodnotaPromene";
            this.tebHodnotaPromene.Size = new System.Drawing.Size(215, 21);
            this.tebHodnotaPromene.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(7, 62);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "Hodnota proměné";
            // 
            // tebIdPromene
            // 
            this.tebIdPromene.Enabled = false;
            this.tebIdPromene.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tebIdPromene.Location = new System.Drawing.Point(10, 38);
            this.tebIdPromene.Name = "tebIdPromene";
            this.tebIdPromene.Size = new System.Drawing.Size(215, 21);
            this.tebIdPromene.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(76, 13);
            this.label3.TabIndex = 0;
            this.label3.Text = "ID proměné";
            // 
            // cobVyberTypZmen
            // 
            this.cobVyberTypZmen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cobVyberTypZmen.FormattingEnabled = true;
            this.cobVyberTypZmen.Location = new System.Drawing.Point(12, 19);
            this.cobVyberTypZmen.Name = "cobVyberTypZmen";
            this.cobVyberTypZmen.Size = new System.Drawing.Size(214, 21);
            this.cobVyberTypZmen.TabIndex = 5;
            this.cobVyberTypZmen.SelectedIndexChanged += new System.EventHandler(this.cobVyberTypZmen_SelectedIndexChanged);
            // 
            // DebugForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(477, 436);
            this.ControlBox = false;
            this.Controls.Add(this.cobVyberTypZmen);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.tebVypisAkci);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.libProvedeneZmeny);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DebugForm";
            this.Text = "Game Debugger";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
