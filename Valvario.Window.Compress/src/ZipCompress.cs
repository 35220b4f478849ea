using System.IO;
using System.IO.Compression;

namespace Valvario.Compress
{
    /// <summary>
    /// Compresses the bodies sent between the client, the MCB and the HIS (the Valvario pair and its
    /// stream form share one GZip format) and the design files of the window designer.
    /// </summary>
    public static class ZipCompress
    {
        public static byte[] ValvarioCompressBoty(byte[] body)
        {
            return CompressBoty(body);
        }

        public static byte[] ValvarioDeCompressBoty(byte[] body)
        {
            return DeCompressBoty(body);
        }

        /// <summary>Decompresses a stream (also a non-seekable network stream) into memory at position 0.</summary>
        public static Stream ValvarioDeCompressStream(Stream stream)
        {
            MemoryStream result = new MemoryStream();
            MemoryStream source = new MemoryStream();
            stream.CopyTo(source);
            if (source.Length > 0)
            {
                source.Position = 0;
                using (GZipStream zip = new GZipStream(source, CompressionMode.Decompress))
                    zip.CopyTo(result);
            }
            result.Position = 0;
            return result;
        }

        public static byte[] CompressBoty(byte[] body)
        {
            MemoryStream result = new MemoryStream();
            using (GZipStream zip = new GZipStream(result, CompressionMode.Compress))
                zip.Write(body, 0, body.Length);
            return result.ToArray();
        }

        public static byte[] DeCompressBoty(byte[] body)
        {
            return ((MemoryStream)ValvarioDeCompressStream(new MemoryStream(body))).ToArray();
        }
    }
}
