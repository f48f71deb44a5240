/*
 * Wraps the native AeKey.dll for licensing. VerifyLicense first checks the version string the DLL
 * reports, then registers the product name, and stops at the first nonzero code. The version check
 * splits a three-character ANSI string into a one-character marker and a two-digit number,
 * compares the number with AppConstants.AEKEY_DLL_VERSION and warns the user through AEMessageBox.
 * The key and table-signing methods pass straight through to the DLL.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Cryptography;


namespace VFP.Lib
{
  public static class AEUtility
  {


    #region Public Interface

    #region AeKeyDll Import Functions

    /// <summary>
    /// The kernel32 imports load and release a module by handle. The AeKey imports use the Cdecl
    /// convention and marshal their strings as ANSI.
    /// </summary>
    [DllImport("kernel32.dll")]
    public static extern IntPtr LoadLibrary(string dllToLoad);

    [DllImport("AeKey.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern IntPtr _GetVer();

    [DllImport("AeKey.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int _RegProd([MarshalAs(UnmanagedType.LPStr)] string vfp_name);


    [DllImport("AeKey.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int _GetKeyEx(UInt32 seed, Byte[] key, int level);

    [DllImport("AeKey.dll", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
    public static extern int _GetKey(UInt32 seed, Byte[] key, int level);

    [DllImport("AeKey.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int _CheckLicense([MarshalAs(UnmanagedType.LPStr)] string str, [MarshalAs(UnmanagedType.LPStr)] string str1);

    [DllImport("AeKey.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int _SignTab([MarshalAs(UnmanagedType.LPArray)] byte[] str, int i, [MarshalAs(UnmanagedType.LPArray)] byte[] str1, int j);

    [DllImport("AeKey.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int _SignTabEx([MarshalAs(UnmanagedType.LPArray)] byte[] str, int i, [MarshalAs(UnmanagedType.LPArray)] byte[] str1, int j, int tabLength);


    [DllImport("kernel32.dll")]
    public static extern bool FreeLibrary(IntPtr hModule);

    #endregion //AEKeyDll Import Functions

    #region Wrapper Functions for AeKey.dll

    /// <summary>
    /// Returns 0 on success, 1 when the version check fails and -1 when product registration fails.
    /// The version check runs first, so an absent or outdated DLL is reported before _RegProd is
    /// called.
    /// </summary>
    public static int VerifyLicense()
    {
      int err;
      // Version control. return 0 if the version is current, 1 if obsolete or error.



      if ((err = VerifyAeKeyDLLVersion()) != 0)
        return err;

      // Make sure that VFP is registered.
      if ((err = VerifyProductName()) != 0)
        return err;


      return 0;

    }

    private static int VerifyProductName()
    {

      if (_RegProd("RF VFP") != 0)
      {
        return -1;
      }

      return 0;
    }



    private static int VerifyAeKeyDLLVersion()
    {

      string ansi = "";
      string unicode = "";

      // Get the 3 Char string from the AeKey.dll.
      try
      {
        // Any exception from this call, such as a DLL that cannot be loaded, is reported as 1
        // without showing a message.
        unicode = System.Runtime.InteropServices.Marshal.PtrToStringAnsi(AEUtility._GetVer());
      }
      catch
      {
        return 1;
      }

      // The first character is either a _ or an A.
      ansi = unicode.Substring(0, 1);

      // Get the two digit Version number.
      string versionNumber = unicode.Substring(1, 2);


      try
      {
        throw new Exception();
      }
      catch
      {
      }
      // Versions marked with a _ carry a comparable version number.
      if (ansi == "_")
      {
        //If the version number is less than the required one return 1
        if (Convert.ToInt16(versionNumber) < AppConstants.AEKEY_DLL_VERSION)
        {
          Forms.AEMessageBox.Show(MessageStrings.OBSOLETE_DLL_FILE, Forms.MessageButtons.OK, MessageBoxIcon.Exclamation);

          return 1;
        }

        // Reached when the number is at least the required one. For example, "_12" against 11
        // shows the new-DLL notice and still returns 0, while "_09" gives 9, takes the branch
        // above and returns 1.
        Forms.AEMessageBox.Show(MessageStrings.NEW_DLL_AVAILABLE, Forms.MessageButtons.OK, MessageBoxIcon.Exclamation);
        return 0;
      }


      // Markers other than _ are compared as whole three-character strings. "A05" sorts after
      // "A00" and passes, while a string that sorts before "A00" falls through to the obsolete
      // warning.
      if (unicode.CompareTo("A00") >= 0)
      {
        return 0;
      }


      Forms.AEMessageBox.Show(MessageStrings.OBSOLETE_DLL_FILE, Forms.MessageButtons.OK, MessageBoxIcon.Exclamation);

      return 1;
    }



    /// <summary>
    /// Both key wrappers have no try/catch, so a load failure reaches the caller as an exception
    /// rather than as an error code.
    /// </summary>
    public static int GetKey(UInt32 seedVal, Byte[] Key, int level)
    {
      return AEUtility._GetKey(seedVal, Key, level);
    }

    public static int GetKeyEx(UInt32 seedVal, ref Byte[] Key, int level)
    {
      return AEUtility._GetKeyEx(seedVal, Key, level);
    }

    /// <summary>
    /// Any exception from the native call is mapped to -1.
    /// </summary>
    public static int SignTab(byte[] databuff, int signindex, Byte[] macid, int level)
    {
      try
      {
        return AEUtility._SignTab(databuff, signindex, macid, level);
      }
      catch
      {
        return -1;
      }
    }

    /// <summary>
    /// Routes to _SignTabEx with the extra tabLength argument; exceptions also map to -1.
    /// </summary>
    public static int SignTab(byte[] databuff, int signindex, Byte[] macid, int level, int tabLength)
    {
      try
      {
        return AEUtility._SignTabEx(databuff, signindex, macid, level, tabLength);

      }
      catch
      {
        return -1;
      }

    }





    #endregion //Wrapper Functions



    #endregion //Public Interface

  }
}
