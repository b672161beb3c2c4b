// Replaces the missing Quatevik.DTB base library: the tools its generators and windows call.
using System;
using System.IO;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Quatevik
{
    /// <summary>
    /// Tools shared by the code generators and the windows
    /// </summary>
    public static class Quatevik_Tools
    {
        /// <summary>
        /// Method to get a text without any white space
        /// </summary>
        /// <param name="sText">Our text</param>
        /// <returns>The text without white space</returns>
        public static string NoSpace(string sText)
        {
            return Regex.Replace(sText ?? "", @"\s", "");
        }

        /// <summary>
        /// Method to get a path ending with a directory separator
        /// </summary>
        /// <param name="sPath">Our path</param>
        /// <returns>The path ready to take a file name</returns>
        public static string CompleteDirectory(string sPath)
        {
            if (sPath.EndsWith(Path.DirectorySeparatorChar.ToString())) return sPath;
            return sPath + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Method to empty a progress bar and give it its maximum
        /// </summary>
        /// <param name="PG_Bar">Our bar</param>
        /// <param name="iMax">The maximum</param>
        public static void PGZero(ref ProgressBar PG_Bar, int iMax)
        {
            PG_Bar.Minimum = 0;
            PG_Bar.Value = 0;
            PG_Bar.Maximum = iMax;
        }

        /// <summary>
        /// Method to move a progress bar forward
        /// </summary>
        /// <param name="PG_Bar">Our bar</param>
        /// <param name="iStep">The step</param>
        public static void PGPlus(ref ProgressBar PG_Bar, int iStep)
        {
            PG_Bar.Value = Math.Min(PG_Bar.Value + iStep, PG_Bar.Maximum);
        }

        /// <summary>
        /// Method to show a message in a label at once
        /// </summary>
        /// <param name="LAB_Label">Our label</param>
        /// <param name="sMessage">Our message</param>
        public static void LABMsg(ref Label LAB_Label, string sMessage)
        {
            LAB_Label.Text = sMessage;
            LAB_Label.Refresh();
        }

        /// <summary>
        /// Method to get a string resource
        /// </summary>
        /// <param name="resManager">Our resource manager</param>
        /// <param name="sName">The resource name</param>
        /// <returns>The text</returns>
        public static string RES_GetStringResource(ref ResourceManager resManager, string sName)
        {
            return resManager.GetString(sName);
        }

        /// <summary>
        /// Method to get a byte resource as an UTF-8 text
        /// </summary>
        /// <param name="resManager">Our resource manager</param>
        /// <param name="sName">The resource name</param>
        /// <returns>The text</returns>
        public static string RES_GetByteResource_AsString(ref ResourceManager resManager, string sName)
        {
            return Encoding.UTF8.GetString((byte[])resManager.GetObject(sName));
        }

        /// <summary>
        /// Method to ask the user for a file to open
        /// </summary>
        /// <param name="sFileName">The file name picked</param>
        /// <param name="sTitle">The dialog title</param>
        /// <param name="sExtension">The extension, such as ".xml"</param>
        /// <returns>False when cancelled</returns>
        public static bool obtainFileName(ref string sFileName, string sTitle, string sExtension)
        {
            using (OpenFileDialog oDialog = new OpenFileDialog())
            {
                oDialog.Title = sTitle;
                oDialog.DefaultExt = sExtension;
                oDialog.Filter = "*" + sExtension + "|*" + sExtension + "|*.*|*.*";
                if (oDialog.ShowDialog() != DialogResult.OK) return false;
                sFileName = oDialog.FileName;
                return true;
            }
        }
    }
}
