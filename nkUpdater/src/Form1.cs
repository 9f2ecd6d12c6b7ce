/*
 * Updates the files beside the executable from an update server. The button handler reads the
 * server's packages.txt of "file@version" lines and queues each file whose version is newer than
 * the local record in AutoUpdateDB. Queued packages download one at a time. The completion handler
 * unpacks the head of the queue, removes it, and starts the next. Once the queue is empty, the
 * server list is saved as the new local packages.txt, but only if wasSuccesful stayed true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;

namespace nkUpdater
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Shared by every download, so its two handlers, attached in the constructor, see each
        /// package in turn.
        /// </summary>
        private WebClient downloadClient = new WebClient();
        /// <summary>
        /// Queue of package paths relative to the server's packages folder; the first entry is
        /// always the one downloading now.
        /// </summary>
        List<string> filesToDownload = new List<string>();
        /// <summary>
        /// Every server line, saved locally at the end so the next run compares against these
        /// versions.
        /// </summary>
        List<string> packagesFile = new List<string>();
        /// <summary>
        /// Set to false by any failure and never reset. Later packages still download, but
        /// packages.txt is then not rewritten.
        /// </summary>
        bool wasSuccesful=true;
        public Form1()
        {
            InitializeComponent();
            downloadClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(downloadClient_DownloadProgressChanged);
            downloadClient.DownloadFileCompleted += new AsyncCompletedEventHandler(downloadClient_DownloadFileCompleted);    
        }

        /// <summary>
        /// Inflates a raw Deflate file into buffer and returns the number of bytes produced.
        /// Reading stops when Read returns 0, which also happens once the buffer is full.
        /// </summary>
        int unzipFile(string src, byte[] buffer)
        {
            using (FileStream readStream = new FileStream(src,FileMode.Open))
            {
                DeflateStream zipStream = new DeflateStream(readStream, CompressionMode.Decompress);
                int offset = 0;
                int count=0;
                do
                {
                    count = zipStream.Read(buffer, offset, buffer.Length - offset);
                    offset += count;
                } while (count > 0);
                readStream.Close();            
                return offset;
            }
        }

        /// <summary>
        /// An error is logged but the queue still advances, so one failed package does not stop the
        /// rest.
        /// </summary>
        void downloadClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
                {
                    listBox1.Items.Add(e.Error);
                    wasSuccesful = false;
                }
                else
                {
                    string filenameZip = filesToDownload[0];
                    // Strips ".nkpak" and then the version: "data/car.ini.3.nkpak" gives
                    // "data/car.ini.3" and then "data/car.ini".
                    string fileNoZip=filenameZip.Substring(0,filenameZip.Length-6);
                    int lastindexof = fileNoZip.LastIndexOf('.');
                    string filename = fileNoZip.Substring(0, lastindexof);
                    try
                    {

                        // Keeps the current file as "data/car.ini.3.bk". A missing original makes
                        // Copy throw, which is ignored.
                        File.Copy(Application.StartupPath + "\\" + filename, Application.StartupPath + "\\" + fileNoZip + ".bk", true);
                    }
                    catch (Exception)
                    {
                    }
                    // The unpacked file is written from this 50 MiB buffer, so it can hold at most
                    // that many bytes.
                    byte[] decompr = new byte[50 * 1024 * 1024];
                    int realSize=unzipFile(Application.StartupPath + "\\" + filesToDownload[0], decompr);
                    FileStream streamWriter = new FileStream(Application.StartupPath + "\\" + filename, FileMode.Create);
                    streamWriter.Write(decompr, 0, realSize);
                    streamWriter.Close();
                }
                filesToDownload.RemoveAt(0);
                if (filesToDownload.Count>0)
                {
                    startDownload(filesToDownload[0]);

                }
                else
                {
                    onUpdateCompleted();
                }

        }
        /// <summary>
        /// Called only after the last queued package, or directly when nothing needed downloading.
        /// </summary>
        private void onUpdateCompleted()
        {
            if (wasSuccesful)
            {
                StreamWriter writer = new StreamWriter(Application.StartupPath + "\\packages.txt");
                foreach (string line in packagesFile)
                {
                    writer.WriteLine(line);
                }
                writer.Close();
                MessageBox.Show("Update succesfull");
                butStart.Visible = true;
            }
            else
            {
                MessageBox.Show("Update failed");                
            }
        }

 

        /// <summary>
        /// Splits at the first "@"; "a.ini@12" gives "a.ini" and 12.
        /// </summary>
        void getFileAndVersionFromLine(string line,out string file,out int version)
        {
            int delimiterPos = line.IndexOf("@");
            file = line.Substring(0, delimiterPos);
            version = int.Parse(line.Substring(delimiterPos + 1));
        }

        private void button1_Click(object sender, EventArgs e)
        {
            button1.Enabled = false;
            AutoUpdateDB db = new AutoUpdateDB();
            WebClient webClient = new WebClient();
            Stream strm=webClient.OpenRead(Properties.Settings.Default.UpdateServer + "packages.txt");
            StreamReader reader = new StreamReader(strm);
            string line;
            do
            {
                line = reader.ReadLine();
                // Lines without "@" are skipped and not kept in packagesFile.
                if (line != null && line.Contains("@"))
                {
                    packagesFile.Add(line);
                    string file;
                    int version;
                    getFileAndVersionFromLine(line,out file,out version);

                    // An unknown file gets version 0, so any positive server version is queued.
                    if (db.getFileVersion(file) < version)
                    {
                        try
                        {
                            // Server-side name: file "data\x.ini" at version 4 becomes
                            // "data/x.ini.4.nkpak".
                            string fileHTTP = file + "." + version + ".nkpak";
                            fileHTTP = fileHTTP.Replace("\\", "/");
                            // Both the target file and the download path must resolve inside the
                            // startup folder; otherwise the entry is refused and counted as a
                            // failure.
                            if (isInsideStartupPath(file) && isInsideStartupPath(fileHTTP))
                            {
                                filesToDownload.Add(fileHTTP);
                            }
                            else
                            {
                                listBox1.Items.Add("failed");
                                wasSuccesful = false;
                            }
                        }
                        catch (Exception)
                        {
                            listBox1.Items.Add("failed");
                            wasSuccesful = false;
                        }
                        listBox1.Refresh();
                    }
                }
            } while (line != null);
            strm.Close();

            if (filesToDownload.Count > 0)
            {
                startDownload(filesToDownload[0]);
            }
            else
            {
                onUpdateCompleted();
            }
            
        }

        /// <summary>
        /// GetFullPath resolves ".." segments before the prefix test.
        /// </summary>
        private static bool isInsideStartupPath(string relative)
        {
            string basePath = Path.GetFullPath(Application.StartupPath);
            // The trailing separator stops "C:\app2\x" from passing as inside "C:\app".
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                basePath += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(Application.StartupPath + "\\" + relative);
            return full.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        void startDownload(string file)
        {
            listBox1.Items.Add("Downloading: FILE="+ file);
            // The package is saved under the same relative path beside the executable. The
            // completion handler reads it from there.
            downloadClient.DownloadFileAsync(new Uri(Properties.Settings.Default.UpdateServer + "packages/" + file), Application.StartupPath + "\\" + file);

        }

   

        void downloadClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progressBar1.Value = e.ProgressPercentage;

        }

        /// <summary>
        /// Shown only after a successful update; launches the simulator and closes the updater.
        /// </summary>
        private void butStart_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(Application.StartupPath + "/netKar PRO_NT.exe");
            Application.Exit();
        }




    }

    /// <summary>
    /// Parses one "name@version" line the same way getFileAndVersionFromLine does.
    /// </summary>
    public class AutoUpdateFile
    {
        public string filename;
        public int version;
        public AutoUpdateFile(string line)
        {
            int delimiterPos=line.IndexOf("@");
            filename=line.Substring(0,delimiterPos);
            version = int.Parse(line.Substring(delimiterPos + 1));
        }
    }
    /// <summary>
    /// The local record of installed versions, read once from packages.txt when constructed. No
    /// file means no entries.
    /// </summary>
    public class AutoUpdateDB
    {
        List<AutoUpdateFile> files = new List<AutoUpdateFile>();
        public AutoUpdateDB()
        {
            loadFromTxt();
        }
        void loadFromTxt()
        {
            if (File.Exists(Application.StartupPath + "\\packages.txt"))
            {
                using (StreamReader reader = new StreamReader(Application.StartupPath + "\\packages.txt"))
                {
                    string line=null;
                    do
                    {
                        line = reader.ReadLine();
                        if (line != null && line.Contains("@"))
                        {
                            files.Add(new AutoUpdateFile(line));
                        }
                    } while (line != null);
                    reader.Close();
                }
            }
        }
        /// <summary>
        /// Duplicate names are allowed; the highest version wins, and 0 means not listed.
        /// </summary>
        public int getFileVersion(string s)
        {
            int maxVer=0;
            foreach(AutoUpdateFile f in files)
            {
                if (f.filename == s&&f.version>maxVer)
                    maxVer = f.version;
            }
            return maxVer;
        }

    }
}
