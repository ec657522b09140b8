using System;
using System.Collections;
using System.Collections.Generic;

using System.IO;

namespace Text_BAG.app.pack
{
    /// <summary>
    /// Třída pro zpracování hry v adresáři
    /// </summary>
    class GameInManyFiles
    {
        private string appPath = System.AppDomain.CurrentDomain.BaseDirectory;

        //u načítání-tuto pole bude zaplněno
        private List<OneFile> listOfFiles = null;

        private string gameDir = "";

        /// <summary>
        /// Načítá pouze details_game.xml
        /// </summary>
        /// <param name="gameDir">Jméno adresáře s hrou</param>
        public OneFile getGameDetails(string gameDir)
        {
            // Missing file gives null instead of an exception.
            if (!File.Exists(appPath + @"game/" + gameDir + @"/details_game.xml"))
            {
                return null;
            }
            return zpracujFile(appPath + @"game/" + gameDir + @"/details_game.xml");
        }

        /// <summary>
        /// Zapíše obsah načtených souborů v aresáři do jednoho souboru
        /// </summary>
        public void ulozNactenouGameJakoTbgFile()
        {
            // The .tbg file is written beside appPath, not inside game/, named after the
            // directory.
            new GameFilesCrypt().encrypt(appPath + gameDir + ".tbg", listOfFiles);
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
        /// <param name="gameDir">Jméno adresáře s hrou</param>
        public void nactiSouboryDoListu(string gameDir)
        {
            this.gameDir = gameDir;

            listOfFiles = new List<OneFile>();

            DirectoryInfo dir = new DirectoryInfo(appPath + @"game/" + gameDir + @"/");
            // Only files directly in the directory; subdirectories are not read.
            FileInfo[] files = dir.GetFiles();
            for (int soubor = 0; soubor < files.Length; soubor++)
            {
                // Bare file names are stored, so the packed entries unpack into any folder.
                listOfFiles.Add(new OneFile(files[soubor].Name, zpracujFile(files[soubor].FullName).getDataInLines()));
            }
        }

        /// <summary>
        /// Načte obsah Zadaného souboru do OneFile
        /// </summary>
        public OneFile zpracujFile(string file)
        {
            // Lines are read without their line endings; saving adds them back with WriteLine.
            StreamReader reader = new StreamReader(file);
            ArrayList arrayListSRadky = new ArrayList();
            while (!reader.EndOfStream)
            {
                arrayListSRadky.Add(reader.ReadLine());
            }
            reader.Close();

            return new OneFile(file, arrayListSRadky);
        }
    }
}
