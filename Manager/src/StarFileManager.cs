/*
 * Packs a directory tree into one gzip stream and unpacks it again, and also offers helpers for
 * reading whole files and for raw char/byte copies. Each file becomes one record: an int32 name
 * length in chars, the name as 2-byte chars, an int32 content length, then the content. Numbers
 * and chars use the machine byte order of BitConverter. CompressDirectory writes one record per
 * file found under the root, with paths relative to it. DecompressToDirectory calls DecompressFile
 * in a loop until a record header can't be read, writing each file below the target folder.
 */
using System;
using System.IO;
using Ionic.Zlib;
using UnityEngine;

public static class StarFileManager
{
    public delegate void ProgressDelegate(string sMessage);

    /// <summary>
    /// Copies the string's UTF-16 code units as raw bytes, two per char, so "ab" gives 4 bytes.
    /// GetString reverses it.
    /// </summary>
    public static byte[] GetBytes(string str)
    {
        byte[] bytes = new byte[str.Length * sizeof(char)];
        System.Buffer.BlockCopy(str.ToCharArray(), 0, bytes, 0, bytes.Length);
        return bytes;
    }

    public static string GetString(byte[] bytes)
    {
        // Expects the layout GetBytes produces, so 4 bytes give 2 chars.
        char[] chars = new char[bytes.Length / sizeof(char)];
        System.Buffer.BlockCopy(bytes, 0, chars, 0, bytes.Length);
        return new string(chars);
    }

    public static void CompressFile(string sDir, string sRelativePath, GZipStream zipStream)
    {
        char[] name = sRelativePath.ToCharArray();
        // For a path like "img/a.png" (9 chars), this writes a 4-byte length and then 18 bytes of
        // name before the 4-byte content length.
        zipStream.Write(BitConverter.GetBytes(name.Length), 0, sizeof(int));
        foreach (char c in name)
            zipStream.Write(BitConverter.GetBytes(c), 0, sizeof(char));

        // The whole file is read into memory, so each file must fit in one byte array.
        byte[] bytes = File.ReadAllBytes(Path.Combine(sDir, sRelativePath));
        zipStream.Write(BitConverter.GetBytes(bytes.Length), 0, sizeof(int));
        zipStream.Write(bytes, 0, bytes.Length);
    }

    public static bool DecompressFile(string sDir, GZipStream zipStream, ProgressDelegate progress)
    {
        //Decompress file name
        byte[] bytes = new byte[sizeof(int)];
        int Readed = zipStream.Read(bytes, 0, sizeof(int));
        // A short read where a record should start marks the end of the archive. Returning false
        // stops the DecompressToDirectory loop.
        if (Readed < sizeof(int))
            return false;

        int fileNameLength = BitConverter.ToInt32(bytes, 0);
        bytes = new byte[sizeof(char)];
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        for (int i = 0; i < fileNameLength; i++)
        {
            zipStream.Read(bytes, 0, sizeof(char));
            char c = BitConverter.ToChar(bytes, 0);
            sb.Append(c);
        }
        string sFileName = sb.ToString();

        // progress receives the relative path before the content is read and written.
        if (progress != null)
            progress(sFileName);

        //Decompress file content
        bytes = new byte[sizeof(int)];
        zipStream.Read(bytes, 0, sizeof(int));
        int bytesLength = BitConverter.ToInt32(bytes, 0);

        bytes = new byte[bytesLength];
        zipStream.Read(bytes, 0, bytes.Length);

        string file = Path.Combine(sDir, sFileName);
        // An entry whose name resolves outside sDir, for example through "..", is not written.
        // True is still returned so the remaining records are read.
        if (!IsInsideDirectory(sDir, file))
            return true;

        string dir = Path.GetDirectoryName(file);
        // Creates any missing folders along the relative path.
        if (!Directory.Exists(dir))
            Directory.CreateDirectory(dir);

        using (FileStream outputStream = new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.None))
        {
            outputStream.Write(bytes, 0, bytesLength);
        }

