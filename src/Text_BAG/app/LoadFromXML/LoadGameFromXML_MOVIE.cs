/*
 * Parses movie XML passed as a string into Movie objects, one for each /movies/movie element,
 * built from its id attribute and its trimmed text. nactiMovies calls loadFile first, and loadFile
 * replaces doc, so each call queries only its own text.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections.Generic;

using Text_BAG.app.data;

namespace Text_BAG.app.LoadFromXML {
    /// <summary>
    /// Reads every movie of movies.xml; the movie's text is the content of its element.
    /// </summary>
    class LoadGameFromXML_MOVIE {

        private XmlDocument doc;

        public LoadGameFromXML_MOVIE() {
        }

        public List<Movie> nactiMovies(String text) {
            List<Movie> list = new List<Movie>();
            loadFile(text);

            XmlNodeList nodeList = doc.SelectNodes("/movies/movie");
            foreach (XmlNode nod in nodeList) {
                list.Add(new Movie(nod.Attributes.GetNamedItem("id").Value, nod.InnerText.Trim()));
            }
            return list;
        }

        private void loadFile(String text) {
            StringReader sr = new StringReader(text);
            XmlTextReader reader = new XmlTextReader(sr);
            // With no resolver, external DTDs and entities referenced by the text are not fetched.
            reader.XmlResolver = null;
            doc = new System.Xml.XmlDocument();
            doc.Load(reader);
            reader.Close();
        }
    }
}
