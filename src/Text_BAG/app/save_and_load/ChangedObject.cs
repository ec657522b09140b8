namespace Text_BAG.app.save_and_load
{
    /// <summary>
    /// Objekt na procházení pozmeněnch objektů a uložení jejich 
    /// umístění a jejich id
    /// Používáno při loadGame a saveGame
    /// </summary>
    class ChangedObject
    {
        /// <summary>
        /// Identifies the object; also what ToString returns, e.g. for list display.
        /// </summary>
        private string objectId;
        private string objectLocation;
        /// <summary>
        /// Kind codes differ from those in the condition parser; the two must not be mixed.
        /// </summary>
        private int idChange;//jedna z GameChanges.CHANGE_...

        public ChangedObject(string objectId, string objectNewLocation, int idChange)
        {
            this.objectId = objectId;
            this.objectLocation = objectNewLocation;
            this.idChange = idChange;
        }

        public string getObjectId()
        {
            return objectId;
        }
        public string getObjectLocation()
        {
            return objectLocation;
        }
        /// <summary>
        /// Only the location changes after creation; id and kind stay fixed.
        /// </summary>
        public void setObjectLocation(string newLocation)
        {
            objectLocation = newLocation;
        }
        public int getIdChange()
        {
            return idChange;
        }

        public override string ToString()
        {
            return objectId;
        }
    }
}
