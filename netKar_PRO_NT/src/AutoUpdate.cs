/*
 * Reads packages.txt from the startup folder into a list of name@version entries when the database
 * is constructed, then answers version lookups from that list. Each line becomes a filename and an
 * integer version, and a lookup returns the highest version recorded for that name. If the file is
 * missing, every lookup returns 0.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace netKar_PRO_NT
{
    public class AutoUpdateFile
    {
        public string filename;
        public int version;

        /// <summary>
        /// Splits at the first "@": "game.exe@12" gives filename "game.exe" and version 12;
        /// int.Parse throws on text after "@" that is not an integer.
        /// </summary>
        public AutoUpdateFile(string line)
        {
            int delimiterPos = line.IndexOf("@");
            filename = line.Substring(0, delimiterPos);
            version = int.Parse(line.Substring(delimiterPos + 1));
        }
    }

    public class AutoUpdateDB
    {
        List<AutoUpdateFile> files = new List<AutoUpdateFile>();

        public AutoUpdateDB()
        {
            loadFromTxt();
        }
        private void loadFromTxt()
        {
            string filename = Application.StartupPath + "\\packages.txt";
            if (!(File.Exists(filename)))
                return;

            // Lines without the "@" separator (an empty line) are skipped.
            using (StreamReader input = new StreamReader(filename))
            {
                string line = null;
                do
                {
                    line = input.ReadLine();
                    if (line != null && line.Contains("@"))
                    {
                        files.Add(new AutoUpdateFile(line));
                    }

                } while (line != null);

                input.Close();
            }

        }

        /// <summary>
        /// Duplicate names are allowed and the largest wins, e.g. a@3 and a@5 give 5; matching is
        /// case-sensitive and an unlisted name gives 0.
        /// </summary>
        public int getFileVersion(string fname)
        {
            int maxVersion = 0;
            foreach (AutoUpdateFile f in files)
            {
                if (f.filename == fname)
                {
                    if (f.version > maxVersion)
                        maxVersion = f.version;
                }
            }
            return maxVersion;
        }
    }
}
