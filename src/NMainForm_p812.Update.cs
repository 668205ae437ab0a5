/*
 * Event handlers on the main form that launch installed modules, check a web service for updates,
 * and load layout templates from the menu. The update check (button8_Click, and startupdae without
 * prompts) downloads a reply and keeps text only up to the first closing brace. It deserializes
 * that into JsonString, and when Status1 is "1" writes one CSV row, with the title encrypted by
 * encrypt, to a data file that ReadDADFile then reloads. encrypt and decrypt share the AES and MD5
 * members and derive the key and IV the same way, so text can only be read back with the same
 * passphrase. Each template menu item runs the same steps: OpenFile, hide pictureBox2, ReadFile on
 * the template, set the layout combo boxes, then simulate a click on btnmodel.
 */
namespace TALBETO {
    #region Using directives

    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Diagnostics;
    using System.Net;
    using System.Net.Sockets;
    using System.Resources;
    using System.Security.Cryptography;
    using System.Text;
    using System.Linq;
    using System.Windows.Forms;
    using MetroFramework.Forms;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Converters;
    using System.Security;
    using Microsoft.Win32;
    #endregion
    public partial class NMainForm_p812 : MetroFramework.Forms.MetroForm
    {
        /// <summary>
        /// Opens a new ReadmeForm without blocking; each click creates another window, as
        /// button7_Click also does.
        /// </summary>
        private void metroTile44_Click(object sender, EventArgs e)
        {//說明
            var setting = new ReadmeForm();
            setting.Show();
        }

