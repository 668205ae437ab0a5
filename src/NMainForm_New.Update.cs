/*
 * Handles the main form's update actions: it launches or offers to download model modules, checks
 * a web endpoint for a newer release and opens the readme. Installed programs are read from the
 * current user's uninstall registry key into listBox1, and the model chosen in comboModel is
 * looked up there. Both update paths download the endpoint's reply, parse its first JSON object
 * and, when status1 is "1", write one twelve-column row with an encrypted title to a .DAD file;
 * ReadDADFile is then called in each path. The encrypt and decrypt pair share the AES and MD5
 * fields, which each call replaces, and OpenDefurl opens the Defurl page or a fixed site.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using System.ComponentModel;
using System.Diagnostics;
using MetroFramework;
using MetroFramework.Drawing;
using MetroFramework.Forms;
using Microsoft.Win32;
using System.Net;
using System.Drawing.Imaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Utilities;

namespace TALBETO
{
    public partial class NMainForm_New : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Opens the readme window without blocking the form; button7 does the same.
        /// </summary>
        private void metroTile44_Click(object sender, EventArgs e)
        {
            ReadmeForm Readme = new ReadmeForm();
            Readme.Show();
        }

        /// <summary>
        /// Items are added to listBox1 on every click and never cleared, so repeated clicks add
        /// duplicate names; the Contains check below still matches.
        /// </summary>
        private void metroTile45_Click(object sender, EventArgs e)
        {
         
            string regKeyAppRoot = @"Software\Microsoft\Windows\CurrentVersion\Uninstall";
            using (RegistryKey regKeyAppRootUser = Registry.CurrentUser.OpenSubKey(regKeyAppRoot))
            {
                // Only the root key is checked for null; a missing uninstall key leaves the list
                // as it was.
                if (regKeyAppRootUser != null)
                foreach (string appKeyName in regKeyAppRootUser.GetSubKeyNames())
                {
                    using (RegistryKey appKey = regKeyAppRootUser.OpenSubKey(appKeyName))
                    {
                        // Uninstall entries with no DisplayName value are skipped.
                        if (appKey.GetValue("DisplayName") != null)
                        {
                            listBox1.Items.Add(appKey.GetValue("DisplayName"));
                        }
                    }
                }

            }
            string model = "";
            // Index 0, or any index other than 1 to 3, leaves model empty, and the second switch
            // has the same cases, so no download is offered for it.
            switch (comboModel.SelectedIndex)
            {
                case 1:
                    model = "GALMERIA DO-5685"; // model name 
                    break;
                case 2:
                    model = "GALMERIA EZ-5645S"; // model name 
                    break;
                case 3:
                    model = "GALMERIA EZ-L824"; // model name 
                    break;
                default:

                    break;
            }
            // The match is an exact comparison with a registry DisplayName, so the model text must
            // equal the installer's display name character for character.
            if (listBox1.Items.Contains(model)) // check if package installed
            {
                // Joins the Start menu Programs folder, the vendor subfolder, the model name and
                // the ClickOnce extension; model "GALMERIA EZ-L824" gives
                // Programs\GALMERIA\Protocol\GALMERIA EZ-L824.appref-ms.
                string FilePath = string.Concat(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Programs), "\\" + "GALMERIA\\Protocol", "\\" + model, ".appref-ms");  
                Process.Start(FilePath);
            }
            else
            {
                label1.Text = model + " 未安裝";

                DialogResult result1 = MessageBox.Show("該模組未安裝，是否安裝該組?", "GALMERIA 軟體更新",
 MessageBoxButtons.YesNo,
 MessageBoxIcon.Asterisk);
                if (result1 == DialogResult.Yes)
                {
                    switch (comboModel.SelectedIndex)
                    {
                        case 1:
                            // Each choice opens the Defurl page first, then hands the installer
                            // URL to the shell, which opens it in the default browser.
                            OpenDefurl();
                             Process.Start("http://downloads.example/Upload/5685.exe");
                            break;
                        case 2:
                            OpenDefurl();
                            Process.Start("http://downloads.example/Upload/EZ-5645S.exe");
                            break;
                        case 3:
                            OpenDefurl();
                            Process.Start("http://downloads.example/Upload/L824.exe");
                            break;
                        default:

                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Manual update check; any exception in the try block, including a missing "version"
        /// setting or a version text that is not a number, ends in the connection message.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            try
            {
                using (var w = new WebClient())
                {
      
                    string _version = System.Configuration.ConfigurationManager.AppSettings["version"].ToString();
                    w.Encoding = Encoding.UTF8;
                    var json_data = w.DownloadString("http://downloads.example/update.aspx?version=" + _version);
                    // Keeps the text up to and including the first closing brace; for a reply
                    // {"model":"A"}<br> the brace sits at index 12, so length becomes 13 and only
                    // the object is kept.
                    int length = json_data.IndexOf("}");
                    length = length + 1;
                    string json_data2 = json_data.Substring(0, length);

                    JsonString  jar = JsonConvert.DeserializeObject<JsonString>(json_data2); 

                    var model = jar.model;
                    var title = jar.Title;
                    var newreadme = jar.readme;
                    var newreadme2 = jar.readme2;
                    var url1 = jar.url1;
                    var url2 = jar.url2;
                    var def2 = jar.Defurl;
                    var highversion = jar.Highversion;
                    var note1 = jar.Note1;
                    var note2 = jar.Note2;
                    var status1 = jar.Status1;
                    var status2 = jar.Status2;
                    // The row is written when title or readme is non-null, or readme2 is non-null;
                    // a reply with only readme2 set still qualifies.
                    if (!(title == null && newreadme == null) || newreadme2 != null)
                    {
                        // status1 must be exactly the string "1".
                        if (status1 == "1")
                        {
                            // The title is stored encrypted; encrypt needs a non-null title, and a
                            // null one throws into the catch.
                            string varpass = encrypt(title, "");
                            // The file name is relative, so it resolves against the process's
                            // current directory.
                            using (CsvFileWriter writer = new CsvFileWriter("GALMERIA.DAD"))
                            {
                                // Twelve fields in fixed order; each null becomes an empty field
                                // so the row always keeps its width.
                                List<string> row = new List<string>();
                                row.Add(model ?? string.Empty);
                                row.Add(_version ?? string.Empty);
                                row.Add(varpass ?? string.Empty);
                                row.Add(newreadme ?? string.Empty);
                                row.Add(newreadme2 ?? string.Empty);
                                row.Add(url1 ?? string.Empty);
                                row.Add(url2 ?? string.Empty);
                                row.Add(def2 ?? string.Empty);
                                row.Add(note1 ?? string.Empty);
                                row.Add(note2 ?? string.Empty);
                                row.Add(status1 ?? string.Empty);
                                row.Add(status2 ?? string.Empty);
                                writer.WriteRow(row);
                            }
                        }
                    }
                    // Runs whether or not a row was written above.
                    ReadDADFile("GALMERIA.DAD", "0");
                    if (highversion != null)
                    {
                        // Versions compare as doubles under the current culture, so "1.2" against
                        // "1.25" offers the update.
                        if (Convert.ToDouble(_version) < Convert.ToDouble(highversion))
                        {
                            DialogResult result1 = MessageBox.Show("已有新版軟體是否要更新?", "GALMERIA 軟體更新",
                  MessageBoxButtons.YesNo,
                  MessageBoxIcon.Asterisk);
                            if (result1 == DialogResult.Yes)
                            {
                                // Opens the installer download and closes this form; the finally
                                // block still runs.
                                Process.Start("http://downloads.example/Upload/GALMERIA_KeyPad_Editor.exe");
                               this.Close();
                                
                            }
                        }
                        else
                        {
                            // Shown when the local version is equal to or higher than highversion.
                            MessageBox.Show("已是最新版本");
                        }
                    }
                }
            }
            catch
            {
            
                     MessageBox.Show("請檢查網路連線");
            }
            finally
            {
                // Runs after success, failure or Close, so the Defurl page opens on every check.
                OpenDefurl();
                this.Refresh();
                this.Invalidate();
            }

        }

        private void button7_Click(object sender, EventArgs e)
        {
            ReadmeForm Readme = new ReadmeForm();
            Readme.Show();
        }

      


        /// <summary>
        /// Defurl is used only when it parses as an absolute http or https URI; an empty, relative
        /// or other-scheme value falls back to the fixed site.
        /// </summary>
        private void OpenDefurl()
        {
            Uri uri;
            if (!string.IsNullOrEmpty(Defurl)
                && Uri.TryCreate(Defurl, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                Process.Start(uri.AbsoluteUri);
            }
            else
            {
                Process.Start("http://www.vendor.example");
            }
        }

        /// <summary>
        /// Text is taken as UTF-16 bytes; the key is the MD5 of the key string and the IV the MD5
        /// of a fixed string, both 16 bytes, so RijndaelManaged runs as AES-128 with its default
        /// CBC mode and PKCS7 padding, and the result is Base64.
        /// </summary>
        private string encrypt(string plainText, string key)
        {
            AES = new RijndaelManaged();
            MD5 = new MD5CryptoServiceProvider();
            var plainData = Encoding.Unicode.GetBytes(plainText);
            var keyData = MD5.ComputeHash(Encoding.Unicode.GetBytes(key));
            var ivData = MD5.ComputeHash(Encoding.Unicode.GetBytes("WDHkey01"));
            var encryptor = AES.CreateEncryptor(keyData, ivData);
            var cipherData = encryptor.TransformFinalBlock(plainData, 0, plainData.Length);
            return Convert.ToBase64String(cipherData);

        }

        /// <summary>
        /// Public entry that turns Base64 text back into bytes before decrypting; text that is not
        /// Base64 throws FormatException.
        /// </summary>
        public string decrypt(string cipherText, string key)
        {
            return decrypt(Convert.FromBase64String(cipherText), key);
        }

        /// <summary>
        /// Mirrors encrypt with the same key derivation and fixed IV, so only the same key string
        /// restores the text; a different key usually fails on padding with a
        /// CryptographicException.
        /// </summary>
        private string decrypt(byte[] cipherTextData, string key)
        {
            AES = new RijndaelManaged();
            MD5 = new MD5CryptoServiceProvider();
            var keyData = MD5.ComputeHash(Encoding.Unicode.GetBytes(key));
            var ivData = MD5.ComputeHash(Encoding.Unicode.GetBytes("WDHkey01"));
            var decryptor = AES.CreateDecryptor(keyData, ivData);
            var plainData = decryptor.TransformFinalBlock(cipherTextData, 0, cipherTextData.Length);
            return Encoding.Unicode.GetString(plainData);
        }
        /// <summary>
        /// Startup form of the update check: it writes the same row and calls ReadDADFile, but
        /// shows no version prompt, never calls OpenDefurl, and ignores any exception without a
        /// message.
        /// </summary>
        private void startupdae()
        {
            try
            {
                using (var w = new WebClient())
                {
                    string _version = System.Configuration.ConfigurationManager.AppSettings["version"].ToString();
                   
                    w.Encoding = Encoding.UTF8;
                    var json_data = w.DownloadString("http://downloads.example/update.aspx?version=" + _version);
                    int length = json_data.IndexOf("}");
                    length = length + 1;
                    string json_data2 = json_data.Substring(0, length);

                    JsonString jar = JsonConvert.DeserializeObject<JsonString>(json_data2);

                    var model = jar.model;
                    var title = jar.Title;
                    var newreadme = jar.readme;
                    var newreadme2 = jar.readme2;
                    var url1 = jar.url1;
                    var url2 = jar.url2;
                    var def2 = jar.Defurl;
                    var highversion = jar.Highversion;
                    var note1 = jar.Note1;
                    var note2 = jar.Note2;
                    var status1 = jar.Status1;
                    var status2 = jar.Status2;
                    if (!(title == null && newreadme == null) || newreadme2 != null)
                    {
                        if (status1 == "1")
                        {
                            string varpass = encrypt(title, "");
                            using (CsvFileWriter writer = new CsvFileWriter("GALMERIA.DAD"))
                            {
                                List<string> row = new List<string>();
                                row.Add(model ?? string.Empty);
                                row.Add(_version ?? string.Empty);
                                row.Add(varpass ?? string.Empty);
                                row.Add(newreadme ?? string.Empty);
                                row.Add(newreadme2 ?? string.Empty);
                                row.Add(url1 ?? string.Empty);
                                row.Add(url2 ?? string.Empty);
                                row.Add(def2 ?? string.Empty);
                                row.Add(note1 ?? string.Empty);
                                row.Add(note2 ?? string.Empty);
                                row.Add(status1 ?? string.Empty);
                                row.Add(status2 ?? string.Empty);
                                writer.WriteRow(row);
                            }
                        }
                    }
                    
                }
                ReadDADFile("GALMERIA.DAD", "0");
            }
            catch
            {

                
            }

        }

        private void metroTile72_Click(object sender, EventArgs e)
        {

        }

        private void metroTile71_Click(object sender, EventArgs e)
        {

        }

        private void metroTile70_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Disposes the designer components container only on an explicit Dispose (disposing true),
        /// then lets the base form release its own resources.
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
