// Stand-in for Android.Graphics.Bitmap, Bitmap.CompressFormat and BitmapFactory: a blank image of a
// given size; Compress writes it as a real PNG, DecodeFile reads the size from a PNG file's header.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Android.Graphics
{
    public class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public int Width { get; }
        public int Height { get; }

        public static Bitmap CreateScaledBitmap(Bitmap src, int dstWidth, int dstHeight, bool filter)
        {
            // This stub returns a blank bitmap of the new size, while Android scales src's pixels
            // into it.
            return new Bitmap(dstWidth, dstHeight);
        }

        /// <summary>Writes the image as a white RGB PNG.</summary>
        public bool Compress(CompressFormat format, int quality, Stream stream)
        {
            var header = new MemoryStream();
            WriteInt(header, Width);
            WriteInt(header, Height);
            header.Write(new byte[] { 8, 2, 0, 0, 0 }, 0, 5);

            var pixels = new MemoryStream();
            pixels.Write(new byte[] { 0x78, 0x9C }, 0, 2);
            uint a = 1, b = 0;
            using (var deflate = new DeflateStream(pixels, CompressionMode.Compress, true))
            {
                var row = new byte[1 + 3 * Width];
                for (int i = 1; i < row.Length; i++) row[i] = 255;
                for (int y = 0; y < Height; y++)
                {
                    deflate.Write(row, 0, row.Length);
                    foreach (byte x in row) { a = (a + x) % 65521; b = (b + a) % 65521; }
                }
            }
            WriteInt(pixels, (int)(b << 16 | a));

            stream.Write(new byte[] { 137, 80, 78, 71, 13, 10, 26, 10 }, 0, 8);
            WriteChunk(stream, "IHDR", header.ToArray());
            WriteChunk(stream, "IDAT", pixels.ToArray());
            WriteChunk(stream, "IEND", new byte[0]);
            return true;
        }

        static void WriteChunk(Stream stream, string type, byte[] data)
        {
            WriteInt(stream, data.Length);
            byte[] typeAndData = new byte[4 + data.Length];
            Encoding.ASCII.GetBytes(type).CopyTo(typeAndData, 0);
            data.CopyTo(typeAndData, 4);
            stream.Write(typeAndData, 0, typeAndData.Length);
            uint crc = 0xFFFFFFFF;
            foreach (byte x in typeAndData)
            {
                crc ^= x;
                for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320 ^ (crc >> 1) : crc >> 1;
            }
            WriteInt(stream, (int)~crc);
        }

        static void WriteInt(Stream stream, int value)
        {
            stream.Write(new[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value }, 0, 4);
        }

        public sealed class CompressFormat : Java.Lang.Object
        {
            CompressFormat() { }

            public static CompressFormat Png { get; } = new CompressFormat();
        }
    }

    public static class BitmapFactory
    {
        /// <summary>The image in a PNG file (its size, from the header), or null if the file is not one.</summary>
        public static Bitmap DecodeFile(string pathName)
        {
            if (!File.Exists(pathName)) return null;
            byte[] head = new byte[24];
            using (var file = File.OpenRead(pathName))
                if (file.Read(head, 0, 24) < 24 || head[1] != 'P' || head[2] != 'N' || head[3] != 'G') return null;
            // Only a PNG header is recognised in this stub, so a JPEG gives null, while Android
            // decodes it; the width and height are read big-endian from bytes 16–23.
            return new Bitmap(head[16] << 24 | head[17] << 16 | head[18] << 8 | head[19], head[20] << 24 | head[21] << 16 | head[22] << 8 | head[23]);
        }
    }
}
