/*
 * Starts the program, which refuses to run before the configured release date and otherwise opens
 * the main form. The form is given the path of the pay-item-to-standard spreadsheet that sits
 * beside the executable. The file also offers a ping-based reachability check and a file existence
 * check.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.IO;
using StructuresPayItemStandardBuilder.Properties;
using System.Xml.Serialization;

namespace StructuresPayItemStandardBuilder
{
    [Serializable]
    class TreeViewXML { internal object Bridge; }

    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            DateTime releaseDate = Properties.Settings.Default.ReleaseDate;
            // Before the release date, only a notice is shown and the method returns without
            // starting any form.
            if(DateTime.Now<releaseDate)
            {
                MessageBox.Show("Online standards will not be available until "+releaseDate.ToShortDateString()+"\n"+"Please check back after that date", "Structures Standards Builder", MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
                return;
            }
            Application.EnableVisualStyles();
            // CodeBase is a URI, so the directory keeps a file: prefix. The Replace below strips
            // that prefix to leave a plain path.
            string exeFolder = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);

            // Name of the file that contains the description of the standards that go with each pay
            // item and the links to the applicable standards.
            string structuresPayItemFilename = (exeFolder + "\\" + "StructuresPayItemToStandardReferences" + ".xlsx").Replace("file:\\", "");

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(structuresPayItemFilename));
        }

        /// <summary>
        /// Returns true only when a network interface is up and a ping to urlName succeeds within
        /// timeout milliseconds. Any exception, such as an unresolvable host, yields false.
        /// </summary>
        public static bool IsURLAvailable(string urlName, int timeout)
         {
             if (NetworkInterface.GetIsNetworkAvailable() == false)
             {
                 return false;
             }

             try
             {
                 using (Ping pingSender = new Ping())
                 {
                     // The 32-byte payload is all zeros, because only the reply status is used.
                     byte[] data = new byte[32];
                     PingOptions options = new PingOptions();

                     PingReply reply = pingSender.Send(urlName, timeout, data, options);

                     if (reply != null)
                     {
                         return reply.Status == IPStatus.Success;
                     }
                     else
                     {
                         return false;
                     }
                 }
             }
             catch (Exception)
             {
                 return false;
             }
         }


        /// <summary>
        /// Returns true when the file exists. FileInfo.Exists is false for a directory path.
        /// </summary>
        public static bool MappingFileExists(string structuresPayItemFilename)
        {

            FileInfo structuresPayItemFileInfo = new FileInfo(structuresPayItemFilename);
            if (structuresPayItemFileInfo.Exists) return true;
            else return false;

        }
    }
}
