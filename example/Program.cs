/*
 * Starts the example by loading the texts into Lang.language, or by writing and using the built-in
 * ones when loading fails. It then builds a two-page MonTabControl with no tab headers inside a
 * form and runs the form on the message loop. Every caption is read from Lang.language, so the
 * language step must run before any control is made.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ThumbnaIV_01.Languages;

namespace CarModLib.Example
{
    /// <summary>
    /// Loads the texts, writing the built-in ones on the first start, and shows them on two pages
    /// of a MonTabControl without tab headers; the button turns to the second page.
    /// </summary>
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            // InitLanguage returns false when no file is found and also when one cannot be read,
            // which leaves Lang.language null. GenRescueLanguage writes ./Languages/current.xml,
            // so the folder is created first.
            if (!Lang.InitLanguage())
            {
                Directory.CreateDirectory("./Languages");
                Lang.GenRescueLanguage();
            }

            MonTabControl tabs = new MonTabControl();
            tabs.Dock = DockStyle.Fill;
            tabs.SimpleMode = true;
            TabPage first = new TabPage();
            TabPage second = new TabPage();
            tabs.TabPages.Add(first);
            tabs.TabPages.Add(second);

            Button install = new Button();
            install.Text = Lang.language.L59;
            install.AutoSize = true;
            install.Location = new Point(20, 60);
            install.Click += delegate { tabs.SelectedTab = second; };
            first.Controls.Add(Caption(Lang.language.L49));
            first.Controls.Add(install);
            second.Controls.Add(Caption(Lang.language.L4));

            Form form = new Form();
            form.Text = Lang.language.L49;
            form.ClientSize = new Size(320, 160);
            form.Controls.Add(tabs);
            Application.Run(form);
        }

        private static Label Caption(string text)
        {
            Label l = new Label();
            l.Text = text;
            l.AutoSize = true;
            l.Location = new Point(20, 20);
            return l;
        }
    }
}
