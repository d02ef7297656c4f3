/*
 * Test helpers that build documents as lists of TangoKouzou records, load a plug-in by file name,
 * and drive the windows along the program's own paths. Documents always go through a real save and
 * open: WriteDocument saves with ChildForm's own save handler, and OpenChild reads the file into
 * an MDI child. Invoke and Field reach handlers and fields by reflection, and Answering closes the
 * modal windows a call opens. Parallel runs are switched off for the assembly because tests share
 * MainForm's static fields and the application's open forms.
 */
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Kana;
using Plugin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Kana.Tests
{
    /// <summary>Documents, plug-ins and windows as the program joins them.</summary>
    static class Helpers
    {
        /// <summary>
        /// Found the way MainForm finds its own folder, so the tests use the english.db and plugin
        /// folder that sit beside the program's assembly.
        /// </summary>
        public static string ProgramDir = Path.GetDirectoryName(typeof(MainForm).Assembly.Location);
        public static string EnglishDb = Path.Combine(ProgramDir, "english.db");

        public static TangoKouzou W(string kubun, int kubunNo, int tangoNo, string tango, string genkei,
            int jyojitu = 0, int hitei = 0, int gimon = 0, int zokusei = 0, int jisei = 0, int jyosi = 0, int placedetail = 0)
        {
            // Clear runs before any field is set, so fields not listed keep the values Clear gives
            // them; kanji is left to the caller, and tangotyou follows tango's length.
            TangoKouzou t = new TangoKouzou();
            t.Clear();
            t.kubun = kubun; t.kubunNo = kubunNo; t.tangoNo = tangoNo; t.tango = tango; t.genkei = genkei;
            t.tangotyou = tango.Length; t.jyojitu = jyojitu; t.hitei = hitei; t.gimon = gimon;
            t.zokusei = zokusei; t.jisei = jisei; t.jyosi = jyosi; t.placedetail = placedetail;
            return t;
        }

        // st (sentence number n), the words, en "."
        public static ArrayList Sentence(int n, params TangoKouzou[] words)
        {
            ArrayList list = new ArrayList();
            // The st carries the sentence number in tangoNo and a single space as text. The en
            // gets kubunNo one past the last word, so Sentence(1, a, b, c) is st, a, b, c, en,
            // with en.kubunNo 4.
            list.Add(W("st", 0, n, " ", " "));
            list.AddRange(words);
            list.Add(W("en", words.Length + 1, 0, ".", "."));
            return list;
        }

        public static IPlugin LoadPlugin(string dll, string dictionary)
        {
            string path = Path.Combine(ProgramDir, "plugin", dll);
            foreach (Type type in Assembly.LoadFrom(path).GetExportedTypes())
            {
                if (typeof(IPlugin).IsAssignableFrom(type))
                {
                    IPlugin plugin = (IPlugin)Activator.CreateInstance(type);
                    // Fails the test at once if the plug-in rejects the dictionary, so a caller
                    // never receives a plug-in that refused it.
                    Assert.Equal("", plugin.Initialize(dictionary, path));
                    return plugin;
                }
            }
            // Reached only when the DLL exports no IPlugin type; the message is the file name.
            throw new InvalidOperationException(dll);
        }

        public static ArrayList Translate(IPlugin plugin, ArrayList doc)
        {
            // Translate may replace the list through ref; the caller's variable still refers to
            // the list it passed, so the returned list is the one to read.
            plugin.Translate(ref doc);
            return doc;
        }

        // The translated words (tango) of a document, spacing left out.
        public static string[] Words(ArrayList doc)
        {
            ArrayList words = new ArrayList();
            // st and sp are dropped, but en and sg are kept, so each sentence ends with its
            // period.
            foreach (TangoKouzou t in doc)
                if (t.kubun != "sp" && t.kubun != "st")
                    words.Add(t.tango);
            return (string[])words.ToArray(typeof(string));
        }

        // Writes the records as ChildForm's Save does, through a ChildForm with no window.
        public static string WriteDocument(ArrayList words)
        {
            // A GUID in the name keeps separate runs from writing to the same file; the files stay
            // in the temp folder.
            string path = Path.Combine(Path.GetTempPath(), "kana-" + Guid.NewGuid().ToString("N") + ".gtxt");
            ChildForm writer = new ChildForm();
            // With bunsyoArray and PathName set, the save handler writes the same format that Open
            // reads back.
            writer.bunsyoArray = words;
            writer.PathName = path;
            writer.menuSave_Click(null, EventArgs.Empty);
            writer.Dispose();
            return path;
        }

        public static ChildForm OpenChild(MainForm main, string path)
        {
            ChildForm child = new ChildForm();
            child.MdiParent = main;
            child.Show();
            child.Open(null, path);
            return child;
        }

        public static void Key(ChildForm child, Keys key)
        {
            // The key handler runs by reflection with the editor as sender, with no real keystroke
            // involved.
            Invoke(child, "Editor_KeyDown", child.Editor, new KeyEventArgs(key));
        }

        // Runs the call, closing each modal window it opens (a message box, a file dialog) with the next answer.
        public static void Answering(Action call, params DialogResult[] answers)
        {
            int next = 0;
            // A WinForms Timer ticks on this thread, so its handler runs only while the call pumps
            // messages, as a modal dialog does. Each tick answers at most one modal form.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form form in Application.OpenForms)
                        if (form.Modal && next < answers.Length)
                        {
                            // Setting DialogResult on a modal form closes it and becomes the value
                            // its ShowDialog returns.
                            form.DialogResult = answers[next++];
                            break;
                        }
                };
                timer.Start();
                call();
            }
            // Fails if fewer modal windows were answered than answers were given.
            Assert.Equal(answers.Length, next);
        }

        public static object Invoke(object target, string method, params object[] args)
        {
            // GetMethod returns null for an unknown name, so a misspelt name ends in a
            // NullReferenceException here.
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static object Field(object target, string name)
        {
            // Only non-public instance fields are searched.
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }
    }
}
