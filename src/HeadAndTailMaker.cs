/*
 * Wraps a file's content between a head string and a tail string, or strips them off, and writes
 * the result to a second file. AddHeadTail and RemoveHeadTail work on text: the file is decoded
 * with StreamReader and written again with StreamWriter. The two FileStream methods keep the
 * content as raw bytes and encode head and tail as UTF-16 little-endian. Because of that, they
 * pair only with each other: the bytes AddHeaderTailFileStream adds are exactly the ones
 * RemoveHeaderTailFileStream looks for. No state is shared, and each call reads the whole input
 * into memory before writing.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace DichiarazioniReddituali
{
    class HeadAndTailMaker
    {
        /// <summary>
        /// The output is the head, then the full decoded input, then the tail. The destination is
        /// overwritten (append is false). It may be the same path as the origin, because the reader
        /// is closed before the writer opens.
        /// </summary>
        public static void AddHeadTail(string originPathFile, string destinationPathFile, string head, string tail)
        {
            ASCIIEncoding encoding = new ASCIIEncoding(); 
            string data = head;
            try
            {
                using (StreamReader sr = new StreamReader(originPathFile))
                {
                    data += sr.ReadToEnd();
                }

                data += tail;

                using (System.IO.StreamWriter sw = new StreamWriter(destinationPathFile, false))
                {
                    sw.Write(data);
                }
            }
            catch (IOException ioEx)
            {              
                throw ioEx; ;
            }

        }

        public static void RemoveHeadTail(string originPathFile, string destinationPathFile, string head, string tail)
        {
            try
            {
                string data;

                using (StreamReader sr = new StreamReader(originPathFile))
                {
                    data = sr.ReadToEnd();
                }

                // Replace removes every occurrence of head and tail anywhere in the text, not only
                // at the start and end. An empty head or tail makes string.Replace throw
                // ArgumentException.
                data = data.Replace(head, string.Empty);
                data = data.Replace(tail, string.Empty);

                using (System.IO.StreamWriter sw = new StreamWriter(destinationPathFile, false))
                {
                    sw.Write(data);
                }
            }
            catch (IOException ioEx)
            {              
                throw ioEx; ;
            }        

        }

        /// <summary>
        /// Head and tail become UTF-16 little-endian bytes with no byte-order mark, while the
        /// source bytes are copied unchanged.
        /// </summary>
        public static void AddHeaderTailFileStream(string filePathIn, string filePathOut, string head, string tail)
        {
            FileStream sourceFile = new FileStream(filePathIn, FileMode.Open, FileAccess.Read);
            Byte[] source;
            try
            {
                int numBytesToRead = (int)sourceFile.Length;
                source = new byte[numBytesToRead];
                int index = 0;
                int current = 0;
                // Read may return fewer bytes than requested, so the loop moves index forward
                // until the file is consumed and Read returns 0.
                while ((current = sourceFile.Read(source, index, (numBytesToRead - index))) > 0)
                {
                    index += current;
                }
                sourceFile.Close();

                UnicodeEncoding ue = new UnicodeEncoding();
                Byte[] byteHead = ue.GetBytes(head);
                Byte[] byteTail = ue.GetBytes(tail);

                // With a two-character head (4 bytes), a 10-byte source and a one-character tail
                // (2 bytes), the array is 16 bytes: head at 0–3, source at 4–13, tail at 14–15.
                Byte[] destination = new Byte[source.Length + byteHead.Length + byteTail.Length];

                for (int i = 0; i < byteHead.Length; i++)
                {
                    destination[i] = byteHead[i];
                }

                int j = 0;
                int k = j + byteHead.Length;
                while (j < source.Length)
                {
                    destination[k] = source[j];
                    j++;
                    k++;
                }


                int start = source.Length + byteHead.Length;
                for (int m = 0; m < byteTail.Length; m++)
                {
                    destination[start] = byteTail[m];
                    start++;
                }

                // FileMode.Create truncates an output file that already exists.
                sourceFile = new FileStream(filePathOut, FileMode.Create, FileAccess.Write);
                sourceFile.Write(destination, 0, destination.Length);
                sourceFile.Close();

            }
            catch (IOException ioEx)
            {
                string er = ioEx.Message;
                throw;
            }
            finally
            {
                sourceFile.Close();
            }

        }

        /// <summary>
        /// Accepts only input built like the output of AddHeaderTailFileStream: the exact UTF-16
        /// bytes of head must open the file and those of tail must close it.
        /// </summary>
        public static void RemoveHeaderTailFileStream(string filePathIn, string filePathOut, string head, string tail)
        {
            FileStream sourceFile = new FileStream(filePathIn, FileMode.Open, FileAccess.Read);
            Byte[] source;
            try
            {
                int numBytesToRead = (int)sourceFile.Length;
                source = new byte[numBytesToRead];
                int index = 0;
                int current = 0;
                while ((current = sourceFile.Read(source, index, (numBytesToRead - index))) > 0)
                {
                    index += current;
                }
                sourceFile.Close();

                UnicodeEncoding ue = new UnicodeEncoding();
                Byte[] byteHead = ue.GetBytes(head);
                Byte[] byteTail = ue.GetBytes(tail);

                // The array is sized before the check. A 16-byte input with a 4-byte head and a
                // 2-byte tail yields 10 bytes.
                Byte[] destination = new Byte[source.Length - (byteHead.Length + byteTail.Length)];
                
                // check head e tail

                bool check = true;
                for (int i = 0; i < byteHead.Length; i++)
                {
                    if (source[i] != byteHead [i])
                        check = false;
                }
                
                int end = source.Length-1;
                // Walks the tail backwards from the file's last byte, so a 2-byte tail is compared
                // at positions Length-1 and Length-2.
                for (int i = byteTail.Length-1; i >= 0; i--)
                {
                    if (source[end] != byteTail[i])
                        check = false;

                    end--;
                }

                if (check)
                {
                    int j = byteHead.Length;
                    int k = 0;
                    // Copies from the position just after the head up to, but not including, the
                    // first tail byte.
                    while (j < source.Length - byteTail.Length)
                    {
                        destination[k] = source[j];
                        j++;
                        k++;
                    }
                }
                else
                {
                    // A mismatch stops here, before any output file is created.
                    throw new InvalidDataException("Head or tail not found in the input file.");
                }

                sourceFile = new FileStream(filePathOut, FileMode.Create, FileAccess.Write);
                sourceFile.Write(destination, 0, destination.Length);
                sourceFile.Close();

            }
            catch (IOException ioEx)
            {
                string er = ioEx.Message;
                throw;
            }
            finally
            {
                sourceFile.Close();
            }

        }
    }
}
