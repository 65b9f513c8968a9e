/*
 * Compresses or decompresses a file by loading the native ILMbm.dll at run time, finding its
 * exported CODA function and calling it through a cdecl delegate. Both methods build a command
 * string and pass it with its length and a return-code pointer, then free the library in finally.
 * Exceptions are caught inside, so callers get no signal of the outcome.
 */
using System;
using System.Runtime.InteropServices;

namespace DichiarazioniReddituali
{
    class CompressionProxy
    {
        # region Valorizzazione
            #region import external
                /// <summary>
                /// LoadLibrary, GetProcAddress and FreeLibrary are the Win32 calls used to bind
                /// CODA without a static import.
                /// </summary>
                [DllImport("kernel32")]
                public static extern IntPtr LoadLibrary(string librayName);

                [DllImport("kernel32")]
                public static extern bool FreeLibrary(IntPtr hLibModule);

                /// <summary>
                /// CharSet.Ansi because GetProcAddress takes only an ANSI export name.
                /// </summary>
                [DllImport("kernel32", CharSet = CharSet.Ansi,
                    CallingConvention = CallingConvention.Winapi)]
                public static extern IntPtr GetProcAddress(IntPtr hwnd, string procedureName);
            #endregion
        #endregion
        //La funzione coda
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        unsafe delegate UInt16 Coda(String par, Int32* lng, Int32* rc);

        #region Compressione
        /// <summary>
        /// Esegue la compressioen del file .TXT
        /// </summary>
        /// <param name="libPath">Percorso del .DLL ILMbm</param>
        /// <param name="filePath">percorso del file da comprimere/// </param>
        public static unsafe void Compression(String libPath, String filePath)
        {
            IntPtr moduleCompress = IntPtr.Zero;
            try
            {
                // Loads by file name through the normal DLL search order; libPath reaches the
                // library only inside the command string.
                moduleCompress = LoadLibrary(@"ILMbm.dll");
                if (moduleCompress != IntPtr.Zero)
                {
                    IntPtr mc = GetProcAddress(moduleCompress, "CODA");
                    if (mc != IntPtr.Zero)
                    {
                        // The delegate type must match the export's cdecl signature: a string plus
                        // pointers for length and return code.
                        CompressionProxy.Coda coda = (Coda)Marshal.GetDelegateForFunctionPointer(mc, typeof(CompressionProxy.Coda));
                        Int32 rc;
                        Int32 lng;
                        //Da i parametri alla funzione coda
                        String par = String.Empty;
                        // Paths are wrapped in double quotes so spaces survive; with libPath L and
                        // filePath F the string is cmp -lib "L" -fin "F", so lng is 21.
                        par += "cmp -lib \"" + libPath + "\" -fin \"" + filePath + "\"";
                        lng = par.Length;
                        //eseguo la compressione
                        coda(par, &lng, &rc);
                    }
                }
            }
            catch (Exception exc)
            {
                String a = exc.Message;
            }
            finally
            {
                // Releases the module on every path, including after a caught exception from the
                // native call.
                FreeLibrary(moduleCompress);
            }
        }
        #endregion

        #region Decompressione
        /// <summary>
        /// esegue la decompressione del file FN
        /// </summary>
        /// <param name="libPath">Percorso del .DLL ILMbm</param>
        /// <param name="filePath">percorso del file da decomprimere</param>
        public static unsafe void Decompression(String libPath, String filePath)
        {
            IntPtr moduleCompress = IntPtr.Zero;
            try
            {
                moduleCompress = LoadLibrary(@"ILMbm.dll");
                if (moduleCompress != IntPtr.Zero)
                {
                    IntPtr mc = GetProcAddress(moduleCompress, "CODA");
                    if (mc != IntPtr.Zero)
                    {
                        CompressionProxy.Coda coda = (Coda)Marshal.GetDelegateForFunctionPointer(mc, typeof(CompressionProxy.Coda));

                        Int32 rc;
                        Int32 lng;

                        String par = String.Empty;
                        // Same protocol as Compression, with dcp, -fout for the target file and a
                        // trailing -o switch.
                        par += "dcp -lib \"" + libPath + "\" -fout \"" + filePath + "\" -o";
                        lng = par.Length;
                        //eseguo la decompressione
                        coda(par, &lng, &rc);
                    }
                }
            }
            catch (Exception exc)
            {
                String a = exc.Message;
            }
            finally
            {
                FreeLibrary(moduleCompress);
            }
        }
        #endregion
    }
}
