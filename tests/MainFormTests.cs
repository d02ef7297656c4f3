/*
 * Tests MainForm and ChildForm together. Each test writes a document with the helpers, opens it in
 * a child of a shown MainForm, and checks the editor text, the word list, saved files, keys,
 * double-clicks, word search or printing. The constructor resets the static InputMode because
 * every window and every test share it. Dispose clears each child's Modified flag so that closing
 * the main form does not stop to ask about saving. Expected strings are the output of the english0
 * and japanese0 plug-ins for the documents built here.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Kana;
using Xunit;
using static Kana.Tests.Helpers;

namespace Kana.Tests
{
    /// <summary>MainForm and ChildForm as the program joins them, with english0 loaded from the plugin folder.</summary>
    public class MainFormTests : IDisposable
    {
        MainForm main;

        public MainFormTests()
        {
            MainForm.InputMode = false;
            main = new MainForm(EnglishDb);
            main.Show();
        }

        public void Dispose()
        {
            foreach (Form child in main.MdiChildren)
                ((ChildForm)child).Editor.Modified = false;
            main.Dispose();
        }

        // She eats apples. / Tom watched tennis on Sunday at the park. / a line break
        static ArrayList Document()
        {
            // Two sentences, then an sg line break whose kanji is the newline. Sunday and the park
            // carry zokusei 1 and 2, the time and place values of MainForm.Zokusei.
            ArrayList doc = Sentence(1,
                W("n", 1, 120, "彼女", "she"),
                W("v", 2, 201, "食べる", "eat"),
                W("n", 3, 301, "りんご", "apples", jyojitu: 3));
            doc.AddRange(Sentence(2,
                W("n", 1, 130, "トム", "Tom"),
                W("v", 2, 206, "見る", "watch", jisei: 1),
                W("n", 3, 302, "テニス", "tennis", jyojitu: 3),
                W("n", 4, 305, "日曜日", "Sunday", zokusei: 1, jyosi: 2),
                W("n", 5, 303, "公園", "the park", zokusei: 2, jyosi: 1)));
            TangoKouzou nl = W("sg", 0, 0, "\n", "");
            nl.kanji = "\n";
            doc.Add(nl);
            return doc;
        }

        [Fact]
        public void Start_PicksThePluginThatFitsTheDictionary()
        {
            // english.db and japanese.db are each accepted by a different plug-in, so the name
            // shown depends on the dictionary.
            Assert.Equal("English translation(Low level)", main.statusBarPanel1.Text);
            using (MainForm japanese = new MainForm("japanese.db"))
                Assert.Equal("日本語の翻訳（低レベル）", japanese.statusBarPanel1.Text);
        }

        [Fact]
        public void UnmatchedDictionary_ShowsTheMessagesAndOpensUntranslated()
        {
            // Both plug-ins reject french.db, so both messages are shown and no plug-in is loaded.
            using (MainForm none = new MainForm("french.db"))
            {
                Assert.Contains("Dictionary:french.db and Translator:english unmatch!!!", none.statusBarPanel1.Text);
                Assert.Contains("辞書:french.db と 翻訳ルーチン:japanese0 が 異なります", none.statusBarPanel1.Text);
                none.Show();
                ChildForm child = OpenChild(none, WriteDocument(Document()));
                MainForm.InputMode = true;
                child.EditorRefresh(true);
                // With no plug-in the words keep their source text, framed by each st's space and
                // each en's period.
                Assert.Equal(" 彼女食べるりんご. トム見るテニス日曜日公園.\n", child.Editor.Text);
            }
        }

        [Fact]
        public void Open_ShowsSentencesInKanjiModeAndWordsInInputMode()
        {
            ChildForm child = OpenChild(main, WriteDocument(Document()));
            // Kanji mode shows the sentence strings, starting with a lower-case she.
            Assert.Equal(" she eats apples. Tom watched tennis on Sunday at the park.\n", child.Editor.Text);
            main.menuInputMode_Click(null, EventArgs.Empty);
            Assert.True(MainForm.InputMode);
            // Input mode shows the words, where the first word is capitalised.
            Assert.Equal(" She eats apples. Tom watched tennis on Sunday at the park.\n", child.Editor.Text);
            Assert.Equal("eats", ((TangoKouzou)child.bunsyoArray[3]).tango);
            main.menuInputMode_Click(null, EventArgs.Empty);
            Assert.False(MainForm.InputMode);
            // Switching back gives the lower-case sentence text again.
            Assert.StartsWith(" she", child.Editor.Text);
        }

        [Fact]
        public void OpenWeb_LoadsTheWordsAndLeavesTheDocumentUntitled()
        {
            string path = WriteDocument(Document());
            ChildForm child = new ChildForm();
            child.MdiParent = main;
            child.Show();
            // OpenWeb reads from the URI but does not take it as the document's path, so the name
            // stays Untitled.
            child.OpenWeb(null, new Uri(path).AbsoluteUri);
            Assert.Equal("Untitled", child.PathName);
            Assert.Equal(" she eats apples. Tom watched tennis on Sunday at the park.\n", child.Editor.Text);
        }

        [Fact]
        public void Save_WritesTheRecordsBackAndKeepsTheOldFileAsGbak()
        {
            string path = WriteDocument(Document());
            string original = File.ReadAllText(path);
            ChildForm child = OpenChild(main, path);
            child.menuSave_Click(null, EventArgs.Empty);
            // Save copies the existing file to .gbak before writing, so the backup holds the file
            // exactly as it was first written.
            Assert.Equal(original, File.ReadAllText(Path.ChangeExtension(path, ".gbak")));
            string saved = File.ReadAllText(path);
            // The line break is saved as an sg record, with NL where the newline would be.
            Assert.Contains("sg\t0\t0\t0\t", saved);
            Assert.Contains("\tNL\t\tNL\t", saved);

            // Saving the same file with no plug-in loaded writes identical text, so what is saved
            // does not depend on translation.
            using (MainForm untranslated = new MainForm("french.db"))
            {
                untranslated.Show();
                ChildForm again = OpenChild(untranslated, path);
                again.menuSave_Click(null, EventArgs.Empty);
                Assert.Equal(saved, File.ReadAllText(path));
            }
        }

        [Fact]
        public void WordWrapSelectAllAndClose()
        {
            ArrayList doc = Document();
            doc.RemoveAt(doc.Count - 1);    // Mono's RichTextBox selects nothing when the text ends with a line break
            ChildForm child = OpenChild(main, WriteDocument(doc));
            // The first click turns wrapping off; the second turns it back on, and the Popup
            // handler then shows the item checked.
            Invoke(child, "menuWordWrap_Click", null, EventArgs.Empty);
            Assert.False(child.Editor.WordWrap);
            Invoke(child, "menuWordWrap_Click", null, EventArgs.Empty);
            Invoke(child, "menuCharacter_Popup", null, EventArgs.Empty);
            Assert.True(((MenuItem)Field(child, "menuWordWrap")).Checked);
            Assert.Equal("折り返し表示", ((MenuItem)Field(child, "menuWordWrap")).Text);

            Invoke(child, "menuSelectAll_Click", null, EventArgs.Empty);
            Assert.Equal(child.Editor.Text.Length, child.Editor.SelectionLength);

            child.Close();
            // An unmodified document closes without asking anything.
            Assert.True(child.IsDisposed);

            // Yes to saving an untitled document, then Save As cancelled: the window stays.
            ChildForm untitled = new ChildForm();
            untitled.MdiParent = main;
            untitled.Show();
            untitled.OpenWeb(null, new Uri(WriteDocument(doc)).AbsoluteUri);
            untitled.Editor.Modified = true;
            // Two modal windows open in turn: the save question, answered Yes, and then the Save
            // As dialog, answered Cancel.
            Answering(() => untitled.Close(), DialogResult.Yes, DialogResult.Cancel);
            Assert.False(untitled.IsDisposed);
        }

        [Fact]
        public void LeftAndRight_StopOnlyAtSentenceStartsAndLineBreaks()
        {
            ChildForm child = OpenChild(main, WriteDocument(Document()));
            foreach (bool inputMode in new[] { false, true })
            {
                MainForm.InputMode = inputMode;
                child.EditorRefresh(true);
                ArrayList stops = new ArrayList();
                // The expected stops are the offsets of the st and sg entries, as CorrectBunsyo
                // sets them: tangoiti in input mode, buniti in kanji mode.
                foreach (TangoKouzou t in child.bunsyoArray)
                    if (t.kubun == "st" || t.kubun == "sg")
                        stops.Add(inputMode ? t.tangoiti : t.buniti);
                child.Editor.SelectionStart = 0;
                // Right from offset 0 moves to the second stop, a second Right moves to the third,
                // and Left goes back to the second.
                Key(child, Keys.Right);
                Assert.Equal(stops[1], child.Editor.SelectionStart);
                Key(child, Keys.Right);
                Assert.Equal(stops[2], child.Editor.SelectionStart);
                Key(child, Keys.Left);
                Assert.Equal(stops[1], child.Editor.SelectionStart);
            }
        }

        [Fact]
        public void DeleteBackspaceAndReturn_EditTheWordList()
        {
            ChildForm child = OpenChild(main, WriteDocument(Document()));
            MainForm.InputMode = true;
            child.EditorRefresh(true);
            // Taken after the refresh, so later checks compare against the list as it was loaded.
            int count = child.bunsyoArray.Count;

            // Return inserts an "sg" line break, saved as NL.
            child.GenzaiArrayIti = 0;
            // With the current index at 0, Return inserts an sg before the first entry, growing
            // the list by one.
            Key(child, Keys.Return);
            Assert.Equal("sg", ((TangoKouzou)child.bunsyoArray[0]).kubun);
            child.menuSave_Click(null, EventArgs.Empty);
            // The new break is the first record in the saved file.
            Assert.StartsWith("sg\t0\t0\t0\t0\t1\tNL\t\tNL\t", File.ReadAllText(child.PathName));

            // Backspace elsewhere removes the word before.
            child.GenzaiArrayIti = 1;
            // Index 1 is the entry after the new sg, so Backspace removes the sg and the count
            // returns to what it was.
            Key(child, Keys.Back);
            Assert.Equal(count, child.bunsyoArray.Count);
            Assert.Equal("st", ((TangoKouzou)child.bunsyoArray[0]).kubun);

            // Delete on an "st" removes its sentence through its "en".
            child.GenzaiArrayIti = 0;
            // Deleting at the first st removes sentence 1 through its en, which leaves sentence
            // 2's st first.
            Key(child, Keys.Delete);
            Assert.Equal("st", ((TangoKouzou)child.bunsyoArray[0]).kubun);
            Assert.Equal(2, ((TangoKouzou)child.bunsyoArray[0]).tangoNo);

            // Backspace after an "en" removes back to its "st".
            int en = child.bunsyoArray.Count - 2;
            Assert.Equal("en", ((TangoKouzou)child.bunsyoArray[en]).kubun);
            child.GenzaiArrayIti = en + 1;
            Key(child, Keys.Back);
            // Only the sg line break remains, so the editor text is just the newline.
            Assert.Single(child.bunsyoArray);
            Assert.Equal("\n", child.Editor.Text);

            // In kanji mode, Delete at the second sentence's start removes that sentence; Japanese0's
            // sentences are longer than their words, so the caret's offset is not a word offset.
            using (MainForm japanese = new MainForm("japanese.db"))
            {
                japanese.Show();
                ArrayList doc = Sentence(1, W("n", 1, 1, "私[は]", "私"), W("v", 2, 2, "", "読む"));
                doc.AddRange(Sentence(2, W("n", 1, 1, "本[を]", "本"), W("v", 2, 2, "", "書く")));
                child = OpenChild(japanese, WriteDocument(doc));
                MainForm.InputMode = false;
                child.EditorRefresh(true);
                child.Editor.SelectionStart = 0;
                // Right from 0 lands on sentence 2's start; Delete there removes that sentence,
                // leaving sentence 1 and the caret at the end of the text.
                Key(child, Keys.Right);
                Key(child, Keys.Delete);
                Assert.Equal(" 私 は 読みます .", child.Editor.Text);
                Assert.Equal(child.Editor.Text.Length, child.Editor.SelectionStart);
                // Cleared so that disposing this main form does not ask to save.
                child.Editor.Modified = false;
            }
        }

        [Fact]
        public void DoubleClick_SelectsTheWordOpensItsTabAndWritesTheGuide()
        {
            ChildForm child = OpenChild(main, WriteDocument(Document()));
            MainForm.InputMode = true;
            child.EditorRefresh(true);
            // For each word the caret goes one character inside it. The double-click must then
            // select the whole word, choose the tab for its kind, show its sentence with the word
            // in brackets, and make it MainForm.selectedWord. The guide uses the kanji-mode
            // sentence text, so she stays lower case.
            foreach (var c in new[] { new { word = "apples", tab = main.tabNoun, guide = "she eats [apples]." },
                                      new { word = "on Sunday", tab = main.tabTime, guide = "Tom watched tennis [on Sunday] at the park." },
                                      new { word = "at the park", tab = main.tabPlace, guide = "Tom watched tennis on Sunday [at the park]." },
                                      new { word = "eats", tab = main.tabVerb, guide = "she [eats] apples." } })
            {
                // Re-enabled before each double-click, so the final check shows that a
                // double-click past the last word leaves the editor enabled.
                child.Editor.Enabled = true;
                child.Editor.SelectionStart = child.Editor.Text.IndexOf(c.word) + 1;
                Invoke(child, "Editor_MouseDoubleClick", child.Editor, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
                Assert.Equal(c.word, child.Editor.SelectedText);
                Assert.Same(c.tab, main.tabControl1.SelectedTab);
                Assert.Equal(c.guide, main.statusBarPanel2.Text);
                Assert.Equal(c.word, MainForm.selectedWord.tango);
            }
            // After the last word no word is selected.
            child.Editor.Enabled = true;
            child.Editor.SelectionStart = child.Editor.Text.Length;
            Invoke(child, "Editor_MouseDoubleClick", child.Editor, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
            Assert.True(child.Editor.Enabled);
        }

        [Fact]
        public void WordSearch_SelectsEachUnconfirmedWordThenEnablesTheEditor()
        {
            ChildForm child = OpenChild(main, WriteDocument(Document()));
            MainForm.InputMode = true;
            child.EditorRefresh(true);
            // WordSearch visits the words in document order and disables the editor while a word
            // is selected. Case is ignored because input mode shows She capitalised.
            string[] words = { "she", "eats", "apples", "Tom", "watched", "tennis", "on Sunday", "at the park" };
            foreach (string word in words)
            {
                child.WordSearch();
                Assert.False(child.Editor.Enabled);
                Assert.Equal(word, child.Editor.SelectedText, StringComparer.OrdinalIgnoreCase);
            }
            // The last word found is at the park, so the place tab is still selected.
            Assert.Same(main.tabPlace, main.tabControl1.SelectedTab);
            // One more call after the last word enables the editor, returns to the sentence tab,
            // and leaves GenzaiArrayIti at the list's count, one past the end.
            child.WordSearch();
            Assert.True(child.Editor.Enabled);
            Assert.Same(main.tabSentence, main.tabControl1.SelectedTab);
            Assert.Equal(child.bunsyoArray.Count, child.GenzaiArrayIti);
        }

        [Fact]
        public void Print_Gives30RowsAPageAndStartsAgainFromPage1()
        {
            // 40 sentences, each followed by a line break, plus a final sentence holding a
            // 303-character word. Wrapping that word gives more printed rows than editor lines and
            // more than one page of 30.
            ArrayList doc = new ArrayList();
            for (int i = 1; i <= 40; i++)
            {
                doc.AddRange(Sentence(i, W("n", 1, 110, "私", "I"), W("v", 2, 201, "食べる", "eat"), W("n", 3, 301, "りんご", "apples", jyojitu: 3)));
                TangoKouzou nl = W("sg", 0, 0, "\n", "");
                nl.kanji = "\n";
                doc.Add(nl);
            }
            doc.AddRange(Sentence(41, W("n", 1, 130, "トム", "Tom" + new string('m', 300))));
            ChildForm child = OpenChild(main, WriteDocument(doc));
            PrintDocument document = (PrintDocument)Field(child, "printDocument1");
            // The document is printed twice to show that the second run starts again from page 1.
            // Pages are the rows divided by 30, rounded up: 61 rows give (61 + 29) / 30 = 3 pages.
            for (int run = 0; run < 2; run++)
            {
                PreviewPrintController preview = new PreviewPrintController();
                document.PrintController = preview;
                document.Print();
                // Read after printing, when lines holds the rows laid out for the pages.
                int rows = ((System.Collections.Specialized.StringCollection)Field(child, "lines")).Count;
                Assert.True(rows > child.Editor.Lines.Length && rows > 30);
                Assert.Equal((rows + 29) / 30, preview.GetPreviewPageInfo().Length);
            }
        }
    }
}