        /// <summary>
        /// Lists the DisplayName of every per-user uninstall entry in listBox1, checks whether the
        /// model chosen in comboModel is among them, and either starts its shortcut or offers to
        /// open the download pages.
        /// </summary>
        private void metroTile45_Click(object sender, EventArgs e)
        {//啟動軟體
            string reg_name = "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
            // Only the current user's hive is read, so entries registered under LocalMachine do
            // not appear in listBox1.
            using (RegistryKey reg_key = Registry.CurrentUser.OpenSubKey(reg_name))
            {
                // OpenSubKey returns null when the key is absent; the if guards the whole foreach,
                // so the list is then left unchanged.
                if (reg_key != null)
                foreach (string subItemName in reg_key.GetSubKeyNames())
                {
                    // Items are appended without clearing listBox1, so each click adds the names
                    // again; the Contains check below is unaffected by the repeats.
                    using (RegistryKey subItem = reg_key.OpenSubKey(subItemName))
                    {
                        // GetValue returns null for a missing value, so entries without a
                        // DisplayName are skipped.
                        if (subItem.GetValue("DisplayName") != null)
                        {
                            listBox1.Items.Add(subItem.GetValue("DisplayName"));
                        }
                    }
                }
            }

            string mm="";
            // Only indexes 1 to 3 map to a model name; any other selection keeps the initial value
            // of mm.
            switch (comboModel.SelectedIndex)
            {
                case 1:
                    mm = "GALMERIA DO-5685";                    
                    break;
                case 2:
                    mm = "GALMERIA EZ-5645S";
                    break;
                case 3:
                    mm = "GALMERIA EZ-L824";
                    break;
            }
            // Matches only when a registry DisplayName equals mm exactly, including case and
            // spacing.
            if (listBox1.Items.Contains(mm))
            {
                // SpecialFolder.Programs is the user's Start Menu Programs folder; the path
                // appends two fixed subfolders and the model name with the .appref-ms extension,
                // and Process.Start opens it through its file association.
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Programs);            
                string publishPath = path + @"\" + "GALMERIA" + @"\" + "Protocol"+@"\"+mm + ".appref-ms";                
                Process.Start(publishPath);              
            }
            else
            {
                label1.Text = mm + " 未安裝";
                // On No, nothing more happens; on Yes, the same index is switched on again to pick
                // a download.
                DialogResult result = MessageBox.Show("該模組未安裝，是否安裝該組?", "GALMERIA 軟體更新", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    // Each case first opens Defurl if IsWebUrl accepts it, otherwise a fixed
                    // fallback site, and then opens the model's installer URL; default does
                    // nothing.
                    switch (comboModel.SelectedIndex)
                    {
                        case 1:
                            if (IsWebUrl(Defurl))
                            {
                                Process.Start(Defurl);
                            }
                            else
                            {
                                Process.Start("http://www.vendor.example");
                            }    
                            // Process.Start with an http URL hands it to the default browser,
                            // which performs the download.
                            Process.Start("http://www.software.example/Upload/GALMERIA_DO-5685.exe");                        
                            break;
                        case 2:
                            if (IsWebUrl(Defurl))
                            {
                                Process.Start(Defurl);
                            }
                            else
                            {
                                Process.Start("http://www.vendor.example");
                            }    
                            Process.Start("http://www.software.example/Upload/GALMERIA_EZ-5645SV2.exe");
                            break;
                        case 3:
                            if (IsWebUrl(Defurl))
                            {
                                Process.Start(Defurl);
                            }
                            else
                            {
                                Process.Start("http://www.vendor.example");
                            }    
                            Process.Start("http://www.software.example/Upload/GALMERIA_EZ-L824F.exe");
                            break;
                        default:
                            
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Manual update check: fetches the server reply, may rewrite the data file, reloads it,
        /// and offers to update when the server's version is higher.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    // A missing "version" key makes the indexer return null, so ToString throws
                    // and the catch below shows the network message.
                    string currVer = System.Configuration.ConfigurationManager.AppSettings["version"].ToString();
                    wc.Encoding = System.Text.Encoding.UTF8;
                    // The query sends the current version plus a fixed name parameter; startupdae
                    // sends the version only.
                    string webdata = wc.DownloadString(@"http://www.software.example/update.aspx?version=" + currVer + "&name=KP21");
                    // Keeps text up to and including the first '}', so the object must be flat.
                    // For example, "{\"model\":\"A\"}<html>" gives IndexOf 12, index 13, and
                    // exactly the object. With no '}', index is 0 and the substring is empty.
                    int index = webdata.IndexOf("}") + 1;

                    string vvv = webdata.Substring(0, index);

                    // 将字符串转换回值
                    JsonString tmpmodel = JsonConvert.DeserializeObject<JsonString>(vvv);

                    string model = tmpmodel.model;
                    string Title = tmpmodel.Title;
                    string readme = tmpmodel.readme;
                    string readme2 = tmpmodel.readme2;
                    string url1 = tmpmodel.url1;//載點1
                    string url2 = tmpmodel.url2;//載點2
                    string Defurl = tmpmodel.Defurl;//預設官網
                    string Highversion = tmpmodel.Highversion;//最高版本
                    string Note1 = tmpmodel.Note1;//公告
                    string Note2 = tmpmodel.Note2;//公告2
                    string Status1 = tmpmodel.Status1;
                    string Status2 = tmpmodel.Status2;
                    // A row is written only when at least one of Title, readme or readme2 is
                    // present and Status1 is exactly "1".
                    if (Title != null || readme != null || readme2 != null)
                    {
                        if (Status1 == "1")
                        {
                            var original = Title;
                            var passPhrase = "";
                            // If Title is null here, Encoding.Unicode.GetBytes throws inside
                            // encrypt, and the catch shows the network message.
                            var encrypted = encrypt(original, passPhrase);

                            // Column order is model, current version, encrypted title, readme,
                            // readme2, url1, url2, Defurl, Note1, Note2, Status1, Status2;
                            // anything parsing this file must keep the same order.
                            using (CsvFileWriter writer = new CsvFileWriter("GALMERIA.DAD"))
                            {
                            var rec = new List<string>();
                            // Null fields become empty cells, so the row always has twelve
                            // columns.
                            rec.Add(model ?? string.Empty);
                            rec.Add(currVer ?? string.Empty);
                            rec.Add(encrypted ?? string.Empty);
                            rec.Add(readme ?? string.Empty);
                            rec.Add(readme2 ?? string.Empty);
                            rec.Add(url1 ?? string.Empty);
                            rec.Add(url2 ?? string.Empty);
                            rec.Add(Defurl ?? string.Empty);
                            rec.Add(Note1 ?? string.Empty);
                            rec.Add(Note2 ?? string.Empty);
                            rec.Add(Status1 ?? string.Empty);
                            rec.Add(Status2 ?? string.Empty);
                            writer.WriteRow(rec);
                            }
                        }
                    }
                    // Runs whether or not a row was written, so it loads whatever the file already
                    // holds.
                    ReadDADFile("GALMERIA.DAD", "0");

                    if (Highversion != null)
                    {
                        // Versions are compared as decimal numbers, so "1.10" reads as 1.1 and
                        // ranks below "1.2". Non-numeric text throws FormatException and goes to
                        // the catch.
                        if (Convert.ToDouble(currVer) < Convert.ToDouble(Highversion))
                        {
                            DialogResult result = MessageBox.Show("已有新版軟體是否要更新?", "GALMERIA 軟體更新", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                            if (result == System.Windows.Forms.DialogResult.Yes)
                            {
                                // Opens the installer download, then closes this form; the finally
                                // block still runs afterwards.
                                Process.Start("http://www.software.example/Upload/GALMERIA_KeyPad_Editor.exe");
                                this.Close();
                            }
                        }
                        else
                        {
                            MessageBox.Show("已是最新版本");
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Every exception, including parse and file errors, produces this one message
                // asking the user to check the network connection.
                MessageBox.Show("請檢查網路連線");
            }
            finally
            {
                // Runs after success, failure or Close. Defurl here is the form's member, because
                // the local Defurl is scoped inside the try, so the member's value decides which
                // site opens. Refresh and Invalidate then repaint the form.
                if(IsWebUrl(Defurl))
                {
                    Process.Start(Defurl);
                }
                else
                {
                    Process.Start("http://www.vendor.example");
                }    
                Refresh();
                Invalidate();
            }
        }

        private void button7_Click(object sender, EventArgs e)
        {
            var setting = new ReadmeForm();
            setting.Show();
        }

        private static bool IsWebUrl(string value)
        {
            Uri uri;
            return !string.IsNullOrEmpty(value)
                && Uri.TryCreate(value, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps);
        }
        /// <summary>
        /// Replaces the shared AES and MD5 members on each call. Key and IV are each the 16-byte
        /// MD5 hash of UTF-16 text, so AES runs with a 128-bit key. The result is Base64; for
        /// example, a 5-character title gives 10 bytes, padded to 16, which is 24 Base64
        /// characters.
        /// </summary>
        private string encrypt(string plainText, string key)
        {
            AES = new System.Security.Cryptography.RijndaelManaged();
            MD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();

            // UTF-16 gives two bytes per character; decrypt decodes with the same encoding.
            byte[] plainByteArray = System.Text.Encoding.Unicode.GetBytes(plainText);

            //Set secret key.
            byte[] KeyArray = MD5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(key));

            //Set initialization vector.
            byte[] ivArray = MD5.ComputeHash(System.Text.Encoding.Unicode.GetBytes("WDHkey01"));

            //Create an AES encryptor from the key and IV.
            ICryptoTransform cTransform = AES.CreateEncryptor(KeyArray, ivArray);

            //Transform the specified region of bytes array to resultArray
            byte[] ResultArray = cTransform.TransformFinalBlock(plainByteArray, 0, plainByteArray.Length);

            //Return the encrypted data into unreadable string format
            return Convert.ToBase64String(ResultArray);
        }


        /// <summary>
        /// Base64-decodes and delegates to the byte overload; malformed Base64 throws
        /// FormatException.
        /// </summary>
        public string decrypt(string cipherText, string key)
        {
            return decrypt(Convert.FromBase64String(cipherText), key);
        }

        /// <summary>
        /// Mirrors encrypt step by step, so a different passphrase yields a different key and
        /// usually fails with a CryptographicException on padding.
        /// </summary>
        private string decrypt(byte[] cipherTextData, string key)
        {
            AES = new System.Security.Cryptography.RijndaelManaged();
            MD5 = new System.Security.Cryptography.MD5CryptoServiceProvider();


            //Set secret key.
            byte[] KeyArray = MD5.ComputeHash(System.Text.Encoding.Unicode.GetBytes(key));
            //Set initialization vector.
            byte[] ivArray = MD5.ComputeHash(System.Text.Encoding.Unicode.GetBytes("WDHkey01"));

            //Create an AES decryptor from the key and ivArray.
            ICryptoTransform cTransform = AES.CreateDecryptor(KeyArray, ivArray);

            //Transform the specified region of bytes array to resultArray
            byte[] ResultArray = cTransform.TransformFinalBlock(cipherTextData, 0, cipherTextData.Length);

            // Decoded as UTF-16 to match the encoding used in encrypt.
            return System.Text.Encoding.Unicode.GetString(ResultArray);
        }




        /// <summary>
        /// Silent variant of the update check: no name parameter, no version prompt and no browser
        /// launch, and every exception is swallowed.
        /// </summary>
        private void startupdae()
        {
            try
            {
                using (WebClient wc = new WebClient())
                {
                    string currVer = System.Configuration.ConfigurationManager.AppSettings["version"].ToString();
                    wc.Encoding = System.Text.Encoding.UTF8;
                    // Unlike button8_Click, the request carries no name parameter.
                    string webdata = wc.DownloadString(@"http://www.software.example/update.aspx?version=" + currVer);
                    int index = webdata.IndexOf("}") + 1;

                    string vvv = webdata.Substring(0, index);
                    // 将字符串转换回值
                    JsonString tmpmodel = JsonConvert.DeserializeObject<JsonString>(vvv);
                    string model = tmpmodel.model;
                    string Title = tmpmodel.Title;
                    string readme = tmpmodel.readme;
                    string readme2 = tmpmodel.readme2;
                    string url1 = tmpmodel.url1;//載點1
                    string url2 = tmpmodel.url2;//載點2
                    string Defurl = tmpmodel.Defurl;//預設官網
                    string Highversion = tmpmodel.Highversion;//最高版本
                    string Note1 = tmpmodel.Note1;//公告
                    string Note2 = tmpmodel.Note2;//公告2
                    string Status1 = tmpmodel.Status1;
                    string Status2 = tmpmodel.Status2;

                    // Same write condition and column order as in button8_Click, so both produce
                    // the same row layout.
                    if (Title != null || readme != null || readme2 != null)
                    {
                        if (Status1 == "1")
                        {
                            var original = Title;
                            var passPhrase = "";
                            var encrypted = encrypt(original, passPhrase);

                            using (CsvFileWriter writer = new CsvFileWriter("GALMERIA.DAD"))
                            {
                                var rec = new List<string>();
                                rec.Add(model ?? string.Empty);
                                rec.Add(currVer ?? string.Empty);
                                rec.Add(encrypted ?? string.Empty);
                                rec.Add(readme ?? string.Empty);
                                rec.Add(readme2 ?? string.Empty);
                                rec.Add(url1 ?? string.Empty);
                                rec.Add(url2 ?? string.Empty);
                                rec.Add(Defurl ?? string.Empty);
                                rec.Add(Note1 ?? string.Empty);
                                rec.Add(Note2 ?? string.Empty);
                                rec.Add(Status1 ?? string.Empty);
                                rec.Add(Status2 ?? string.Empty);
                                writer.WriteRow(rec);
                            }
                        }
                    }
                }
                // Inside the try, so a failed download or parse skips the reload.
                ReadDADFile("GALMERIA.DAD", "0");
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Empty handler; clicking this menu item does nothing.
        /// </summary>
        private void NewToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Template items set the combo boxes after ReadFile, so these selections are in place when
        /// btnmodel's click handler runs. Here metroComboBox1 index 0 gives the 1*3 layout noted
        /// above.
        /// </summary>
        private void toolStripMenuItem2_Click(object sender, EventArgs e)
        {//1*3
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 0;
            btnmodel.PerformClick();
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)
        {//1*4
            // Same steps with metroComboBox1 index 1; metroComboBox2 keeps its current selection.
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 1;
            btnmodel.PerformClick();
        }

        /// <summary>
        /// Two-row items use metroComboBox1 index 2 and set metroComboBox2 to the column count
        /// minus one: 2*1 gives index 0.
        /// </summary>
        private void x1ToolStripMenuItem_Click(object sender, EventArgs e)
        {//2*1
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 2;
            metroComboBox2.SelectedIndex = 0;
            btnmodel.PerformClick();
        }

        private void x2ToolStripMenuItem_Click(object sender, EventArgs e)
        {//2*2
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 2;
            metroComboBox2.SelectedIndex = 1;
            btnmodel.PerformClick();
        }
        /// <summary>
        /// 2*3 gives metroComboBox2 index 2, following the count-minus-one rule.
        /// </summary>
        private void x3ToolStripMenuItem_Click(object sender, EventArgs e)
        {//2*3
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 2;
            metroComboBox2.SelectedIndex = 2;
            btnmodel.PerformClick();
        }
        private void x2ToolStripMenuItem1_Click(object sender, EventArgs e)
        {//2*4
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 2;
            metroComboBox2.SelectedIndex = 3;
            btnmodel.PerformClick();
        }

        private void x3ToolStripMenuItem1_Click(object sender, EventArgs e)
        {//2*5
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 2;
            metroComboBox2.SelectedIndex = 4;
            btnmodel.PerformClick();
        }

        /// <summary>
        /// 2*6 gives metroComboBox2 index 5.
        /// </summary>
        private void x4ToolStripMenuItem_Click(object sender, EventArgs e)
        {//2*6
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 2;
            metroComboBox2.SelectedIndex = 5;
            btnmodel.PerformClick();
        }

        private void x3ToolStripMenuItem2_Click(object sender, EventArgs e)
        {//2*7
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 2;
            metroComboBox2.SelectedIndex = 6;
            btnmodel.PerformClick();
        }

        private void x4ToolStripMenuItem1_Click(object sender, EventArgs e)
        {//2*8
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 2;
            metroComboBox2.SelectedIndex = 7;
            btnmodel.PerformClick();
        }
        /// <summary>
        /// Three-row items use metroComboBox1 index 3, with metroComboBox2 set the same way: 3*1
        /// gives index 0.
        /// </summary>
        private void x1ToolStripMenuItem1_Click(object sender, EventArgs e)
        {//3*1
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 3;
            metroComboBox2.SelectedIndex = 0;
            btnmodel.PerformClick();
        }

        private void x2ToolStripMenuItem2_Click(object sender, EventArgs e)
        {//3*2
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 3;
            metroComboBox2.SelectedIndex = 1;
            btnmodel.PerformClick();
        }

        private void x3ToolStripMenuItem3_Click(object sender, EventArgs e)
        {//3*3
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 3;
            metroComboBox2.SelectedIndex = 2;
            btnmodel.PerformClick();
        }

        private void x2ToolStripMenuItem3_Click(object sender, EventArgs e)
        {//3*4
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 3;
            metroComboBox2.SelectedIndex = 3;
            btnmodel.PerformClick();
        }

        /// <summary>
        /// 3*5 gives metroComboBox2 index 4.
        /// </summary>
        private void x3ToolStripMenuItem4_Click(object sender, EventArgs e)
        {//3*5
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 3;
            metroComboBox2.SelectedIndex = 4;
            btnmodel.PerformClick();
        }

        private void x3ToolStripMenuItem5_Click(object sender, EventArgs e)
        {//3*6
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 3;
            metroComboBox2.SelectedIndex = 5;
            btnmodel.PerformClick();
        }

        private void x4ToolStripMenuItem2_Click(object sender, EventArgs e)
        {//3*7
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 3;
            metroComboBox2.SelectedIndex = 6;
            btnmodel.PerformClick();
        }

        /// <summary>
        /// Same steps with metroComboBox1 index 3 and metroComboBox2 index 7, one step past the 3*7
        /// item above.
        /// </summary>
        private void x4ToolStripMenuItem3_Click(object sender, EventArgs e)
        {
            OpenFile();
            pictureBox2.Visible = false;
            ReadFile("Template_1.DAT", "0");
            metroComboBox1.SelectedIndex = 3;
            metroComboBox2.SelectedIndex = 7;
            btnmodel.PerformClick();
        }
    }
}
