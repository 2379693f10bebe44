using System;

namespace telmeren.Ikelo.Data
{
    /// <summary>
    /// The person measured; each public property is one client column of the export.
    /// </summary>
    public class Client
    {
        public string Name { get; set; }
        public string Remarks { get; set; }
        public string Country { get; set; }
        public DateTime DateBirth { get; set; }
        public string Gender { get; set; }
    }
}
