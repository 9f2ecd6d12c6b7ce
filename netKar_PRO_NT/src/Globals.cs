/*
 * Holds application-wide state in static members. initGlobals opens the log file in the logs
 * folder under the user's documents and builds Driver from SelectedDriver, so SelectedDriver must
 * be set before it is called.
 */
using System;

namespace netKar_PRO_NT
{
    class Globals
    {
        public static Driver Driver { get; set; }
        public static string SelectedDriver { get; set; }
        public static Form1 Form1 { get; set; }
        public static string LanguageFile { get; set; }

        public static System.IO.StreamWriter log;

        public static bool localize = true;

        public static string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + @"/netKar PRO";



        public static void initGlobals()
        {
            
            log = new System.IO.StreamWriter(Globals.myDocuments + @"\logs\lognt.txt");


            Globals.Driver = new Driver(Globals.SelectedDriver);


        }

    }

    

}
