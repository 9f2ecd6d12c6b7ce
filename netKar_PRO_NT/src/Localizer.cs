/*
 * Replaces control texts on forms with strings from a per-culture key=value file, and writes the
 * current texts of registered forms out in that same format, so a saved template can later be
 * loaded as a language file. Keys join the container's Name and the control's Name with "_". Only
 * direct children of the container are visited, and ComboBoxes are skipped both when localizing
 * and when saving. skinButtons separately restyles marked buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace netKar_PRO_NT
{
    class Localizer
    {
        /// <summary>
        /// Only buttons whose BackColor is exactly Red are changed; red becomes the hover colour
        /// and the base turns DimGray, so a second call leaves them as they are.
        /// </summary>
        public static void skinButtons(ContainerControl c)
        {
            foreach (Control control in c.Controls)
            {
                var button = control as Button;
                if (button != null && button.BackColor == Color.Red)
                {
                    button.BackColor = Color.DimGray;
                    button.FlatAppearance.BorderSize = 1;
                    button.FlatAppearance.MouseOverBackColor = Color.Red;
                    button.Font = new Font("Ms Sans Serif", 15, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(0)));
                    button.ForeColor = Color.WhiteSmoke;
                    button.Cursor = Cursors.Hand;
                    button.Height = 30;
                }
            }
        }

        private Hashtable pairs = new Hashtable();//format: WindowName_ElementName=ElementValue
        /// <summary>
        /// Forms whose controls saveTemplate writes out; callers add them.
        /// </summary>
        public List<ContainerControl> templateControlList = new List<ContainerControl>();

        /// <summary>
        /// Splits at the first "=", so values may contain "="; a later line with the same key
        /// overwrites an earlier one, and entries stay across calls.
        /// </summary>
        private void loadLocalizationFile(string culture)
        {
            string filename = Application.StartupPath + "/ntres/languages/" + culture + ".txt";
            if (File.Exists(filename))
            {
                StreamReader input = new StreamReader(filename, true);

                while (!input.EndOfStream)
                {
                    string line = input.ReadLine();
                    if (line.Contains("="))
                    {
                        int equalsPos = line.IndexOf('=');
                        string key = line.Substring(0, equalsPos);
                        string val = line.Substring(equalsPos + 1);
                        pairs[key] = val;
                    }
                }
                input.Close();
            }
        }

        public void localize(ContainerControl f, string culture)
        {
            // Because pairs is never cleared, a key missing from this culture's file keeps the
            // text loaded for an earlier culture.
            loadLocalizationFile(culture);

            foreach (Control control in f.Controls)
            {
                try
                {
                    if (control is ComboBox)
                        continue;
                    // "MainForm" with control "btnStart" looks up "MainForm_btnStart"; the
                    // Hashtable yields null for an absent key, so that control keeps its current
                    // text.
                    var newText = pairs[f.Name + "_" + control.Name] as string;
                    if (newText != null)
                        control.Text = newText;
                }
                catch (Exception)
                { }
            }
        }

        public void saveTemplate(string outFile)
        {
            StreamWriter output = new StreamWriter(outFile);
            foreach (ContainerControl f in templateControlList)
            {
                foreach (Control c in f.Controls)
                {
                    if (c.Tag == "666")
                        continue;
                    if (c is ComboBox)
                        continue;
                    // Writes one Form_Control=Text line per control, replacing any existing
                    // outFile.
                    output.WriteLine(f.Name + "_" + c.Name + "=" + c.Text);
                }
            }
            output.Close();
        }
    }
}
