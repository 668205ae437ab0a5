/*
 * Handles the form's update and install actions: readme display, launching or installing model
 * modules, and checking a web service for a newer version. Installed programs are detected by
 * reading display names from the current user's uninstall registry entries into listBox1. A
 * matching module is launched through its Start Menu shortcut; otherwise the user can choose to
 * open a web page and the installer link. The update check downloads a JSON reply, stores its
 * fields as one CSV row with the title encrypted, and then calls ReadDADFile on that file. encrypt
 * and decrypt use the same MD5-derived key and IV, so each reverses the other for the same key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.Diagnostics;
using System.Configuration;
using System.Net.Mail;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using Newtonsoft.Json;
using System.DirectoryServices;
using System.Net;

namespace TALBETO
{
    public partial class NMainForm_p112 : MetroForm
    {
        /// <summary>
        /// Each click creates and shows a new non-modal ReadmeForm, so several can be open at once.
        /// </summary>
        private void metroTile44_Click(object sender, EventArgs e)

        {

            ReadmeForm readme = new ReadmeForm();

            readme.Show();
        }

        /// <summary>
        /// Fills listBox1 with installed program names, maps the selected model to a display name,
        /// and either launches that module or offers to download it.
        /// </summary>
        private void metroTile45_Click(object sender, EventArgs e)

        {
            // Only the current user's hive is read, so programs that registered only under the
            // machine-wide uninstall key are not found.
            String keyName = "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall";


            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(keyName))
            {
                if (key != null)
                {
                    // listBox1 is not cleared first, so names from earlier clicks stay in the
                    // list; the Contains check below still matches them.
                    foreach (String subKeyName in key.GetSubKeyNames())
                    {
                        using (Microsoft.Win32.RegistryKey subkey = key.OpenSubKey(subKeyName))
                        {
                            // GetValue returns null when the value is absent, so subkeys with no
                            // DisplayName are skipped.
                            if (subkey.GetValue("DisplayName") != null)
                            {
                                listBox1.Items.Add(subkey.GetValue("DisplayName"));
                            }
                        }
                    }
                }
            }
            // Index 0 or any index other than 1 to 3 leaves model empty, so the else branch runs,
            // the label shows only the suffix, and choosing Yes matches no case and opens nothing.
            string model = "";

            switch (comboModel.SelectedIndex)
            {
                case 1:
                    model = "GALMERIA DO-5685";
                    break;
                case 2:
                    model = "GALMERIA EZ-5645S";
                    break;
                case 3:
                    model = "GALMERIA EZ-L824";
                    break;

            }
            if (listBox1.Items.Contains(model))
            {
                // Builds a ClickOnce application reference path under the Start Menu Programs
                // folder, named after the model; Process.Start opens it through the shell.
                string filePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Programs) + "\\" + "GALMERIA\\Protocol" + "\\" + model + ".appref-ms";
                Process.Start(filePath);
            }
            else
            {
                label1.Text = model + " 未安裝";
                DialogResult result = MessageBox.Show("該模組未安裝，是否安裝該組?", "GALMERIA 軟體更新", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result == DialogResult.Yes)
                {
                    // Each case first opens the form-level Defurl, if it is an http or https URL,
                    // or else a fixed site. It then opens that model's installer link in the
                    // default browser.
                    switch (comboModel.SelectedIndex)
                    {
                        case 1:
                            if (Defurl != "" && IsWebUrl(Defurl))
                            {
                                Process.Start(Defurl);
                            }
                            else
                            {
                                Process.Start("http://www.vendor.example");
                            }
                            Process.Start("http://updates.example/Upload/GALMERIA_DO-5685.exe");
                            break;
                        case 2:
                            if (Defurl != "" && IsWebUrl(Defurl))
                            {
                                Process.Start(Defurl);
                            }
                            else
                            {
                                Process.Start("http://www.vendor.example");
                            }
                            Process.Start("http://updates.example/Upload/GALMERIA_EZ-5645SV2.exe");
                            break;
                        case 3:
                            if (Defurl != "" && IsWebUrl(Defurl))
                            {
                                Process.Start(Defurl);
                            }
                            else
                            {
                                Process.Start("http://www.vendor.example");
                            }
                            Process.Start("http://updates.example/Upload/GALMERIA_EZ-L824F.exe");
                            break;

                    }

                }
            }
        }

        /// <summary>
        /// Manual update check: fetches version data, caches it, reloads it with ReadDADFile, and
        /// offers the newer installer.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            try
            {

                using (WebClient client = new WebClient())
                {
                    // ToString on a missing config key throws NullReferenceException, which the
                    // catch below turns into the network message.
                    string version = ConfigurationManager.AppSettings["version"].ToString();
                    client.Encoding = Encoding.UTF8;
                    string html = client.DownloadString("http://updates.example/update.aspx?version=" + version);

                    // Keeps the text up to and including the first '}', dropping anything the page
                    // appends after a flat JSON object. With no '}', IndexOf gives -1, end becomes
                    // 0, str2 is empty, and deserializing yields null, so reading json.model
                    // throws and the catch runs.
                    int end = html.IndexOf("}") + 1;
                    string str2 = html.Substring(0, end);

                    JsonString json = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonString>(str2);
                    string model = json.model;
                    string Title = json.Title;
                    string readme = json.readme;
                    string readme2 = json.readme2;
                    string url1 = json.url1;
                    string url2 = json.url2;
                    // This local shadows the form-level Defurl; the finally block below uses the
                    // form's member, not this value.
                    string Defurl = json.Defurl;
                    string Highversion = json.Highversion;
                    string Note1 = json.Note1;
                    string Note2 = json.Note2;
                    string Status1 = json.Status1;
                    string Status2 = json.Status2;

                    // A row is written only when Status1 is "1" and at least one text field
                    // arrived. If Title is null while readme is present, encrypt throws on
                    // GetBytes(null) and the catch runs.
                    if (Title != null || readme != null || readme2 != null)
                    {
                        if (Status1 == "1")
                        {
                            string a = encrypt(Title, "");
                            // The column order (model, version, encrypted title, two readmes, two
                            // URLs, Defurl, two notes, two statuses) is what ReadDADFile receives,
                            // so both sides must change together.
                            using (CsvFileWriter csv = new CsvFileWriter("GALMERIA.DAD"))
                            {
                                List<string> row = new List<string>();
                                row.Add(model ?? String.Empty);
                                row.Add(version ?? String.Empty);
                                row.Add(a ?? String.Empty);
                                row.Add(readme ?? String.Empty);
                                row.Add(readme2 ?? String.Empty);
                                row.Add(url1 ?? String.Empty);
                                row.Add(url2 ?? String.Empty);
                                row.Add(Defurl ?? String.Empty);
                                row.Add(Note1 ?? String.Empty);
                                row.Add(Note2 ?? String.Empty);
                                row.Add(Status1 ?? String.Empty);
                                row.Add(Status2 ?? String.Empty);
                                csv.WriteRow(row);
                            }
                        }
                       
                    }
                    // Runs even when no row was written above, so it reads whatever the file
                    // already holds.
                    ReadDADFile("GALMERIA.DAD", "0");
                    if (Highversion != null)
                    {
                        // Versions are compared as numbers in the current culture. For example,
                        // "1.2" against "1.10" compares 1.2 with 1.1, so the code reports the
                        // version as current.
                        if (Convert.ToDouble(version) < Convert.ToDouble(Highversion))
                        {
                            DialogResult result = MessageBox.Show("已有新版軟體是否要更新?", "GALMERIA 軟體更新", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            if (result == DialogResult.Yes)
                            {
                                Process.Start("http://updates.example/Upload/GALMERIA_KeyPad_Editor.exe");

                                // Closes the form after handing the installer link to the browser.
                                this.Close();
                            }
                        }
                        else
                        {
                            System.Windows.Forms.MessageBox.Show("已是最新版本");
                        }
                    }
                }
            }
            catch
            {
                // Every exception reaches this one message, including parse and config errors, not
                // only network failures.
                System.Windows.Forms.MessageBox.Show("請檢查網路連線");
            }
            finally
            {
                // Runs on every path, even after Close above, so a page always opens when the
                // check ends.
                if (Defurl != "" && IsWebUrl(Defurl))
                {
                    Process.Start(Defurl);
                }
                else
                {
                    Process.Start("http://www.vendor.example");
                }
                // Refresh repaints at once; Invalidate then queues another paint.
                this.Refresh();
                this.Invalidate();

            }
        }
        /// <summary>
        /// Same behaviour as metroTile44_Click: a fresh non-modal ReadmeForm per click.
        /// </summary>
        private void button7_Click(object sender, System.EventArgs e)
        {

            ReadmeForm readme = new ReadmeForm();
            readme.Show();
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="plainText">明文字串</param>
        /// <param name="key">密鑰</param>
        /// <returns>返回加密後的密文字串</returns>
        private string encrypt(string plainText, string key)
        {
            // Creates new provider instances on every call and stores them in the form's AES and
            // MD5 fields.
            AES = new RijndaelManaged();
            MD5 = new MD5CryptoServiceProvider();

            //Get input string as bytes.
            byte[] plainBytes = Encoding.Unicode.GetBytes(plainText);
            //Hash the key with MD5.

            byte[] keyBytes = MD5.ComputeHash(Encoding.Unicode.GetBytes(key));
            // MD5 gives 16 bytes, so the key is 128-bit and the IV matches the 128-bit block;
            // RijndaelManaged defaults to CBC with PKCS7 padding.
            byte[] ivBytes = MD5.ComputeHash(Encoding.Unicode.GetBytes("IV_SEED_PLACEHOLDER"));

            ICryptoTransform encryptor = AES.CreateEncryptor(keyBytes, ivBytes);
            // Encrypt input text, and then convert result to base-64 string.
            byte[] cipherBytes = encryptor.TransformFinalBlock(plainBytes, 0, plainBytes.Length);
            string cipherText = Convert.ToBase64String(cipherBytes);
            return cipherText;
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="cipherText">密文字串</param>
        /// <param name="key">密鑰</param>
        /// <returns>返回解密後的明文</returns>
        public string decrypt(string cipherText, string key)
        {
            // Decodes the Base64 text first; input that is not valid Base64 throws
            // FormatException.
            return decrypt(Convert.FromBase64String(cipherText), key);
        }
        private string decrypt(byte[] cipherTextData, string key)
        {
            AES = new RijndaelManaged();
            MD5 = new MD5CryptoServiceProvider();

            // Key and IV must be derived exactly as in encrypt, or TransformFinalBlock fails the
            // padding check or returns different text.
            byte[] keyBytes = MD5.ComputeHash(Encoding.Unicode.GetBytes(key));
            byte[] ivBytes = MD5.ComputeHash(Encoding.Unicode.GetBytes("IV_SEED_PLACEHOLDER"));
            ICryptoTransform decryptor = AES.CreateDecryptor(keyBytes, ivBytes);
            byte[] base64DecodeBytes = decryptor.TransformFinalBlock(cipherTextData, 0, cipherTextData.Length);
            // Decodes the bytes as UTF-16 to mirror encrypt's Encoding.Unicode, which returns the
            // original plaintext.
            string base64DecodeString = Encoding.Unicode.GetString(base64DecodeBytes);
            return base64DecodeString;
        }
        #region 自動更新
        /// <summary>
        /// Silent variant of button8_Click: it fetches and caches the same data but shows no
        /// version prompt, and it ignores every exception.
        /// </summary>
        private void startupdae()
        {
            try
            {

                using (WebClient client = new WebClient())
                {
                    string version = ConfigurationManager.AppSettings["version"].ToString();
                    client.Encoding = Encoding.UTF8;
                    string html = client.DownloadString("http://updates.example/update.aspx?version=" + version);

                    int end = html.IndexOf("}") + 1;
                    string str2 = html.Substring(0, end);

                    JsonString json = Newtonsoft.Json.JsonConvert.DeserializeObject<JsonString>(str2);
                    string model = json.model;
                    string Title = json.Title;
                    string readme = json.readme;
                    string readme2 = json.readme2;
                    string url1 = json.url1;
                    string url2 = json.url2;
                    string Defurl = json.Defurl;
                    string Highversion = json.Highversion;
                    string Note1 = json.Note1;
                    string Note2 = json.Note2;
                    string Status1 = json.Status1;
                    string Status2 = json.Status2;

                    if (Title != null || readme != null || readme2 != null)
                    {
                        if (Status1 == "1")
                        {
                            string a = encrypt(Title, "");
                            using (CsvFileWriter csv = new CsvFileWriter("GALMERIA.DAD"))
                            {
                                List<string> row = new List<string>();
                                row.Add(model ?? String.Empty);
                                row.Add(version ?? String.Empty);
                                row.Add(a ?? String.Empty);
                                row.Add(readme ?? String.Empty);
                                row.Add(readme2 ?? String.Empty);
                                row.Add(url1 ?? String.Empty);
                                row.Add(url2 ?? String.Empty);
                                row.Add(Defurl ?? String.Empty);
                                row.Add(Note1 ?? String.Empty);
                                row.Add(Note2 ?? String.Empty);
                                row.Add(Status1 ?? String.Empty);
                                row.Add(Status2 ?? String.Empty);
                                csv.WriteRow(row);
                            }
                        }
                       
                    }
                }
                // Called inside the try and after the client is disposed, so any earlier failure
                // skips it.
                ReadDADFile("GALMERIA.DAD", "0");
            }
            catch
            {
            }
        }
        #endregion

        private static bool IsWebUrl(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }

        /// <summary>
        /// Releases the designer's component container, then lets MetroForm dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
