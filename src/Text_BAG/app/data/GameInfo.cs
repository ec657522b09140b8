/*
 * Holds the descriptive values and edit settings of one game as private fields, each read and
 * written through a get/set pair with no checks or conversions. Every field keeps its default
 * (null, or false for protectionEdit) until its setter is called. The public constants describe
 * the application itself and are shared by all instances, unlike the per-game values.
 */
using System;

namespace Text_BAG.app.data {
    class GameInfo {
        /// <summary>
        /// Constants of the application, separate from the per-game author and version values
        /// below; no setter touches them.
        /// </summary>
        public const String APP_VERSION = "1.0.0.0 beta 4";
        public const String APP_COMP_VERSION="1";
        public const String APP_DATE_UPDATE = "22.1.2008";
        public const String APP_AUTOR = "Author";
        public const String APP_EMAIL = "author@mail.example";
        public const String APP_WEB = "http://www.author-site.example";

        /// <summary>
        /// Stored as given, without any lookup or check.
        /// </summary>
        private String startLocation;

        private String autorName;
        private String autorEmail;
        private String autorWeb;

        /// <summary>
        /// Holds the game's own version and comp version, and a second pair for the text BAG
        /// version recorded for the game; all four are plain strings, so nothing here orders or
        /// compares them.
        /// </summary>
        private String gameInfo_gameVersion;
        private String gameInfo_gameCompVersion;
        private String gameInfo_textBAGVersion;
        private String gameInfo_textBAGCompVersion;
        /// <summary>
        /// Dates are kept as strings in whatever form the caller supplies; nothing parses them.
        /// </summary>
        private String gameInfo_dateCreate;
        private String gameInfo_dateUpdate;
        private String gameInfo_Info;
        private String gameInfo_Id;
        private String gameInfo_Name;

        /// <summary>
        /// False until setGameInfo_ProtectionEdit is called; it and passwordEdit are independent
        /// fields, and nothing here links one to the other or compares a password.
        /// </summary>
        private bool protectionEdit;
        /// <summary>
        /// Stored and returned exactly as passed in.
        /// </summary>
        private String passwordEdit;

        public GameInfo() {
        }

        public void setStartLocation(String startLocation) {
            this.startLocation = startLocation;
        }

        public String getStartLocation() {
            return startLocation;
        }

        public void setAutorName(String autorName) {
            this.autorName = autorName;
        }

        public String getAutorName() {
            return autorName;
        }

        public void setAutorEmail(String autorEmail) {
            this.autorEmail = autorEmail;
        }

        public String getAutorEmail() {
            return autorEmail;
        }

        public void setAutorWeb(String autorWeb) {
            this.autorWeb = autorWeb;
        }

        public String getAutorWeb() {
            return autorWeb;
        }

        public void setGameInfo_gameVersion(String gameVersion) {
            this.gameInfo_gameVersion = gameVersion;
        }

        public String getGameInfo_gameVersion() {
            return gameInfo_gameVersion;
        }

        public void setGameInfo_gameCompVersion(String gameCompVersion) {
            this.gameInfo_gameCompVersion = gameCompVersion;
        }

        public String getGameInfo_gameCompVersion() {
            return gameInfo_gameCompVersion;
        }

        public void setGameInfo_textBAGVersion(String textBAGVersion) {
            this.gameInfo_textBAGVersion = textBAGVersion;
        }

        public String getGameInfo_textBAGVersion() {
            return gameInfo_textBAGVersion;
        }

        public void setGameInfo_textBAGCompVersion(String textBAGCompVersion) {
            this.gameInfo_textBAGCompVersion = textBAGCompVersion;
        }

        public String getGameInfo_textBAGCompVersion() {
            return gameInfo_textBAGCompVersion;
        }

        public void setGameInfo_dateCreate(String dateCreate) {
            this.gameInfo_dateCreate = dateCreate;
        }

        public String getGameInfo_dateCreate() {
            return gameInfo_dateCreate;
        }

        public void setGameInfo_dateUpdate(String dateUpdate) {
            this.gameInfo_dateUpdate = dateUpdate;
        }

        public String getGameInfo_dateUpdate() {
            return gameInfo_dateUpdate;
        }

        public void setGameInfo_Info(String info) {
            this.gameInfo_Info = info;
        }

        public String getGameInfo_Info() {
            return gameInfo_Info;
        }

        public void setGameInfo_ProtectionEdit(bool protectionEdit) {
            this.protectionEdit = protectionEdit;
        }

        public bool getGameInfo_ProtectionEdit() {
            return this.protectionEdit;
        }

        public void setGameInfo_PasswordEdit(String passwordEdit) {
            this.passwordEdit = passwordEdit;
        }

        public String getGameInfo_PasswordEdit() {
            return this.passwordEdit;
        }

        /// <summary>
        /// The GameId accessors use the gameInfo_Id field, just as the GameName accessors use
        /// gameInfo_Name.
        /// </summary>
        public void setGameInfo_GameId(String gameId) {
            this.gameInfo_Id = gameId;
        }

        public String getGameInfo_GameId() {
            return gameInfo_Id;
        }

        public void setGameInfo_GameName(String gameName) {
            this.gameInfo_Name = gameName;
        }

        public String getGameInfo_GameName() {
            return this.gameInfo_Name;
        }
    }
}
