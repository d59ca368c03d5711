using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace Dalleno.DokuStore.GUI.ObjectMapper
{
    /// <summary>
    /// Converts an image to a byte array.
    /// </summary>
    internal class ImageConverter
    {
        /// <summary>
        /// Converts a Image-object to an byte[]-object.
        /// </summary>
        /// <param name="imageIn">The image object.</param>
        /// <returns>A byte array.</returns>
        internal static byte[] ImageToByteArray(Image imageIn)
		{
            // The image is always re-encoded as PNG, whatever format it was loaded from, so all
            // stored logos and signatures are PNG bytes.
            MemoryStream memStream = new MemoryStream();
            // Saving throws if imageIn is null; callers check for null before calling.
            imageIn.Save(memStream, ImageFormat.Png);
            byte[] fileBytes = memStream.ToArray();
            memStream.Close();
            memStream.Dispose();
            return fileBytes;
		}
		
		/// <summary>
		/// Converts a byte[]-object o an Image-object.
		/// </summary>
		/// <param name="fileBytes">A byte array with image content.</param>
		/// <returns>An Image object.</returns>
        internal static Image ByteArrayToImage(byte[] fileBytes)
        {
            // The bytes must be image data that Image.FromStream can decode, otherwise it throws
            // an ArgumentException.
            // The stream stays open for the image's lifetime, as Image.FromStream requires;
            // otherwise the image may fail to save again.
            MemoryStream ms = new MemoryStream(fileBytes);
            return Image.FromStream(ms);
        }
    }
}
