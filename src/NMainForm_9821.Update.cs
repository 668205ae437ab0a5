/*
 * Holds the main form's handlers and helpers for showing the readme, starting or installing add-on
 * modules, and checking a web endpoint for updates. The update check downloads a JSON reply for
 * the configured version. When Status1 is "1", it encrypts the Title and writes it with the other
 * fields as one CSV row to GALMERIA.DAD, then passes that file to ReadDADFile. button8_Click does
 * this with prompts, and startupdae does it silently. The module tile looks for the selected
 * model's display name among the per-user uninstall entries, then either starts its application
 * reference or offers a download. encrypt and decrypt share the AES and MD5 fields and derive the
 * key and IV the same way, so decrypt reverses encrypt when it is given the same key.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using MetroFramework.Drawing;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.Text;
using System.Net;
using System.Configuration;
using Newtonsoft.Json;

namespace TALBETO {
    public partial class NMainForm_9821 : MetroFramework.Forms.MetroForm {

        //metroTile44 Reademe
        void metroTile44_Click(object sender, EventArgs e) {
            // Each click creates and shows another non-modal readme window; button7_Click does the
            // same.
            ReadmeForm tt = new ReadmeForm();
            tt.Show();
        }
        //metroTile45 Protocol
        void metroTile45_Click(object sender, EventArgs e) {
            // Every DisplayName under the current user's uninstall key is appended to listBox1,
            // and that list is then used to check whether the selected model is installed.
            string uninstallKey = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(uninstallKey)) {
                // A missing uninstall key gives an empty array, so the loop does nothing and the
                // model counts as not installed.
                foreach (string subkeyName in key != null ? key.GetSubKeyNames() : new string[0]) {
                    using (RegistryKey subkey = key.OpenSubKey(subkeyName)) {
                        if (subkey.GetValue("DisplayName") != null) {
                            listBox1.Items.Add(subkey.GetValue("DisplayName"));
                        }
                    }
                }
            }
            string fname = "";
            // Maps the combo index to the display name its installer registers. For index 0 or any
            // index above 3, fname stays empty and the second switch matches no case, so answering
            // Yes opens nothing.
            switch (comboModel.SelectedIndex) {
                case 1:
                    fname = "GALMERIA DO-5685";
                    break;
                case 2:
                    fname = "GALMERIA EZ-5645S";
                    break;
                case 3:
                    fname = "GALMERIA EZ-L824";
                    break;
            }
            if (listBox1.Items.Contains(fname)) {
                // Builds the Start-menu Programs path of the ClickOnce shortcut, for example
                // ...\Programs\GALMERIA\Protocol\GALMERIA EZ-L824.appref-ms, and lets the shell
                // open it.
                string ff = Environment.GetFolderPath(Environment.SpecialFolder.Programs) + "\\" + "GALMERIA\\Protocol" + "\\" + fname + ".appref-ms";
                System.Diagnostics.Process.Start(ff);
            } else {
                // Shows the missing module's name in label1 before asking whether to install it.
                label1.Text = fname + " 未安裝";
                DialogResult result1 = MessageBox.Show("該模組未安裝，是否安裝該組?", "GALMERIA 軟體更新", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result1 == DialogResult.Yes) {
                    // Each case first tries the Defurl field, but only when IsWebUrl accepts it as
                    // an http or https address.
                    switch (comboModel.SelectedIndex) {
                        case 1:
                            if (IsWebUrl(Defurl))
                                System.Diagnostics.Process.Start(Defurl);
                            else
                                System.Diagnostics.Process.Start("http://www.vendor.example"); System.Diagnostics.Process.Start("http://updates.example/Upload/5685.exe"); break;
                        case 2:
                            if (IsWebUrl(Defurl))
                                System.Diagnostics.Process.Start(Defurl);
                            else
                                System.Diagnostics.Process.Start("http://www.vendor.example"); System.Diagnostics.Process.Start("http://updates.example/Upload/EZ-5645S.exe"); break;
                        case 3:
                            if (IsWebUrl(Defurl))
                                System.Diagnostics.Process.Start(Defurl);
                            else
                                System.Diagnostics.Process.Start("http://www.vendor.example"); System.Diagnostics.Process.Start("http://updates.example/Upload/L824.exe"); break;
                    }
                }
            }
        }

        /// <summary>
        /// Manual update check: fetches the server reply, stores it when allowed, reloads
        /// GALMERIA.DAD, then compares versions and offers the installer.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            try
            {

                using (WebClient wc = new WebClient())
                {
                    // The local version comes from the appSettings key "version"; if the key is
                    // missing, the call throws and control goes to the catch below.
                    string version = ConfigurationManager.AppSettings["version"].ToString();
                    // DownloadString decodes the response body with wc.Encoding, so UTF-8 must be
                    // set before the download.
                    wc.Encoding = Encoding.UTF8;
                    string jsonString = wc.DownloadString("http://updates.example/update.aspx?version=" + version);
                    // Keeps the text up to and including the first '}', so anything after the
                    // object is dropped: "{"model":"A"}<br>" becomes "{"model":"A"}". With no '}',
                    // IndexOf gives -1, index becomes 0 and an empty string is deserialized.
                    int index = jsonString.IndexOf("}") + 1;
                    string sbstr = jsonString.Substring(0, index);
                    JsonString JsonPersons = JsonConvert.DeserializeObject<JsonString>(sbstr);
                    string model = JsonPersons.model;
                    string Title = JsonPersons.Title;
                    string readme = JsonPersons.readme;
                    string readme2 = JsonPersons.readme2;
                    string url1 = JsonPersons.url1;
                    string url2 = JsonPersons.url2;
                    string Defurl = JsonPersons.Defurl;
                    string Highversion = JsonPersons.Highversion;
                    string Note1 = JsonPersons.Note1;
                    string Note2 = JsonPersons.Note2;
                    string Status1 = JsonPersons.Status1;
                    string Status2 = JsonPersons.Status2;


                    // A row is written only when at least one of Title, readme and readme2 is
                    // present and Status1 is exactly "1"; otherwise the existing GALMERIA.DAD is
                    // left as is and is still read below.
                    if ((Title != null || readme != null || readme2 != null))
                    {

                        if (Status1 == "1")
                        {
                            // Only Title is stored encrypted; every other field goes into the file
                            // as plain text.
                            string env1 = encrypt(Title, "");
                            using (CsvFileWriter writer = new CsvFileWriter("GALMERIA.DAD"))
                            {
                                List<string> ServerData = new List<string>();
                                // Column order is fixed: model, local version, encrypted title,
                                // readme, readme2, url1, url2, Defurl, Note1, Note2, Status1,
                                // Status2. Null fields become empty strings, so each row has
                                // twelve columns, and Highversion is not stored.
                                ServerData.Add(model ?? string.Empty);
                                ServerData.Add(version ?? string.Empty);
                                ServerData.Add(env1 ?? string.Empty);
                                ServerData.Add(readme ?? string.Empty);
                                ServerData.Add(readme2 ?? string.Empty);
                                ServerData.Add(url1 ?? string.Empty);
                                ServerData.Add(url2 ?? string.Empty);
                                ServerData.Add(Defurl ?? string.Empty);
                                ServerData.Add(Note1 ?? string.Empty);
                                ServerData.Add(Note2 ?? string.Empty);
                                ServerData.Add(Status1 ?? string.Empty);
                                ServerData.Add(Status2 ?? string.Empty);
                                writer.WriteRow(ServerData);

                            }
                        }
                    }
                    // Called with "0" whether or not a row was just written.
                    ReadDADFile("GALMERIA.DAD", "0");
                    if (Highversion != null) {
                        // Versions compare as doubles: local "1.5" against server "2.0" gives 1.5
                        // < 2.0 and the update prompt, while an equal or higher local value shows
                        // the up-to-date message.
                        if (Convert.ToDouble(version) < Convert.ToDouble(Highversion))
                        {
                            DialogResult myResult = System.Windows.Forms.MessageBox.Show("已有新版軟體是否要更新?", "GALMERIA 軟體更新", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            if (myResult == DialogResult.Yes)
                            {
                                // Yes opens the installer URL through the shell and closes this
                                // form.
                                System.Diagnostics.Process.Start("http://updates.example/Upload/GALMERIA_KeyPad_Editor.exe");
                                this.Close();
                            }

                        } else
                        {
                            MessageBox.Show("已是最新版本");
                        }

                    }

                }

            }
            catch
            {
                // Any exception in the block, not only a network error, shows this connection
                // message.
                MessageBox.Show("請檢查網路連線");
            }
            finally
            {
                // Runs after success and failure alike, so every click also opens a page. The
                // Defurl here is the class member, because the local of the same name is scoped to
                // the using block.
                if (IsWebUrl(Defurl))
                    System.Diagnostics.Process.Start(Defurl);
                else
                    System.Diagnostics.Process.Start("http://www.vendor.example");
                // Refresh repaints at once, and Invalidate queues one more repaint.
                this.Refresh();
                this.Invalidate();
            }




        }
        void button7_Click(object sender, EventArgs e) {
            ReadmeForm tt = new ReadmeForm();
            tt.Show();
        }

        /// <summary>
        /// Encrypts UTF-16 text with RijndaelManaged defaults (128-bit block, CBC, PKCS7) and
        /// returns Base64. Key and IV are each a 16-byte MD5 hash, giving AES-128, and the IV seed
        /// is fixed, so equal input always yields equal output. A 4-character title is 8 bytes, is
        /// padded to 16, and becomes 24 Base64 characters.
        /// </summary>
        private string encrypt(string plainText, string key) {
            // Each call replaces the shared AES and MD5 fields.
            AES = new RijndaelManaged();
            MD5 = new MD5CryptoServiceProvider();
            // plainText must not be null, because GetBytes throws on null.
            byte[] plainBytes = Encoding.Unicode.GetBytes(plainText);
            byte[] keyBytes = MD5.ComputeHash(Encoding.Unicode.GetBytes(key));
            byte[] IVBytes = MD5.ComputeHash(Encoding.Unicode.GetBytes("CHANGE_ME_IV_SEED"));
            ICryptoTransform encryptor = AES.CreateEncryptor(keyBytes, IVBytes);
            byte[] ans = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
            return Convert.ToBase64String(ans);
        }

        /// Decrypt from (string to string)
        public string decrypt(string cipherText, string key) {
 
            // The Base64 text is decoded first; invalid Base64 throws FormatException before any
            // decryption starts.
            return decrypt(Convert.FromBase64String(cipherText), key);
        }

        /// Decrypt from (byte[] To string)
        private string decrypt(byte[] cipherTextData, string key) {
            // Mirrors encrypt with the same MD5-derived key and IV, so passing the key that was
            // used to encrypt recovers the original UTF-16 text.
            AES = new RijndaelManaged();
            MD5 = new MD5CryptoServiceProvider();
            byte[] keyBytes = MD5.ComputeHash(Encoding.Unicode.GetBytes(key));
            byte[] IVBytes = MD5.ComputeHash(Encoding.Unicode.GetBytes("CHANGE_ME_IV_SEED"));
            ICryptoTransform decryptor = AES.CreateDecryptor(keyBytes, IVBytes);
            byte[] ans = decryptor.TransformFinalBlock(cipherTextData, 0, cipherTextData.Length);
            return Encoding.Unicode.GetString(ans);
        }
        /// <summary>
        /// Silent variant of the update check: the same download, gate and file write, then
        /// ReadDADFile, with no version comparison, no prompts, no page opened and every exception
        /// ignored.
        /// </summary>
        private void startupdae() {
            try {

                using (WebClient wc = new WebClient()) {
                    string version = ConfigurationManager.AppSettings["version"].ToString();
                    wc.Encoding = Encoding.UTF8;
                    string jsonString = wc.DownloadString("http://updates.example/update.aspx?version=" + version);
                    int index = jsonString.IndexOf("}") + 1;
                    string sbstr = jsonString.Substring(0, index);
                    JsonString JsonPersons = JsonConvert.DeserializeObject<JsonString>(sbstr);
                    string model = JsonPersons.model;
                    string Title = JsonPersons.Title;
                    string readme = JsonPersons.readme;
                    string readme2 = JsonPersons.readme2;
                    string url1 = JsonPersons.url1;
                    string url2 = JsonPersons.url2;
                    string Defurl = JsonPersons.Defurl;
                    string Highversion = JsonPersons.Highversion;
                    string Note1 = JsonPersons.Note1;
                    string Note2 = JsonPersons.Note2;
                    string Status1 = JsonPersons.Status1;
                    string Status2 = JsonPersons.Status2;
                    if ((Title != null || readme != null || readme2 != null)) {
                        if (Status1 == "1") {
                            string env1 = encrypt(Title, "");
                            using (CsvFileWriter writer = new CsvFileWriter("GALMERIA.DAD")) {
                                List<string> ServerData = new List<string>();
                                ServerData.Add(model ?? string.Empty);
                                ServerData.Add(version ?? string.Empty);
                                ServerData.Add(env1 ?? string.Empty);
                                ServerData.Add(readme ?? string.Empty);
                                ServerData.Add(readme2 ?? string.Empty);
                                ServerData.Add(url1 ?? string.Empty);
                                ServerData.Add(url2 ?? string.Empty);
                                ServerData.Add(Defurl ?? string.Empty);
                                ServerData.Add(Note1 ?? string.Empty);
                                ServerData.Add(Note2 ?? string.Empty);
                                ServerData.Add(Status1 ?? string.Empty);
                                ServerData.Add(Status2 ?? string.Empty);
                                writer.WriteRow(ServerData);

                            }
                        }
                    }
                }
                // Reached only if the download and the write complete; any earlier exception skips
                // this read.
                ReadDADFile("GALMERIA.DAD", "0");
            } catch {
            }
        }

        private static bool IsWebUrl(string url) {
            Uri uri;
            return !string.IsNullOrEmpty(url)
                && Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Disposes the designer components only when called through Dispose rather than a
        /// finalizer, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
