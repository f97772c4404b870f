// Part of the stand-in for the Futronic fingerprint scanner SDK (Futronic.SDKHelper): the scanner
// itself. It is a folder, named by the environment variable FENTARIA_SCANNER_DIR (default: the
// folder "fentaria-scanner" in the temporary folder, Path.GetTempPath()). When the folder does not
// exist the scanner is not connected. An image file (any format System.Drawing reads: PNG, BMP,
// JPEG...) put into the folder is a finger on the sensor; it is read and then deleted. Files whose
// names start with "." or end in ".tmp" or ".part" are left alone, so an image can be written under
// such a name and then renamed. A file that still cannot be read as an image two seconds after its
// last change is deleted and logged (Trace). Only one operation takes fingers at a time: the one
// started last among those waiting.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace Futronic.SDKHelper
{
    /// <summary>One finger read from the scanner: the image and what is computed from its pixels.</summary>
    internal sealed class FingerScan
    {
        public Bitmap Image;
        public byte[] Template;
        public int Quality;
    }

    internal static class ScannerDevice
    {
        public const string FolderVariable = "FENTARIA_SCANNER_DIR";

        private static readonly object Gate = new object();
        private static readonly List<FutronicSdkBase> Waiting = new List<FutronicSdkBase>();

        public static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable(FolderVariable);
                return string.IsNullOrWhiteSpace(folder) ? Path.Combine(Path.GetTempPath(), "fentaria-scanner") : folder;
            }
        }

        public static void Claim(FutronicSdkBase operation)
        {
            lock (Gate)
            {
                Waiting.Remove(operation);
                Waiting.Add(operation);
            }
        }

        public static void Release(FutronicSdkBase operation)
        {
            lock (Gate)
                Waiting.Remove(operation);
        }

        public static bool Owns(FutronicSdkBase operation)
        {
            lock (Gate)
                return Waiting.Count > 0 && ReferenceEquals(Waiting[Waiting.Count - 1], operation);
        }

        /// <summary>Takes the oldest finger image waiting in the folder, or returns null when there is none
        /// ready. The file is deleted by the caller once the finger has been reported.</summary>
        public static FingerScan TryTake(string folder, out string file)
        {
            file = null;
            FileInfo[] candidates;
            try
            {
                candidates = new DirectoryInfo(folder).GetFiles()
                    .Where(f => !f.Name.StartsWith(".", StringComparison.Ordinal)
                                && !f.Name.EndsWith(".tmp", StringComparison.OrdinalIgnoreCase)
                                && !f.Name.EndsWith(".part", StringComparison.OrdinalIgnoreCase))
                    .OrderBy(f => f.LastWriteTimeUtc).ThenBy(f => f.Name, StringComparer.Ordinal)
                    .ToArray();
            }
            catch (IOException)
            {
                return null;
            }

            foreach (FileInfo candidate in candidates)
            {
                byte[] bytes;
                try
                {
                    bytes = File.ReadAllBytes(candidate.FullName);
                }
                catch (IOException)
                {
                    continue; // still being written
                }
                catch (UnauthorizedAccessException)
                {
                    continue;
                }

                FingerScan scan = Read(bytes);
                if (scan != null)
                {
                    file = candidate.FullName;
                    return scan;
                }
                candidate.Refresh();
                if (candidate.Exists && DateTime.UtcNow - candidate.LastWriteTimeUtc > TimeSpan.FromSeconds(2))
                {
                    Trace.TraceWarning("Futronic stand-in scanner: {0} is not an image; deleted.", candidate.FullName);
                    TryDelete(candidate.FullName);
                }
            }
            return null;
        }

        public static void TryDelete(string file)
        {
            try
            {
                File.Delete(file);
            }
            catch (IOException ex)
            {
                Trace.TraceWarning("Futronic stand-in scanner: cannot delete {0}: {1}", file, ex.Message);
            }
            catch (UnauthorizedAccessException ex)
            {
                Trace.TraceWarning("Futronic stand-in scanner: cannot delete {0}: {1}", file, ex.Message);
            }
        }

        /// <summary>Reads an image and computes its template and quality; null when the bytes are not an image.</summary>
        internal static FingerScan Read(byte[] bytes)
        {
            Bitmap bitmap;
            try
            {
                using (var stream = new MemoryStream(bytes))
                using (Image image = Image.FromStream(stream))
                    bitmap = new Bitmap(image);
            }
            catch (ArgumentException)
            {
                return null;
            }
            catch (ExternalException)
            {
                return null;
            }
            catch (OutOfMemoryException)
            {
                return null; // GDI+ reports some unreadable images this way
            }

            int width = bitmap.Width;
            int height = bitmap.Height;
            var pixels = new byte[width * height * 4];
            var area = new Rectangle(0, 0, width, height);
            BitmapData data = bitmap.LockBits(area, ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            try
            {
                for (int y = 0; y < height; y++)
                    Marshal.Copy(IntPtr.Add(data.Scan0, y * data.Stride), pixels, y * width * 4, width * 4);
            }
            finally
            {
                bitmap.UnlockBits(data);
            }

            int quality = Quality(pixels);
            return new FingerScan { Image = bitmap, Quality = quality, Template = Template(width, height, quality, pixels) };
        }

        /// <summary>0 for a blank image up to 10 for a high-contrast one: the spread (standard deviation)
        /// of the grey levels, with transparent parts seen against white, divided by 8.</summary>
        private static int Quality(byte[] pixels)
        {
            int count = pixels.Length / 4;
            if (count == 0)
                return 0;
            double sum = 0, squares = 0;
            for (int i = 0; i < pixels.Length; i += 4)
            {
                // Format32bppArgb is stored as B, G, R, A.
                double alpha = pixels[i + 3] / 255.0;
                double grey = (0.114 * pixels[i] + 0.587 * pixels[i + 1] + 0.299 * pixels[i + 2]) * alpha + 255.0 * (1 - alpha);
                sum += grey;
                squares += grey * grey;
            }
            double mean = sum / count;
            double spread = Math.Sqrt(Math.Max(0, squares / count - mean * mean));
            return (int)Math.Min(10, Math.Round(spread / 8));
        }

        private static readonly byte[] Magic = { (byte)'F', (byte)'T', (byte)'S', (byte)'1' };
        private const int DigestOffset = 9;

        /// <summary>"FTS1", width and height (16 bits each, little-endian), quality, then the SHA-256 of the
        /// size and pixels: the same image always gives the same template, different images differ.</summary>
        private static byte[] Template(int width, int height, int quality, byte[] pixels)
        {
            byte[] digest;
            using (var sha = SHA256.Create())
            {
                var size = new[] { (byte)width, (byte)(width >> 8), (byte)(width >> 16), (byte)height, (byte)(height >> 8), (byte)(height >> 16) };
                sha.TransformBlock(size, 0, size.Length, null, 0);
                sha.TransformFinalBlock(pixels, 0, pixels.Length);
                digest = sha.Hash;
            }
            var template = new byte[DigestOffset + digest.Length];
            Array.Copy(Magic, template, Magic.Length);
            template[4] = (byte)width;
            template[5] = (byte)(width >> 8);
            template[6] = (byte)height;
            template[7] = (byte)(height >> 8);
            template[8] = (byte)quality;
            Array.Copy(digest, 0, template, DigestOffset, digest.Length);
            return template;
        }

        /// <summary>Whether two templates come from the same image (size and pixel digest).</summary>
        public static bool SameFinger(byte[] first, byte[] second)
        {
            if (first == null || second == null || first.Length != second.Length || first.Length <= DigestOffset)
                return false;
            for (int i = 0; i < Magic.Length; i++)
                if (first[i] != Magic[i] || second[i] != Magic[i])
                    return false;
            for (int i = 4; i < first.Length; i++)
                if (i != 8 && first[i] != second[i])
                    return false;
            return true;
        }
    }
}
