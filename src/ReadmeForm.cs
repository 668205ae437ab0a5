/*
 * Builds the About text: a first line with the product name and the "version" app setting, then
 * every .DAD file in the working directory is read row by row, and each long enough row adds two
 * lines. The lines are joined into the read-only text box.
 */
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace TALBETO
{
    /// <summary>
    /// The About window: the program's version and the readme text the update check kept in the .DAD
    /// file (its columns 3 and 4).
    /// </summary>
    public class ReadmeForm : Form
    {
        private readonly TextBox txtReadme;

        public ReadmeForm()
        {
            txtReadme = new TextBox();
            txtReadme.Multiline = true;
            txtReadme.ReadOnly = true;
            txtReadme.ScrollBars = ScrollBars.Vertical;
            txtReadme.Dock = DockStyle.Fill;
            Controls.Add(txtReadme);
            Text = "關於";
            ClientSize = new System.Drawing.Size(420, 260);
            StartPosition = FormStartPosition.CenterParent;

            List<string> lines = new List<string>();
            lines.Add(Application.ProductName + " version " + ConfigurationManager.AppSettings["version"]);
            // The search is in the current working directory. With no .DAD file there, only the
            // version line shows.
            foreach (string dad in Directory.GetFiles(".", "*.DAD"))
            {
                List<string> row = new List<string>();
                using (CsvFileReader reader = new CsvFileReader(dad, EmptyLineBehavior.NoColumns))
                {
                    while (reader.ReadRow(row))
                    {
                        // Only rows with five or more columns count, so a four-column row adds
                        // nothing.
                        if (row.Count > 4)
                        {
                            lines.Add(row[3]);
                            lines.Add(row[4]);
                        }
                    }
                }
            }
            // A multiline TextBox breaks lines on "\r\n".
            txtReadme.Text = string.Join("\r\n", lines);
        }
    }
}
