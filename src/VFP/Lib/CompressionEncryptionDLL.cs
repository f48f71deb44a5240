using System;
using System.Runtime.InteropServices;

namespace VFP.Lib
{
    /// <summary>
    /// Calls into the native compression and encryption library that turns configuration text
    /// into device images and back. The library is installed with the program; where it is
    /// missing each call throws DllNotFoundException, which the callers report.
    /// </summary>
    public static class CompressionEncryptionDLL
    {
        private const string DllName = "CompressionEncryption.dll";

        /// <summary>
        /// Runs compression routine routine ("c" compresses) from inputFileName into outputFileName; 0 = success.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int ExecuteCompression(string routine, string inputFileName, string outputFileName);

        /// <summary>
        /// Wraps a compressed file into a sector block file for the given region; 0 = success.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int compile_sector(string[] argv, int argc, uint regionStartAddress, uint regionLength, string compressedFileName, string blockFileName, string imageName, string checkFileName);

        /// <summary>
        /// Writes a block file as an encrypted hex file; 0 = success.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        public static extern int blowhex_sector(string[] argv, uint regionStartAddress, int argc, string blockFileName, string hexFileName);

        /// <summary>
        /// Decompresses a buffer; returns a pointer to the result and its byte count in length.
        /// </summary>
        [DllImport(DllName, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr DecompressBuffer(byte[] data, int dataLength, ref int length);
    }
}
