/*
 * Drives MainWindow through its buttons and menu items in a fresh temporary folder, against an
 * in-process HTTP server, then checks the files written, the status column of the list view and
 * the protocol text box. Helpers find controls by designer name, fall back to menu items, and
 * close modal dialogs from a timer. TestServer maps request paths to bytes so a test can publish a
 * list and the files it names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using NWN2_Audolo;
using Xunit;

namespace Tests
{
    // MainWindow works in the current directory: each test gets a new one, one test at a time.
    [Collection("window")]
    public class MainWindowTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so this holds the folder that was
        /// current before the switch below.
        /// </summary>
        readonly string startFolder = Directory.GetCurrentDirectory();
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public MainWindowTests()
        {
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(startFolder);
            Directory.Delete(folder, true);
        }

        static MainWindow Open()
        {
            MainWindow window = new MainWindow();
            // Show raises the form's Load event, so whatever the window does on loading has run
            // before a test reads its controls.
            window.Show();
            return window;
        }

        static T Find<T>(Form window, string name) where T : Control
        {
            return (T)window.Controls.Find(name, true)[0];
        }

        static void Click(Form window, string name)
        {
            // Menu entries are ToolStripItems, not controls, so an unmatched name is looked up in
            // the drop-downs of each top-level menu; First throws if it is missing there too.
            Control[] controls = window.Controls.Find(name, true);
            if (controls.Length > 0)
                ((Button)controls[0]).PerformClick();
            else
                Find<MenuStrip>(window, "menuStrip1").Items.Cast<ToolStripMenuItem>().SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>())
                    .First(item => item.Name == name).PerformClick();
        }

        static string Protocol(Form window)
        {
            return Find<TextBox>(window, "StatusAnzeige").Text;
        }

        static string[] Status(Form window)
        {
            // Column index 2 holds each row's check result, such as "ok" or "nok (missing)", in
            // list order.
            return Find<ListView>(window, "listView1").Items.Cast<ListViewItem>().Select(row => row.SubItems[2].Text).ToArray();
        }

        // clicks a menu item that shows a modal dialog; returns the texts of the dialogs it closed
        static string ClickAndCloseDialogs(Form window, string name)
        {
            StringBuilder seen = new StringBuilder();
            // A Forms timer ticks on the UI thread, and the modal loop keeps pumping messages
            // while a dialog is open, so the handler can close the dialog that Click is waiting
            // on.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                    {
                        // A dialog titled Error adds "Error|" and then its controls' texts, joined
                        // by bars.
                        seen.Append(dialog.Text + "|" + string.Join("|", dialog.Controls.Cast<Control>().Select(c => c.Text)));
                        dialog.Close();
                    }
                };
                timer.Start();
                Click(window, name);
            }
            return seen.ToString();
        }

        static string Line(string remote, string local, byte[] data)
        {
            return remote + "\t" + local + "\t" + CreateNWN2_DM_MD5Tests.Checksum(data);
        }

        [Fact]
        public void StartFillsTheAddressBoxAndSaveAddressKeepsNewAddresses()
        {
            using (MainWindow window = Open())
                Assert.Equal("Enter your Ini-File Address here.", Find<ComboBox>(window, "comboBox1").Text);

            // The blank middle line is expected to be skipped, and the first address is expected
            // to be preselected.
            File.WriteAllLines("NWN2_Audolo.List_of_Server.ini", new[] { "http://one/list.ini", "", "http://two/list.ini" });
            using (MainWindow window = Open())
            {
                ComboBox box = Find<ComboBox>(window, "comboBox1");
                Assert.Equal(new object[] { "http://one/list.ini", "http://two/list.ini" }, box.Items.Cast<object>());
                Assert.Equal("http://one/list.ini", box.Text);

                // A new address is expected to be appended to the file; one already listed leaves
                // the file unchanged and is reported in the protocol.
                box.Text = "http://three/list.ini";
                Click(window, "AddButton");
                box.Text = "http://two/list.ini";
                Click(window, "AddButton");
                Assert.Equal(new[] { "http://one/list.ini", "http://two/list.ini", "http://three/list.ini" }, File.ReadAllLines("NWN2_Audolo.List_of_Server.ini"));
                Assert.Contains("The Address http://two/list.ini is already in your List", Protocol(window));
            }
        }

        [Fact]
        public void DownloadIniFileChecksLocalFiles()
        {
            // Nine bytes; sub/wrong.txt holds 13 bytes of other text, so its check has to fail.
            byte[] data = Encoding.ASCII.GetBytes("content\r\n");
            File.WriteAllBytes("ok.txt", data);
            Directory.CreateDirectory("sub");
            File.WriteAllText("sub/wrong.txt", "other content");
            // A comment line, three valid rows and a row with only two fields, which is expected
            // to be logged and skipped.
            string list = "# comment\n" + Line("http://x/ok", "ok.txt", data) + "\n" + Line("http://x/missing", "missing.txt", data) + "\n"
                + Line("http://x/wrong", "sub/wrong.txt", data) + "\nonly\ttwo\n";
            using (TestServer server = new TestServer())
            using (MainWindow window = Open())
            {
                server.Files["/list.ini"] = Encoding.ASCII.GetBytes(list);
                Find<ComboBox>(window, "comboBox1").Text = server.Url + "list.ini";
                Click(window, "Download1Button");
                Assert.Equal(list, File.ReadAllText("NWN2_Audolo.ini"));
                // One status per valid row, in list order: matching, absent, and present with
                // other content.
                Assert.Equal(new[] { "ok", "nok (missing)", "nok (wrong MD5)" }, Status(window));
                Assert.Contains("This line will be ignored:'only\ttwo'", Protocol(window));

                Find<ComboBox>(window, "comboBox1").Text = "";
                Click(window, "Download1Button");
                Assert.Empty(Status(window));
                Assert.Contains("Error:  No Address.", Protocol(window));
            }
        }

        [Fact]
        public void DownloadMissingFilesFetchesWhatIsNotOk()
        {
            byte[] plain = Encoding.ASCII.GetBytes("plain file");
            byte[] secret = Encoding.ASCII.GetBytes("file behind a login");
            using (TestServer server = new TestServer())
            using (MainWindow window = Open())
            {
                Click(window, "Download2Button");
                Assert.Contains("Error: There are no Data.", Protocol(window));

                // The 3-byte plain.txt differs from the 10-byte version served, so it counts as
                // not ok and gets overwritten.
                File.WriteAllText("plain.txt", "old");
                server.Files["/plain.txt"] = plain;
                server.Files["/secure/secret.txt"] = secret;
                // The second row uses the URL|user|pw form that the server's /secure/ check
                // accepts; the third reaches outside the working folder through ../ and must be
                // refused.
                server.Files["/list.ini"] = Encoding.ASCII.GetBytes(Line(server.Url + "plain.txt", "plain.txt", plain) + "\n"
                    + Line(server.Url + "secure/secret.txt|user|pw", "sub/secret.txt", secret) + "\n"
                    + Line(server.Url + "plain.txt", "../outside.txt", plain) + "\n");
                Find<ComboBox>(window, "comboBox1").Text = server.Url + "list.ini";
                Click(window, "Download1Button");
                Click(window, "Download2Button");

                // Changed Files:2 counts the two written files; the refused row keeps its nok
                // status, and nothing appears outside the folder.
                Assert.Equal(plain, File.ReadAllBytes("plain.txt"));
                Assert.Equal(secret, File.ReadAllBytes("sub/secret.txt"));
                Assert.False(File.Exists("../outside.txt"));
                Assert.Equal(new[] { "ok", "ok", "nok (outside of program folder)" }, Status(window));
                Assert.Contains("Download done. (Changed Files:2)", Protocol(window));

                // A second run finds nothing to fetch, because the refused row does not count as a
                // missing file.
                Click(window, "Download2Button");
                Assert.Contains("All files are ok, you don't need to download anything.", Protocol(window));
            }
        }

        [Fact]
        public void DownloadMissingFilesDecompresses7z()
        {
            // The line is 33 bytes, so the expected file is 40 times 33 = 1320 bytes.
            byte[] original = Encoding.ASCII.GetBytes(string.Concat(Enumerable.Repeat("NWN2 Audolo decompress test line\n", 40)));
            using (TestServer server = new TestServer())
            using (MainWindow window = Open())
            {
                server.Files["/text.7z"] = File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "text.7z"));
                // Only the first 20 bytes: a truncated stream whose unpacking is expected to fail
                // and show up in the row's status.
                server.Files["/broken.7z"] = server.Files["/text.7z"].Take(20).ToArray();
                server.Files["/list.ini"] = Encoding.ASCII.GetBytes(Line(server.Url + "text.7z", "text.txt", original) + "\n"
                    + Line(server.Url + "broken.7z", "broken.txt", original) + "\n");
                Find<ComboBox>(window, "comboBox1").Text = server.Url + "list.ini";
                Click(window, "Download1Button");
                Click(window, "Download2Button");

                Assert.Equal(original, File.ReadAllBytes("text.txt"));
                Assert.False(File.Exists("text.txt.compressed(7z)"));
                Assert.Equal("ok", Status(window)[0]);
                Assert.StartsWith("nok (Decompress:", Status(window)[1]);
            }
        }

        [Fact]
        public void CreateMD5WritesTheGenIni()
        {
            byte[] data = Encoding.ASCII.GetBytes("local file");
            using (MainWindow window = Open())
            {
                Click(window, "createMD5ForLocalFilesToolStripMenuItem");
                Assert.Contains("Error: Sorry , I need the file NWN2_Audolo.ini for this action.", Protocol(window));
                Assert.False(File.Exists("NWN2_Audolo.gen.ini"));

                File.WriteAllBytes("local.txt", data);
                // The 1,00 fields match neither file; the action is expected to write the real
                // size and MD5 for the 10-byte local.txt, -no file- for the absent file, and to
                // copy the comment line unchanged.
                File.WriteAllLines("NWN2_Audolo.ini", new[] { "# comment", "http://x/local\tlocal.txt\t1,00", "http://x/gone\tgone.txt\t1,00" });
                Click(window, "createMD5ForLocalFilesToolStripMenuItem");
                Assert.Equal(new[] { "# comment", Line("http://x/local", "local.txt", data), "http://x/gone\tgone.txt\t-no file-" }, File.ReadAllLines("NWN2_Audolo.gen.ini"));
            }
        }

        [Fact]
        public void WorkWithAddressListSaysWhenItCannotOpenTheFile()
        {
            // In a fresh folder this menu item is expected to raise a modal dialog titled Error.
            using (MainWindow window = Open())
                Assert.StartsWith("Error|", ClickAndCloseDialogs(window, "workWithAddresDataProfiToolStripMenuItem"));
        }

        [Fact]
        public void HelpMenuOpensHowItWorksAndAbout()
        {
            using (MainWindow window = Open())
            {
                Click(window, "howIsThisProgramWorkingToolStripMenuItem");
                Assert.Single(Application.OpenForms.OfType<How_is_this_working>()).Close();

                // The About dialog is modal; its collected texts include the name label and the
                // version text the main window passes in.
                string about = ClickAndCloseDialogs(window, "aboutToolStripMenuItem");
                Assert.Contains("NWN2 Audolo", about);
                Assert.Contains("Version 0.96", about);
            }
        }

        [Fact]
        public void ExitClosesTheWindow()
        {
            MainWindow window = Open();
            Click(window, "ExitButton");
            Assert.True(window.IsDisposed);
            window = Open();
            Click(window, "exitToolStripMenuItem");
            Assert.True(window.IsDisposed);
        }
    }

    // serves Files on 127.0.0.1; paths under /secure/ ask for Basic authentication as user:pw
    sealed class TestServer : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        /// <summary>
        /// Keyed by request path, such as /list.ini; tests fill it before the window requests
        /// anything, and the serving loop only reads it.
        /// </summary>
        public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
        public readonly string Url;

        public TestServer()
        {
            // Binding to port 0 lets the system pick a free port, which is released again so
            // HttpListener can take it under this prefix.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            Url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
            free.Stop();
            listener.Prefixes.Add(Url);
            listener.Start();
            Task.Run(Serve);
        }

        async Task Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try { context = await listener.GetContextAsync(); }
                catch (Exception) { return; }
                string path = context.Request.Url.AbsolutePath;
                byte[] data;
                // The header must equal Basic plus the Base64 of user:pw; otherwise the server
                // answers 401 with a Basic challenge, which lets a client that holds credentials
                // resend the request with them.
                if (path.StartsWith("/secure/") && context.Request.Headers["Authorization"] != "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes("user:pw")))
                {
                    context.Response.StatusCode = 401;
                    context.Response.AddHeader("WWW-Authenticate", "Basic realm=\"test\"");
                }
                else if (Files.TryGetValue(path, out data))
                    context.Response.OutputStream.Write(data, 0, data.Length);
                else
                    context.Response.StatusCode = 404;
                context.Response.Close();
            }
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
