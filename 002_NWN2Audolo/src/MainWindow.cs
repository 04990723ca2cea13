/*
 * Works as a file updater: a list file is downloaded from an address picked in the combo box, each
 * listed local file is compared with its expected size and MD5 value, and the files that don't
 * match are downloaded again. The addresses come from a server list file read once in the
 * constructor and rewritten by the Save Address button. Button 1 fills the list view from the
 * downloaded list through CheckLocalFiles, and button 2 then reads the list view rows back, so
 * button 2 needs button 1 to have run first. All work runs synchronously on the UI thread, which
 * is why the status box and list view force repaints after each step.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using SevenZip;

namespace NWN2_Audolo
{
    public partial class MainWindow : Form
    {
        /// <summary>
        /// Server list file, one address per line; read only in the constructor and fully rewritten
        /// by AddButton_Click.
        /// </summary>
        private const string INI_File = "NWN2_Audolo.List_of_Server.ini";
        /// <summary>
        /// Local name the downloaded list is saved under; each non-comment line holds remote file,
        /// local file and checksum separated by tabs.
        /// </summary>
        private const string Download_File_List = "NWN2_Audolo.ini";
        /// <summary>
        /// Output of the Create MD5 menu action, written beside the list so the list being read is
        /// not overwritten.
        /// </summary>
        private const string Download_File_List_newFile = "NWN2_Audolo.gen.ini";

        /// <summary>
        /// Passed to the About dialog.
        /// </summary>
        private const string VersionText = "Version 0.96";

        /// <summary>
        /// Start of the current download, set when AddPosToProtokoll gets -1; the elapsed time and
        /// speed are measured from it.
        /// </summary>
        private DateTime StartTime;
        /// <summary>
        /// Time of the last progress line written, used to throttle progress output to one update
        /// per 200 ms.
        /// </summary>
        private DateTime lastCall;

        #region Form INIT

        /// <summary>
        /// Fills the combo box from the server list; the first non-blank line becomes the shown
        /// address, so with an empty or missing list the placeholder text stays.
        /// </summary>
        public MainWindow()
        {
            //initalization of all Components 
            InitializeComponent();
            comboBox1.Text = "Enter your Ini-File Address here.";

            //read List of Adress for the Ini File
            AddTextToProtokoll("Reading NWN2_Audolo.List_of_Server.ini" +"\r\n");

            // Any error, such as a missing server list file, is swallowed so the window still
            // opens with an empty combo box.
            try
            {

                bool setDefaultText=true;

                StreamReader File = System.IO.File.OpenText(INI_File);
                string one_line;
                while ((one_line = File.ReadLine()) != null)
                {
                    one_line = one_line.Trim();
                    if (one_line.Length > 0)
                    {
                        comboBox1.Items.Add(one_line);
                        if (setDefaultText)
                        { 
                            //we use the first line as the default for the
                            //combo box.
                            comboBox1.Text = one_line;
                            setDefaultText = false;
                        }
                    }
                }
                File.Close();
            }
            catch
            { }
        }

        #endregion

        #region Helper
        /// <summary>
        /// Returns the file length in bytes, a comma, then the MD5 digest as 32 uppercase hex
        /// digits; a 3-byte file gives "3," followed by 32 digits. CheckFile compares this whole
        /// string, so the list's checksum column must use exactly this format.
        /// </summary>
        private string GetChecksum(string LocalFile)
        {
            if (!System.IO.File.Exists(LocalFile))
            { return "-no file-";}

           string Hash = "";

            // The whole file is loaded into memory both for its length and for hashing.
            byte[] fileArray = System.IO.File.ReadAllBytes(LocalFile);
            Hash = fileArray.Length.ToString() + ",";
            System.Security.Cryptography.MD5 MD5 = new MD5CryptoServiceProvider();
            byte[] retArray = MD5.ComputeHash(fileArray);

            foreach (byte b in retArray)
            {
                // "X" drops a leading zero (byte 10 gives "A"), so the loop below pads every byte
                // to two digits to keep the digest 32 characters long.
                string x = b.ToString("X");
                while (x.Length < 2)
                    x = "0" + x;
                Hash += x;
            }

            return Hash;
        } //GetChecksum


        /// <summary>
        /// Returns one of three status texts; Download2Button_Click treats any text starting with
        /// "ok" as up to date and downloads every other row again.
        /// </summary>
        private string CheckFile(string LocalFile, string CheckSum)
        {

            if (!System.IO.File.Exists(LocalFile))
            { return  "nok (missing)";}

            string Hash = GetChecksum(LocalFile);

            if (Hash != CheckSum)
            { return  "nok (wrong MD5)";}

            return  "ok";
        } //CheckFile

        /// <summary>
        /// Accepts a path only if its full form lies under the current working directory, so
        /// relative parts such as ".." in the list are resolved before the check.
        /// </summary>
        private static bool IsInsideWorkingFolder(string LocalFile)
        {
            try
            {
                string baseDir = Path.GetFullPath(Directory.GetCurrentDirectory());
                // The trailing separator stops a sibling folder from matching by prefix: with base
                // "C:\app\", the path "C:\app2\x" is rejected, while without it "C:\app" would
                // match.
                if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                    baseDir += Path.DirectorySeparatorChar;
                string fullPath = Path.GetFullPath(LocalFile);
                return fullPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                // Paths that Path.GetFullPath can't handle, such as ones with invalid characters,
                // count as outside.
                return false;
            }
        } //IsInsideWorkingFolder

        // --------------------
        public void AddTextToProtokoll(string Text)
        {
             // Moving the caret to the end and assigning SelectedText appends the text without
             // replacing the whole Text, then the box scrolls to it.
             int textlen=StatusAnzeige.Text.Length;
             if (textlen > 0)
                 StatusAnzeige.Select(textlen, 0);
          StatusAnzeige.SelectedText = Text;

          StatusAnzeige.ScrollToCaret();
          // Forces a repaint now, since the caller keeps the UI thread busy and would otherwise
          // show nothing until it returns.
          StatusAnzeige.Update();
}


        #endregion

        #region Download Function

        //********************
        //Write an download progress to the StatusBox
        public void AddPosToProtokoll(int Progress, bool Final)
        {
            // -1 starts a new sequence: only the start time is recorded and no line is written.
            if (Progress == -1)
            {
                StartTime = System.DateTime.Now;
            }
            else
            {
                // Intermediate updates closer than 200 ms to the last written one are dropped; the
                // final update is always written.
                if (!Final)
                {
                    TimeSpan intervall = System.DateTime.Now - lastCall;
                    if (intervall.TotalMilliseconds <= 200)
                    {
                        return;
                    }
                }

               // Searches back to the last newline and selects everything after it, so each update
               // replaces the current last line in place; after the "Start download" message ends
               // with "\r\n" that line is empty.
               int textlen = StatusAnzeige.Text.Length;
               int i = textlen-1;
               while (StatusAnzeige.Text[i] != '\n')
               {
                   i--;
               }
               i++;
               // start - stop - count
               StatusAnzeige.Select(i,textlen-i);

               TimeSpan DlTime = System.DateTime.Now - StartTime;
               double ms = DlTime.TotalMilliseconds;
               if (ms > 0)
               { 
                   string DL;
                   string DLTime;
                   string DLspeed;
                   // Units by size: 5000 gives "5000 Byte", 50000 gives "48 kByte" (integer
                   // division by 1024), 9000000 gives "8 MByte".
                   if (Progress <= 8000)
                   { DL = Progress.ToString() + " Byte"; }
                   else if (Progress <= 8000000)
                   { DL = (Progress / 1024).ToString() + " kByte"; }
                   else
                   { DL = (Progress / 1024 / 1024).ToString() + " MByte"; }
                   DLTime = Math.Round(DlTime.TotalSeconds).ToString() + " sec";
                   // Bytes per millisecond, which is close to kilobytes per second: 50000 bytes
                   // after 2000 ms gives 25.
                   double x = Progress/ms;
                   x = Math.Round(x, 1);
                   DLspeed = x.ToString();
                   StatusAnzeige.SelectedText = "DL:" + DL+ "\t DL Time:"+ DLTime + "\t KByte/sec:"+ DLspeed;
                   lastCall = System.DateTime.Now;

                   //last Message of the Sequence
                   if (Final)
                       AddTextToProtokoll("\r\n");

                }

            }
            StatusAnzeige.ScrollToCaret();
            StatusAnzeige.Update();
        }


        //**********************
        //Download a file and write the data in a local
        public void DownloadFile(string downloadUrl, string fileName, ref string erg)
        {
            // Reports "ok" unless one of the catches below replaces it with "nok (" plus the
            // exception message; callers check for exactly "ok".
            erg = "ok";
            Stream outputStream = null;
            FileStream localFile = null;
            StreamReader reader = null;

            try

            {
                System.Net.WebRequest webRequest;
                // An address of the form url|login|password sends credentials; any other count of
                // parts throws, which the general catch turns into a "nok" result.
                if (downloadUrl.Contains("|"))
                {
                    string[] adr = downloadUrl.Split('|');
                    if (adr.Length != 3) 
                    { 
                        throw new Exception("Error: Wrong Custom URL Format! Please Use <URL>|<Login>|<Password> (Full URL:"+downloadUrl+")"); }
                    string url=adr[0];
                    string login=adr[1];
                    string password=adr[2];

                    // The password is masked before the address is written to the status box.
                    string LogUrl = url + " (login:" + login + ", Password:***)";
                    AddTextToProtokoll("Start download of " + LogUrl + "  to local file " + fileName + "\r\n");

                    webRequest = System.Net.WebRequest.Create(url);
                    webRequest.Credentials = new System.Net.NetworkCredential(login, password);
                }
                else
                {
                    AddTextToProtokoll("Start download of " + downloadUrl + " to local file " + fileName + "\r\n");
                    webRequest = System.Net.WebRequest.Create(downloadUrl);
                }

                System.Net.WebResponse response = webRequest.GetResponse();

                outputStream = response.GetResponseStream();

                // Creates the target's parent folder first, so list entries may name subfolders
                // that don't exist yet.
                string filepath = System.IO.Directory.GetParent(fileName).ToString();
                System.IO.Directory.CreateDirectory(filepath);


                int Pos = 0;
                // File.Create truncates an existing file, so a failed download leaves a partial or
                // empty file behind.
                localFile = File.Create(fileName);

                //prepare local arry
                byte[] buffer = new byte[1024 * 10];

                // Resets the progress timer right before the first read.
                AddPosToProtokoll(-1, false);
                while (true)
                {
                    int bytesRead = outputStream.Read(buffer, 0, buffer.Length);
                    if (bytesRead == 0)
                    { break; }

                    localFile.Write(buffer, 0, bytesRead);
                    Pos += bytesRead;
                    AddPosToProtokoll(Pos, false);
                }
                // emulate a Finish Message ever if no data are loaded.
                AddPosToProtokoll(Pos, true);

                AddTextToProtokoll("Download complete." +"\r\n");
            }
            catch (System.UriFormatException x)
            {
                
                AddTextToProtokoll("Error:" +"\r\n");
                AddTextToProtokoll(x.Message +"\r\n");
                erg="nok (" + x.Message+ ")";
            }
            catch (System.Net.WebException x)
            {
                
                AddTextToProtokoll("Error:" +"\r\n");
                AddTextToProtokoll(x.Message +"\r\n");
                erg = "nok (" + x.Message + ")";
            }
            catch (System.IO.IOException x)
            {
                
                AddTextToProtokoll("Error:" +"\r\n");
                AddTextToProtokoll(x.Message + "\r\n");
                erg = "nok (" + x.Message + ")";
            }
            catch (Exception x)
            {
                
                AddTextToProtokoll("Error:"+"\r\n");
                AddTextToProtokoll(x.Message + "\r\n");
                erg = "nok (" + x.Message + ")"; 
            }
            finally
            {
                // Close the response and streams objects here 
                // to make sure they're closed even if an exception
                // is thrown at some point
                if (reader != null)
                {
                    // Closes the response stream and, below, the local file on every path,
                    // including after an exception.
                    reader.Close();
                }
                else if (outputStream != null)
                {
                    outputStream.Close();
                }

                if (localFile != null)
                { localFile.Close(); }
            }

        }//DownloadFile

        // --------------------
        //Unzipp a local file
        public void DecompressFile(string seven_zFile, string LocalFile, ref string StatusDecompres)
        {
            try
			{
				AddTextToProtokoll("Start decompress of File "+seven_zFile+"\r\n");
                // Hands the "d" command with the input and output paths to the bundled LZMA
                // command-line entry point; any exception it throws becomes a "nok
                // (Decompress:...)" status.
                SevenZip.LzmaAlone.Main2(new string[] { "d", seven_zFile, LocalFile });

				AddTextToProtokoll("Decompress complete." +"\r\n");
				StatusDecompres = "ok";
			}
			catch (Exception x)
			{
				AddTextToProtokoll("Error:" +x.Message + "\r\n");
				StatusDecompres = "nok (Decompress:" + x.Message + ")";
			}

        } //DecompressFile

        // --------------------
        //Open our File with the Checksum / Sizes and compare them with the local Files
        private void CheckLocalFiles()
        {
            // Rebuilds the list view from the downloaded list and checks each local file against
            // its checksum.
            listView1.Items.Clear();

            StreamReader myFile = null;
            try
            {
                myFile = System.IO.File.OpenText(Download_File_List);
                string one_line;
                while ((one_line = myFile.ReadLine()) != null)
                {
                    one_line = one_line.Trim();
                    // Blank lines and lines starting with '#' are skipped; fields beyond the third
                    // are ignored.
                    if ( (one_line.Length>0) && (one_line[0] != '#') )
                    {
                        string[] list = one_line.Split('\t');
                        if (list.Length >= 3)
                        {
                            string remoteFile = list[0];
                            string LocalFile = list[1];
                            string CheckSum = list[2];

                            AddTextToProtokoll("Check local File:" + LocalFile + " ");
                            string Status = CheckFile(LocalFile, CheckSum);
                            AddTextToProtokoll(Status + "\r\n");

                            // Sub-item order is remote, local, status, checksum;
                            // Download2Button_Click reads local from index 1 and status from index
                            // 2, regardless of the column display order set in the designer.
                            ListViewItem row = new ListViewItem(remoteFile);
                            row.SubItems.Add(LocalFile);
                            row.SubItems.Add(Status);
                            row.SubItems.Add(CheckSum);
                            listView1.Items.Add(row);
                            listView1.Update();
                        }
                        else
                        {
                            AddTextToProtokoll(" Error: Wrong syntax in NWN2_Audolo.ini file. This line will be ignored:'" + one_line + "'\r\n");
                        }
                    }

                }
            }
            catch (Exception eee)
            {
                 AddTextToProtokoll("Error:" + "\r\n" );
                 AddTextToProtokoll(eee.Message + "\r\n");
            }
            finally
            {
                if (myFile != null)
                { myFile.Close(); }
            }

        }//CheckLocalFiles
        
        #endregion

        #region  Button Event Handle
        /// <summary>
        /// Downloads the list from the address in the combo box to the fixed local list name, then,
        /// only if that succeeded, rebuilds the table.
        /// </summary>
        private void Download1Button_Click(object sender, EventArgs e)
        {
            string IniFileName = Download_File_List;
            listView1.Items.Clear();

                // Whatever is typed counts, even if it was never saved to the server list.
                string Location = comboBox1.Text;
                if (Location.Length == 0)
                {
                    AddTextToProtokoll(
                       "Error: " +
                      " No Address.  Please enter a new one or select one from the combo box." + "\r\n");

                    return;
                }
                string erg="?";
                DownloadFile(Location,IniFileName, ref erg);

                if (erg == "ok")
                    CheckLocalFiles();
            }

        /// <summary>
        /// Goes through the table rows built by CheckLocalFiles, downloads the rows not marked "ok"
        /// and writes each result back into the row's status cell.
        /// </summary>
        private void Download2Button_Click(object sender, EventArgs e)
        {
            if (listView1.Items.Count == 0)
                {
                    AddTextToProtokoll("Error: There are no Data. Please download a Ini File first." + "\r\n");
                    return;
                }

            int Anz_Download=0;

            // Files are handled one after another; a failure only sets that row's status and the
            // loop continues.
            foreach (ListViewItem x in listView1.Items)
            {
                x.EnsureVisible(); // scroll it into view
                string remoteFile = x.Text;
                string LocalFile = x.SubItems[1].Text;
                string Status = x.SubItems[2].Text;
              

                string LocalDownloadFilename;

                // A remote name containing ".7z" with a local name without it is taken as a
                // compressed download: remote "a.7z" with local "a.tlk" is saved as
                // "a.tlk.compressed(7z)", unpacked to "a.tlk" and the temporary file deleted.
                bool Need_Decompress=false;

                //Check if we need to decompress this file
                if (remoteFile.Contains(".7z") || remoteFile.Contains(".7Z") )
                {
                    if (!LocalFile.Contains(".7z") && !LocalFile.Contains(".7Z"))
                    {
                        Need_Decompress=true;
                    }
                } 



                // The folder check runs before the status check, so an entry pointing outside the
                // working folder is never written, even when it shows "ok".
                if (!IsInsideWorkingFolder(LocalFile))
                {
                    AddTextToProtokoll("Error: Local file " + LocalFile + " is outside of the program folder. This file will be ignored." + "\r\n");
                    x.SubItems[2].Text = "nok (outside of program folder)";
                }
                else if (!Status.StartsWith("ok") )
                {
                    // Counts attempted downloads, failed ones included.
                    Anz_Download++;

                    string erg="?";
                    //no file Decompression needed, just download the file
                    if (!Need_Decompress)
                    {
                        DownloadFile(remoteFile, LocalFile, ref erg);
                        // The status cell gets the download result, replaced below by the
                        // decompression result when unpacking runs.
                        x.SubItems[2].Text = erg;
                    }
                    else
                    {

                        LocalDownloadFilename = LocalFile + ".compressed(7z)";

                        DownloadFile(remoteFile, LocalDownloadFilename, ref erg);
                        x.SubItems[2].Text = erg;
                        if (erg == "ok")
                        {
                            string StatusDecopress = "?";
                            DecompressFile(LocalDownloadFilename, LocalFile, ref StatusDecopress);
                            x.SubItems[2].Text = StatusDecopress;

                            // The compressed file is kept when unpacking fails.
                            if (StatusDecopress == "ok")
                            {
                                try
                                {
                                    AddTextToProtokoll("Delete file " + LocalDownloadFilename + "\r\n");
                                    File.Delete(LocalDownloadFilename);
                                }
                                catch (Exception eee)
                                {
                                    AddTextToProtokoll("Cant delete file:" + eee.Message + "\r\n" );
                                }

                            }
                        }
                    }
                }

                listView1.Update();
                Refresh();
            }

            if (Anz_Download == 0)
            {
                AddTextToProtokoll("All files are ok, you don't need to download anything." + "\r\n");
            }
            else
            { AddTextToProtokoll("Download done. (Changed Files:" + Anz_Download.ToString() + ")" + "\r\n"); }
        }//Download2Button_Click

        private void ExitButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        //*********************
        //save the Address to our List File
        private void AddButton_Click(object sender, EventArgs e)
        {
            // The exact typed text is compared, so an address differing only in case or spaces is
            // added as a new entry.
            if (comboBox1.Items.Contains(comboBox1.Text))
            {
                AddTextToProtokoll("The Address " + comboBox1.Text + " is already in your List" + "\r\n");
                return;
            }

            comboBox1.Items.Add(comboBox1.Text);
            // The file is rewritten from every combo box item, including the lines read at
            // start-up.
            StreamWriter File = System.IO.File.CreateText(INI_File);
            foreach (string oneline in comboBox1.Items)
            {
                File.WriteLine(oneline);
            }
            File.Close();

        }//AddButton_Click


        #endregion

        #region  MENU Click

        /// <summary>
        /// Opens the About window modally with the version text.
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            About x = new About(VersionText);
            x.ShowDialog();
        }
        
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void workWithAddresDataProfiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Open the File in NotePad before this Action
            try
            {
                // Opening a file name through the shell starts the program associated with its
                // type; since the server list is read only in the constructor, edits show only
                // after a restart.
                System.Diagnostics.Process.Start(INI_File);
                AddTextToProtokoll("Please restart this program after you changed the file." + "\r\n");
            }
            catch
            {
                MessageBox.Show("Sorry, I can't open the File:" + INI_File + "\n Have you already saved some Adddress?", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

        }

        /// <summary>
        /// Writes a copy of the list with the checksum column recomputed from the local files,
        /// producing a list whose third column matches GetChecksum.
        /// </summary>
        private void createMD5ForLocalFilesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddTextToProtokoll(" Creating new File with MD5 Checksum. ( Name: " + Download_File_List_newFile + ") " + "\r\n");

            if (!System.IO.File.Exists(Download_File_List))
            {
                AddTextToProtokoll("Error: Sorry , I need the file " + Download_File_List + " for this action." + "\r\n");
                return;
            }

            // OpenTextFile
            StreamReader myFile = System.IO.File.OpenText(Download_File_List);

                //Create the new File
            StreamWriter wFile = System.IO.File.CreateText(Download_File_List_newFile);



            string one_line;
            try
            {
                // Blank lines, comment lines and lines with fewer than two fields are copied
                // unchanged; other lines become exactly three fields, so extra fields are dropped
                // and a missing local file gets "-no file-".
                while ((one_line = myFile.ReadLine()) != null)
                {
                    one_line = one_line.Trim();
              
                    if ((one_line.Length > 0) && (one_line[0]!='#'))
                    {  
                        string[] list = one_line.Split('\t');
                        if (list.Length >= 2)
                        {
                            string remoteFile = list[0];
                            string LocalFile = list[1];

                            AddTextToProtokoll("Check local File:" + LocalFile + " ");
                            string CheckSum = GetChecksum(LocalFile);

                            one_line = remoteFile + "\t" + LocalFile + "\t" + CheckSum;

                        }
                        else
                        {
                            AddTextToProtokoll(" Error: Wrong syntax in " +Download_File_List+" file. This line will be ignored:'" + one_line + "'" + "\r\n");
                        }
                    }
                    AddTextToProtokoll(one_line + "\r\n");
                    wFile.WriteLine(one_line);
                }
            }
            catch (Exception eee)
            {
                AddTextToProtokoll("Error:" + "\r\n");
                AddTextToProtokoll(eee.Message + "\r\n");
                // The finally block still closes both files before this return, leaving a partly
                // written output file.
                return;
            }
            finally
            {
                myFile.Close();
                wFile.Close();
            }

            AddTextToProtokoll("\r\n" +" Done. Please rename the file, before you upload it." + "\r\n");
        }


        #endregion

        /// <summary>
        /// Opens the help window without blocking the main window.
        /// </summary>
        private void howIsThisProgramWorkingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            How_is_this_working x = new How_is_this_working();
            x.Show();
        }
    }
}
