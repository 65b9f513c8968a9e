/*
 * Copies a file through gzip compression or decompression in 4096-byte chunks. Compress reads raw
 * bytes and writes them through a GZipStream wrapping the output file, while Decompress reads
 * through a GZipStream wrapping the input and writes raw bytes out. The nested using blocks close
 * the gzip stream before its file stream, so the gzip data is flushed when the blocks end.
 */
using System;
using System.IO;
using System.IO.Compression;

namespace DichiarazioniReddituali
{
    class GZipCompressor
    {
        public static void Compress(String inFilePath, String outFile)
        {
            // FileMode.Open throws if the source is missing, and FileMode.Create overwrites an
            // existing output.
            using (System.IO.FileStream sourceFile
                   = new System.IO.FileStream(inFilePath,
                                              System.IO.FileMode.Open))
            {
                using (System.IO.FileStream destinationFile
                       = new System.IO.FileStream(outFile,
                                                  System.IO.FileMode.Create))
                {
                    using (System.IO.Compression.GZipStream compressionStream
                           = new System.IO.Compression.GZipStream(destinationFile,
                                                  System.IO.Compression.CompressionMode.Compress))
                    {
                        Byte[] buffer = new Byte[4096];
                        Int32 i;
                        // Read returns 0 only at end of stream, and writing just i bytes keeps the
                        // last partial chunk: a 10000-byte file goes out as 4096, 4096 and 1808.
                        while ((i = sourceFile.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            compressionStream.Write(buffer, 0, i);
                        }
                    }
                }
            }
        }
        public static void Decompress(String compressFilePath, String outFilePath)
        {
            // The output is created before the input is opened, so a missing input still leaves an
            // empty output file.
            using (System.IO.FileStream decompressedFile
                   = System.IO.File.Create(outFilePath))
            {
                using (System.IO.FileStream inFile = new System.IO.FileStream(compressFilePath, System.IO.FileMode.Open))
                    using (System.IO.Compression.GZipStream decompressionStream
                           = new System.IO.Compression.GZipStream(inFile,
                                                  System.IO.Compression.CompressionMode.Decompress))
                    {
                        Byte[] buffer = new Byte[4096];
                        Int32 i;
                        while ((i = decompressionStream.Read(buffer, 0, buffer.Length)) != 0)
                        {
                            decompressedFile.Write(buffer, 0, i);
                        }
                    }
            }
        }
    }
}
