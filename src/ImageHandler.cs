using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace telmeren.Ikelo.DataExport
{
    class ImageHandler
    {
        /// <summary>
        /// Writes the image scaled to width x height as a JPEG of the given quality (0 to 100).
        /// </summary>
        internal void Save(Image image, int width, int height, long quality, string fileName)
        {
            ImageCodecInfo jpeg = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
            EncoderParameters parameters = new EncoderParameters(1);
            parameters.Param[0] = new EncoderParameter(Encoder.Quality, quality);
            using (Bitmap scaled = new Bitmap(image, width, height))
            using (FileStream file = File.Create(fileName))
                scaled.Save(file, jpeg, parameters);
        }
    }
}
