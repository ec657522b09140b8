using System;
using System.Collections;

namespace Text_BAG.app.pack {
	/// <summary>
	/// Trieda sluzi k uchovavaniu vsetkych dat 1 naloveneho suboru
	/// Trieda je serializovatelna
	/// </summary>
	[Serializable]
	class OneFile{

		//Konstruktor
		public OneFile(String name, ArrayList data){
			this.name = name;
			this.data = data;
		}

		//premenne triedy
		private String name = null;
		private ArrayList data = null;

		public String getFileName(){
			return name;
		}

		//Metoda vrati text kompletneho suboru
		public String getTextInFile(){
			// Lines are joined with nothing between them, as the stored lines hold no line ends.
			// Example: "<a>" and "</a>" give "<a></a>".
			String textInFile = "";
			for (int i=0; i<data.Count; i++){
				textInFile += data[i].ToString();
			}
			return textInFile;
		}

		//Kolekcia vraty zoznam radkov (nezprinuje koniec riadku)
		public ArrayList getDataInLines(){
			// The stored list itself is returned, so changes by the caller alter this file's data.
			return data;
		}
	}
}
