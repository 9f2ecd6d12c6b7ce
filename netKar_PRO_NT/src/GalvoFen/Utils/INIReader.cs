/*
 * Reads values from an INI file through the Windows GetPrivateProfileString call. The constructor
 * checks that the file exists and keeps its path. getString fetches the raw text into a
 * 255-character buffer, and getFloat and getInt parse that text, giving 0 when the key is missing
 * or the text doesn't parse.
 */
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Globalization;

namespace GalvoFen.Utils
{
    public class INIReader
    {
        [DllImport("kernel32")]
        static extern long WritePrivateProfileString(string section, string key,
            string val, string filePath);
        [DllImport("kernel32")]
        static extern int GetPrivateProfileString(string section,
                 string key, string def, StringBuilder retVal,
            int size, string filePath);
        public string path;

        public string getString(string Section, string Key)
        {
            StringBuilder ReturnValue = new StringBuilder(255);
            // A missing key yields the empty default, which the numeric readers then turn into 0.
            GetPrivateProfileString(Section, Key, "", ReturnValue, 255, path);
            return ReturnValue.ToString();
        }

        public INIReader(string p)
        {
            if (!File.Exists(p))
            {
                throw new FileNotFoundException("File not found", p);
            }

            path = p;
        }



        public float getFloat(string Section, string Key)
        {
            // The en-us culture makes the dot the decimal separator on any machine locale, so
            // "1.5" gives 1.5.
            CultureInfo usEnglish = new CultureInfo("en-us");
            float value;

            float.TryParse(getString(Section, Key),
                                       NumberStyles.Float, usEnglish, out value);

            return value;
        }

        public int getInt(string Section, string Key)
        {
            int value;
            int.TryParse(getString(Section, Key), out value);
            return value;
        }
    }
}
