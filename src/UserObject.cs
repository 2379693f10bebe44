namespace telmeren.Ikelo.DataExport
{
    /// <summary>
    /// The progress state the worker hands to ProgressChanged: the running file number and its path.
    /// </summary>
    class UserObject
    {
        public int ID { get; set; }
        public string FileName { get; set; }

        public UserObject(int id, string fileName)
        {
            ID = id;
            FileName = fileName;
        }
    }
}
