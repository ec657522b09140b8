using System;
using System.Collections.Generic;

using System.IO;

namespace Text_BAG.app.pack
{
    /// <summary>
    /// Třída pro zpracování hry v TBG
    /// </summary>
    class GameInTbgFile
    {
        /// <summary>
        /// Base directory used to resolve both the .tbg file and the directory it is unpacked into.
        /// </summary>
        private string appPath = System.AppDomain.CurrentDomain.BaseDirectory;

        //u načítání-tuto pole bude zaplněno
        private List<OneFile> listOfFiles = new List<OneFile>();

        private string gameFile = "";

        /// <summary>
        /// Zapíše obsah tbg souboru do souborů v aresáři
        /// </summary>
        public void ulozNactenouGameJakoManyFiles()
        {
            // Full path of the target directory, normalised with a trailing separator so the
            // prefix test below cannot match a sibling such as "game1x" for "game1".
            string cilovyAdresar = Path.GetFullPath(appPath + gameFile + @"/");
            if (!cilovyAdresar.EndsWith(Path.DirectorySeparatorChar.ToString()))
            {
                cilovyAdresar += Path.DirectorySeparatorChar;
            }
            Directory.CreateDirectory(cilovyAdresar);

            for (int cisloFilu = 0; cisloFilu < listOfFiles.Count; cisloFilu++)
            {
                // Stored file names are appended to the game path and resolved, so ".." segments
                // are removed before the check.
                string cilovySoubor = Path.GetFullPath(appPath + gameFile + @"/" + listOfFiles[cisloFilu].getFileName());
                // Any entry that resolves outside the target directory is skipped rather than
                // written.
                if (!cilovySoubor.StartsWith(cilovyAdresar, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }
                // Overwrites an existing file.
                StreamWriter writer = new StreamWriter(cilovySoubor);
                for (int radek = 0; radek < listOfFiles[cisloFilu].getDataInLines().Count; radek++)
                {
                    writer.WriteLine(listOfFiles[cisloFilu].getDataInLines()[radek]);
                }
                writer.Close();
            }
        }

        /// <summary>
        /// Vrátí jednotlivé načtené soubory
        /// </summary>
        public List<OneFile> getListOfFiles()
        {
            return listOfFiles;
        }

        /// <summary>
        /// Načte obsah souborů do listu
        /// </summary>
        /// <param name="gameFile">cesta k souboru</param>
        public bool nactiTbgDoListu(string gameFile)
        {
            this.gameFile = gameFile;

            // Reads from game/, while unpacking writes beside appPath without that folder.
            listOfFiles = new GameFilesCrypt().decrypt(appPath + @"game/" + gameFile);
            // A null result from decrypt marks a failed read; listOfFiles is then null and other
            // methods would throw.
            if (listOfFiles != null)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Vrátí details_game
        /// </summary>
        public OneFile getGameDetails()
        {
            for (int soubor = 0; soubor < listOfFiles.Count; soubor++)
            {
                // Matched by suffix; first match wins.
                if (listOfFiles[soubor].getFileName().EndsWith("details_game.xml"))
                {
                    return listOfFiles[soubor];
                }
            }
            return null;
        }
    }
}
