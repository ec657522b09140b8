/*
 * Parses the XML text of a game's details file into a GameInfo. nactiGameInfo loads the text into
 * an XmlDocument, then walks four sections under the gameDetails root in turn. Those are
 * gameOptions for the start location, autor for the author fields, gameInfo for the identifier,
 * name, version and date fields, and protection for the edit lock and password. The result lives
 * in one GameInfo made at construction, which nactiGameInfo fills and returns and getGameInfo
 * hands back later. nactiGameInfo must therefore run first for getGameInfo to carry loaded values.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;


namespace Text_BAG.app.LoadFromXML
{
    class LoadGameFromXML_GAME_DETAILS
    {
        private String appPath = AppDomain.CurrentDomain.BaseDirectory;
        private XmlDocument doc;
        /// <summary>
        /// Created once per loader, and repeated nactiGameInfo calls write into this same object,
        /// so a field missing from later text keeps the value from an earlier call.
        /// </summary>
        private Text_BAG.app.data.GameInfo gameInfo = new Text_BAG.app.data.GameInfo();

        public LoadGameFromXML_GAME_DETAILS() {
        }

        /// <summary>
        /// Child elements are matched by name and unknown ones are skipped. A repeated element
        /// overwrites the earlier value, so the last one wins, and text values are trimmed of
        /// surrounding whitespace.
        /// </summary>
        public Text_BAG.app.data.GameInfo nactiGameInfo(String text)
        {
            loadFile(text);
            String   xPath = "/gameDetails/gameOptions";
            // An absolute path selects only gameOptions elements directly under the gameDetails
            // root; when there are none, the loop does nothing.
            XmlNodeList nodes = doc.SelectNodes(xPath);
            foreach (XmlNode node in nodes)
            {
                if (node.Name == "gameOptions")
                {
                    foreach (XmlNode detail in node)
                    {
                        if (detail.Name == "startLocation")
                        {
                            // Reads the id attribute; a startLocation without it makes
                            // GetNamedItem return null, and the .Value access then throws.
                            gameInfo.setStartLocation(detail.Attributes.GetNamedItem("id").Value);
                        }
                    }
                }
            }

            xPath = "/gameDetails/autor";
            nodes = doc.SelectNodes(xPath);
            foreach (XmlNode node in nodes)
            {
                if (node.Name == "autor")
                {
                    foreach (XmlNode detail in node)
                    {
                        if (detail.Name == "name")
                        {
                            gameInfo.setAutorName(detail.InnerText.Trim());
                        }
                        if (detail.Name == "email")
                        {
                            gameInfo.setAutorEmail(detail.InnerText.Trim());
                        }
                        if (detail.Name == "web")
                        {
                            gameInfo.setAutorWeb(detail.InnerText.Trim());
                        }
                    }
                }
            }

            xPath = "/gameDetails/gameInfo";
            nodes = doc.SelectNodes(xPath);
            foreach (XmlNode node in nodes)
            {
                if (node.Name == "gameInfo")
                {
                    foreach (XmlNode detail in node)
                    {
                        if (detail.Name == "gameId")
                        {
                            gameInfo.setGameInfo_GameId(detail.InnerText.Trim());
                        }
                        if (detail.Name == "gameName")
                        {
                            gameInfo.setGameInfo_GameName(detail.InnerText.Trim());
                        }
                        if (detail.Name == "gameVersion")
                        {
                            gameInfo.setGameInfo_gameVersion(detail.InnerText.Trim());
                        }
                        if (detail.Name == "gameCompVersion")
                        {
                            gameInfo.setGameInfo_gameCompVersion(detail.InnerText.Trim());
                        }
                        if (detail.Name == "textBAGVersion")
                        {
                            gameInfo.setGameInfo_textBAGVersion(detail.InnerText.Trim());
                        }
                        if (detail.Name == "textBAGCompVersion")
                        {
                            gameInfo.setGameInfo_textBAGCompVersion(detail.InnerText.Trim());
                        }
                        if (detail.Name == "dateCreate")
                        {
                            gameInfo.setGameInfo_dateCreate(detail.InnerText.Trim());
                        }
                        if (detail.Name == "dateUpdate")
                        {
                            gameInfo.setGameInfo_dateUpdate(detail.InnerText.Trim());
                        }
                        if (detail.Name == "info")
                        {
                            gameInfo.setGameInfo_Info(detail.InnerText.Trim());
                        }
                        
                    }
                }
            }

            xPath = "/gameDetails/protection";
            nodes = doc.SelectNodes(xPath);
            foreach (XmlNode node in nodes)
            {
                if (node.Name == "protection")
                {
                    foreach (XmlNode detail in node)
                    {
                        if (detail.Name == "edit")
                        {
                            // Boolean.Parse accepts only "true" or "false" in any letter case, so
                            // any other value of protected throws a FormatException. Both
                            // attributes must be present on the edit element.
                            gameInfo.setGameInfo_ProtectionEdit(Boolean.Parse(detail.Attributes.GetNamedItem("protected").Value));
                            gameInfo.setGameInfo_PasswordEdit(detail.Attributes.GetNamedItem("password").Value);
                        }

                    }
                }
            }


            return gameInfo;
        }

        public Text_BAG.app.data.GameInfo getGameInfo() {
            return gameInfo;
        }
       

        /// <summary>
        /// XmlResolver is set to null on both the reader and the document, so no external DTDs or
        /// entities are fetched while parsing. Malformed text makes doc.Load throw an XmlException,
        /// and doc then holds an empty document.
        /// </summary>
        private void loadFile(String text){
            
            XmlTextReader reader = new XmlTextReader(new StringReader(text)); 
            reader.XmlResolver = null;
            
            doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(reader);
            reader.Close();
        }

       
        
    }

}
