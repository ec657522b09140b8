using System;
using System.Collections.Generic;

namespace TextBAG.app.pack.kontrolaChybXmlElementu
{
    /// <summary>
    /// list_moveableThings.xml má stejnou stavbu jako list_immoveableThings.xml, proto ho
    /// kontroluje stejný kód.
    /// </summary>
    class XmlKontrola_list_moveableThings
    {
        /// <summary>
        /// Kontroluje chyby v elementech v list_moveableThings.xml
        /// </summary>
        /// <param name="gameDir">Jméno složky hry</param>
        /// <returns>Vrací seznam nalezených chyb</returns>
        public List<String> kontrola_list_moveableThings(String gameDir)
        {
            return new XmlKontrola_list_immoveableThings().kontrola_listThings(gameDir, "list_moveableThings.xml", "moveableThingsList");
        }
    }
}
