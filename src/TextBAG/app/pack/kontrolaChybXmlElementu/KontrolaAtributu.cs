using System;
using System.Collections.Generic;
using System.Xml;

namespace TextBAG.app.pack.kontrolaChybXmlElementu {
	class KontrolaAtributu{
        //Premenne
        private List<String> nalezeneChyby;

		//Konstruktor
		public KontrolaAtributu(List<String> nalezeneChyby){
            // The list is kept as given; this class never adds to it.
            this.nalezeneChyby = nalezeneChyby;
        }

        
        //Metoda, ktorú využívajú metody ako jedinú z nich.
        public bool kontrolaAtributu(String hledanyAtribut, XmlNode nod, String cesta, bool elementNemuzeObsahovatJineAtributy){
            //Pokial atribut hledanyAtribut nie je null, atribut existuje
            if(nod.Attributes.GetNamedItem(hledanyAtribut) != null){
                //Element nesmie obsahovat ziadny iny atribut
                if(elementNemuzeObsahovatJineAtributy == true){
                    //Pokial element obsahuje dalsi atribut, je to chyba
                    if(nod.Attributes.Count == 1){
                        return true;
                    }else{
                        return false;   
                    }
                }else{
                    return true;   
                }
            }    
            
            return false; //vracim false, pokud najde jakoukoli chybu
        }

        //Metoda hledající zadané atributy v elementu
        //Pokud atributy nalezne a element nemá povoleno obsahovat
        //jiné atributy než zadané, hledá dál. Pokud ano ukončuje hledání
        public bool kontrolaAtributu(String[] hledaneAtributy, XmlNode nod, String cesta, bool elementNemuzeObsahovatJineAtributy){
            if(elementNemuzeObsahovatJineAtributy == true){
                //tzn. má sedět počet atributů
                if(nod.Attributes.Count > hledaneAtributy.Length){
                    return false;
                }
            }
            // An empty array passes every time unless the flag is set and the element has
            // attributes.
            for(int i=0; i<hledaneAtributy.Length; i++){
                if(kontrolaAtributu(hledaneAtributy[i], nod, cesta, false) == false){
                    return false;
                }
            }
            return true;
        }
    }
}