        return true;
    }

    private static bool IsInsideDirectory(string sDir, string file)
    {
        // An empty sDir means the current folder. Both paths are made absolute, and the base gets
        // a trailing separator, so "/data/ab/x" does not count as inside "/data/a".
        string baseDir = Path.GetFullPath(string.IsNullOrEmpty(sDir) ? "." : sDir);
        char last = baseDir[baseDir.Length - 1];
        if (last != Path.DirectorySeparatorChar && last != Path.AltDirectorySeparatorChar)
            baseDir += Path.DirectorySeparatorChar;

        string fullPath = Path.GetFullPath(file);
        return fullPath.StartsWith(baseDir, StringComparison.Ordinal);
    }

    public static void CompressDirectory(string sInDir, string sOutFile, ProgressDelegate progress)
    {
        string[] sFiles = Directory.GetFiles(sInDir, "*.*", SearchOption.AllDirectories);
        // Start of the relative part. For root "saves" (5 chars), paths look like "saves/x.dat",
        // so index 6 skips the separator. A root already ending in DirectorySeparatorChar needs no
        // extra char.
        int relativePathIndex = (sInDir[sInDir.Length - 1] == Path.DirectorySeparatorChar) ? sInDir.Length : sInDir.Length + 1;

        using (FileStream outFile = new FileStream(sOutFile, FileMode.Create, FileAccess.Write, FileShare.None))
        {
            using (GZipStream zipStream = new GZipStream(outFile, CompressionMode.Compress))
            {
                foreach (string sFilePath in sFiles)
                {
                    string sRelativePath = sFilePath.Substring(relativePathIndex);
                    if (progress != null)
                        progress(sRelativePath);
                
                    CompressFile(sInDir, sRelativePath, zipStream);   
                }
            }
        }
    }

    public static void DecompressToDirectory(string sCompressedFile, string sDir, ProgressDelegate progress)
    {
        using (FileStream inFile = new FileStream(sCompressedFile, FileMode.Open, FileAccess.Read, FileShare.None))
        {
            // leaveOpen is true, and the outer using still closes the file stream afterwards.
            using (GZipStream zipStream = new GZipStream(inFile, CompressionMode.Decompress, true))
            {
                while (DecompressFile(sDir, zipStream, progress)) ;
            }
        }
    }

    public static void DecompressToDirectory(byte[] sCompressedFile, string sDir, ProgressDelegate progress)
    {
        using (MemoryStream inFile = new MemoryStream(sCompressedFile))
        {
            using (GZipStream zipStream = new GZipStream(inFile, CompressionMode.Decompress, true))
            {
                while (DecompressFile(sDir, zipStream, progress)) ;
            }
        }
    }

    public static byte[] ReadFile(string filePath)
    {
        byte[] buffer;
        FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read);
        try
        {
            int length = (int)fileStream.Length;
            buffer = new byte[length];
            int count;
            int sum = 0;

            // Read may return fewer bytes than asked, so it repeats, filling the buffer from
            // offset sum until Read returns 0.
            while ((count = fileStream.Read(buffer, sum, length - sum)) > 0)
                sum += count;
        }
        finally
        {
            fileStream.Close();
        }
        return buffer;
    }

    public static byte[] ReadFileFromCache(string filePath)
    {
        byte[] buffer;
        // filePath is appended to the cache folder as is, so it needs its own leading separator.
        FileStream fileStream = new FileStream(Application.temporaryCachePath + filePath, FileMode.Open, FileAccess.Read);
        try
        {
            int length = (int)fileStream.Length;
            buffer = new byte[length];
            int count;
            int sum = 0;

            while ((count = fileStream.Read(buffer, sum, length - sum)) > 0)
                sum += count;
        }
        finally
        {
            fileStream.Close();
        }
        return buffer;
    }
}
