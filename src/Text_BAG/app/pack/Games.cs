/*
 * Describes one game that can be loaded: its details, the file it lives in, and how it is stored,
 * as one of the two GAME_SAVED_AS constants. ToString returns the game's name, so showing the
 * object as text shows that name.
 */
using System;
using Text_BAG.app.data;

namespace Text_BAG.app.pack
{
    class Games
    {
        public const int GAME_SAVED_AS_MANY_FILES = 1;
        public const int GAME_SAVED_AS_TBG_FILE = 2;

        private GameInfo gameDetails;
        private String gameFile;
        private int savedAs;

        public Games(GameInfo gameDetails, String gameFile, int savedAs) {
            this.gameDetails = gameDetails;
            this.gameFile = gameFile;
            this.savedAs = savedAs;
        }

        public GameInfo getGameDetails() {
            return gameDetails;
        }

        public String getGameFile(){
            return gameFile;
        }

        public int getSavedAs() {
            return savedAs;
        }

        public override string ToString()
        {
	        return gameDetails.getGameInfo_GameName();
        }
    }
}
