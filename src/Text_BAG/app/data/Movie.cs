/*
 * Pairs a movie id with its text; both are set once by the constructor and read back only through
 * the two getters, as there are no setters.
 */
using System;

namespace Text_BAG.app.data
{
    class Movie
    {
        private String idMovie;
        private String textMovie;

        /// <summary>
        /// konstruktor movie
        /// </summary>
        /// <param name="idMovie">idMovie</param>
        /// <param name="textMovie">textMovie</param>
        public Movie(String idMovie, String textMovie)
        {
            // Both values are stored as given, with no null check.
            this.idMovie = idMovie;
            this.textMovie = textMovie;
        }

        public String getIdMovie()
        {
            return idMovie;
        }

        public String getTextMovie()
        {
            return textMovie;
        }

    }
}
