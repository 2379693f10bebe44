using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace telmeren.Ikelo.Data
{
    /// <summary>
    /// One measurement read from a .c8z file: a zip archive holding measurement.xml and the three
    /// edge images as PNG. A file that is missing or not in that layout throws.
    /// </summary>
    public class Measurement
    {
        public string FileName { get; set; }
        public DateTime DateCreated { get; set; }
        public Client Client { get; set; }
        public Antro BodyDimensions { get; set; }
        public bool Checked { get; set; }
        public bool Error { get; set; }
        public bool Special { get; set; }
        public Image ImageFrontLeftEdge { get; set; }
        public Image ImageFrontRightEdge { get; set; }
        public Image ImageSideLeftEdge { get; set; }

        public Measurement(string path)
        {
            FileName = path;
            using (ZipArchive archive = new ZipArchive(File.OpenRead(path), ZipArchiveMode.Read))
            {
                XElement root;
                using (Stream xml = archive.GetEntry("measurement.xml").Open())
                    root = XElement.Load(xml);
                DateCreated = (DateTime)root.Element("DateCreated");
                Checked = (bool)root.Element("Checked");
                Error = (bool)root.Element("Error");
                Special = (bool)root.Element("Special");
                Client = (Client)new XmlSerializer(typeof(Client)).Deserialize(root.Element("Client").CreateReader());
                BodyDimensions = (Antro)new XmlSerializer(typeof(Antro), new XmlRootAttribute("BodyDimensions")).Deserialize(root.Element("BodyDimensions").CreateReader());
                ImageFrontLeftEdge = ReadImage(archive, "ImageFrontLeftEdge.png");
                ImageFrontRightEdge = ReadImage(archive, "ImageFrontRightEdge.png");
                ImageSideLeftEdge = ReadImage(archive, "ImageSideLeftEdge.png");
            }
        }

        /// <summary>
        /// The image is read from a copy in memory, so it stays usable after the archive is closed.
        /// </summary>
        static Image ReadImage(ZipArchive archive, string name)
        {
            MemoryStream copy = new MemoryStream();
            using (Stream entry = archive.GetEntry(name).Open())
                entry.CopyTo(copy);
            return Image.FromStream(copy);
        }
    }
}
