/*
 * Holds application-wide names, paths, the required AeKey.dll version and theme colors as public
 * static fields that any code can read without an instance. They are mutable fields, not const or
 * readonly, and are initialized when the class is first used.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace VFP.Lib
{
  public static class AppConstants
  {
    #region Public Interface

    #region Application
    public static string APPLICATION_NAME = "RF Generator VFP";
    public static string APPLICATION_LONG_NAME = "RF Generator Virtual Front Panel";
    public static string APPLICATION_PART_NUMBER = "78000064";
    public static string APPLICATION_PART_REVISION = "_59";
    public static string APPLICATION_RELEASE_DATE = "9/2/2021";

    public static string DEFAULTWORKSPACE_FILENAME = "MyDevices";
    public static string TAB_FILE_TEMPLATES_PATH = @"P:\Paramount\Firmware\Hex Files";
    /// <summary>
    /// Static initializers run in textual order, so APPLICATION_NAME is already set here. The
    /// trailing backslash lets a file name be appended directly.
    /// </summary>
    public static string DOCUMENTS_DIRECTORY  = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"\BriraDex" + @"\"+ APPLICATION_NAME + @"\";
    public static string AEKEY_DLL_FILENAME = "AeKey.dll";
    /// <summary>
    /// VerifyAeKeyDLLVersion compares this with the DLL's two-digit number. A reported "_09" is
    /// below 11 and is rejected.
    /// </summary>
    public static int AEKEY_DLL_VERSION = 11;

    /// <summary>
    /// Stored without a leading dot.
    /// </summary>
    public static string WORKSPACE_FILE_EXTENSION = "aewr";
    #endregion //Application


    #region GUI Constants

    // Public Theme Constants
    public static Color VFP_BACKGROUND_COLOR = Color.FromArgb(239, 235, 202); //Greyish Gold
    public static Color VFP_ACCENT_COLOR = Color.FromArgb(210, 185, 150); //Tanish Gold
    public static Color VFP_ACCENT_HILIGHT_COLOR = Color.FromArgb(225, 200, 170); //Tanish Gold
    public static Color VFP_ACCENT_DOWN_COLOR = Color.FromArgb(190, 165, 135); //Tanish Gold
    /// <summary>
    /// The first argument is alpha, so 50 makes this a translucent version of the accent color.
    /// </summary>
    public static Color VFP_MOUSE_OVER_COLOR = Color.FromArgb(50, 210, 185, 150); //Tanish Gold Translucent
    public static Color VFP_BORDER_COLOR = Color.FromArgb(217, 83, 30); //Orange
    public static Color VFP_BORDER_HILIGHT_COLOR = Color.FromArgb(237, 103, 30); //Bright Orange
    public static Color VFP_TRIM_COLOR = Color.FromArgb(217, 83, 30); //Orange

    #endregion //Theme Constants



    #endregion //Public Interface
  }
}
