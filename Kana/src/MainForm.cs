/*
 * Starts the program and runs its MDI main window. Main takes the dictionary path from the first
 * argument, or uses english.db beside the executable. The constructor loads a table that renames
 * menu captions, then picks the first plug-in in the plugin folder whose Initialize accepts that
 * dictionary. The menu handlers open documents in ChildForm windows and pass word search and mode
 * switches to the active child. Static fields hold state that every window shares, chiefly
 * InputMode, which decides whether a child lays out its text by word or by sentence. The remaining
 * public methods copy, re-offset and cut sentences out of ArrayLists of TangoKouzou records.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Plugin;

namespace Kana
{
    /// <summary>
    /// The program's MDI window: it loads the translation plug-ins, opens documents in ChildForm
    /// windows and holds what they share (the font, the input mode, the selected word).
    /// </summary>
    public class MainForm : System.Windows.Forms.Form
    {
        // 文中での単語の役割（入力モードの書体）
        public enum Jisei { shugo = 1, main, jutugo, sub }
        // 否定表現
        public enum hitei { hitei = 1 }
        // 確定文節区分
        public enum kakuteihantei { kakuteizumi = 1 }
        // 名詞の属性
        public enum Zokusei { time = 1, place = 2 }

        public static Font targetFont = new Font("Microsoft Sans Serif", 16.2F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));
        public static bool isRightToLeftT = false;
        public static string CurrentDir = "";
        public static string LASTIO = "";
        public static bool InputMode = false;       // true: 単語ごと（入力モード）、false: 文ごと（漢字モード）
        public static int KubunNo;
        /// <summary>
        /// Static, so the word last stored by any window is visible to all of them; the tests read
        /// it after a double-click in a ChildForm.
        /// </summary>
        public static TangoKouzou selectedWord;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuFile;
        private System.Windows.Forms.MenuItem menuOpen;
        private System.Windows.Forms.MenuItem menuOpenWeb;
        private System.Windows.Forms.MenuItem menuExit;
        private System.Windows.Forms.MenuItem menuEdit;
        private System.Windows.Forms.MenuItem menuWordSearch;
        private System.Windows.Forms.MenuItem menuCharacter;
        private System.Windows.Forms.MenuItem menuInputMode;
        public System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.TabPage tabSentence;
        public System.Windows.Forms.TabPage tabNoun;
        public System.Windows.Forms.TabPage tabTime;
        public System.Windows.Forms.TabPage tabPlace;
        public System.Windows.Forms.TabPage tabAdjective;
        public System.Windows.Forms.TabPage tabAdverb;
        public System.Windows.Forms.TabPage tabVerb;
        public System.Windows.Forms.TabPage tabMisc;
        private System.Windows.Forms.StatusBar statusBar1;
        public System.Windows.Forms.StatusBarPanel statusBarPanel1;   // 翻訳プラグインの名前
        public System.Windows.Forms.StatusBarPanel statusBarPanel2;   // 案内文

        private IPlugin plugin;                     // 辞書に合った翻訳プラグイン、なければ null
        /// <summary>
        /// Maps a ChildForm menu caption to the caption used here; it stays empty when menutext.txt
        /// is absent.
        /// </summary>
        private Hashtable textTable = new Hashtable();

        [STAThread]
        static void Main(string[] args)
        {
            // A first argument replaces the default english.db in the program folder; any further
            // arguments are ignored.
            string dictionary = args.Length > 0 ? args[0] : Path.Combine(ProgramDir, "english.db");
            Application.Run(new MainForm(dictionary));
        }

        // Kana.exe のあるフォルダ
        static string ProgramDir
        {
            // Assembly.Location is the full path of the assembly file, so this is the folder
            // holding the executable, not the current working directory.
            get { return Path.GetDirectoryName(typeof(MainForm).Assembly.Location); }
        }

        public MainForm(string dictionary)
        {
            InitializeComponent();
            // CurrentDir is where the open dialog starts; LASTIO starts as an Untitled path inside
            // it.
            CurrentDir = ProgramDir;
            LASTIO = Path.Combine(CurrentDir, "Untitled");

            // ChildForm のメニューの表記を MainForm の表記に置き換える表
            string tablePath = Path.Combine(ProgramDir, "menutext.txt");
            if (File.Exists(tablePath))
            {
                foreach (string line in File.ReadAllLines(tablePath, Encoding.UTF8))
                {
                    // Only lines with exactly one tab count: "A\tB" maps A to B, while "A\tB\tC"
                    // splits into three parts and is dropped. A later line with the same key
                    // overwrites an earlier one.
                    string[] parts = line.Split('\t');
                    if (parts.Length == 2)
                        textTable[parts[0]] = parts[1];
                }
            }
            // Called after InitializeComponent because LoadPlugin writes to statusBarPanel1, which
            // must already exist.
            LoadPlugin(dictionary);
        }

        // plugin フォルダの DLL から、辞書に合う最初のプラグインを選ぶ
        private void LoadPlugin(string dictionary)
        {
            // Gathers the answer of every plug-in that rejects the dictionary, each followed by a
            // space, so they can be shown when none fits.
            string messages = "";
            string pluginDir = Path.Combine(ProgramDir, "plugin");
            // Without a plugin folder there are no candidates: plugin stays null and the status
            // bar ends up empty.
            string[] dlls = Directory.Exists(pluginDir) ? Directory.GetFiles(pluginDir, "*.dll") : new string[0];
            // Ordinal sorting fixes the order of the search whatever order the file system lists
            // the DLLs in, so when two DLLs accept the dictionary, the path that sorts first
            // always wins.
            Array.Sort(dlls, StringComparer.Ordinal);
            foreach (string dll in dlls)
            {
                foreach (Type type in Assembly.LoadFrom(dll).GetExportedTypes())
                {
                    // Only concrete classes that implement IPlugin are tried;
                    // Activator.CreateInstance needs a public parameterless constructor on each.
                    if (!type.IsClass || type.IsAbstract || !typeof(IPlugin).IsAssignableFrom(type))
                        continue;
                    IPlugin candidate = (IPlugin)Activator.CreateInstance(type);
                    // Initialize returns an empty string to accept the dictionary and a message
                    // otherwise. The first acceptance returns at once, so no later type is ever
                    // instantiated.
                    string answer = candidate.Initialize(dictionary, dll);
                    if (answer == "")
                    {
                        plugin = candidate;
                        statusBarPanel1.Text = candidate.Name;
                        return;
                    }
                    messages += answer + " ";
                }
            }
            // Reached only when nothing accepted. With two rejections the text is "A B " and Trim
            // leaves "A B".
            statusBarPanel1.Text = messages.Trim();
        }

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Each menu has a MergeType and a MergeOrder so that a child's menus merge into these. Top
        /// menus with the same MergeOrder are combined item by item, and Exit's MergeOrder of 2
        /// sorts it after child items with a lower order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menuFile = new System.Windows.Forms.MenuItem("ファイル");
            this.menuOpen = new System.Windows.Forms.MenuItem("開く", new System.EventHandler(this.menuOpen_Click));
            this.menuOpenWeb = new System.Windows.Forms.MenuItem("Web から開く", new System.EventHandler(this.menuOpenWeb_Click));
            this.menuExit = new System.Windows.Forms.MenuItem("終了", new System.EventHandler(this.menuExit_Click));
            this.menuEdit = new System.Windows.Forms.MenuItem("編集");
            this.menuWordSearch = new System.Windows.Forms.MenuItem("単語検索", new System.EventHandler(this.menuWordSearch_Click));
            this.menuCharacter = new System.Windows.Forms.MenuItem("文字");
            this.menuInputMode = new System.Windows.Forms.MenuItem("入力モード", new System.EventHandler(this.menuInputMode_Click));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabSentence = new System.Windows.Forms.TabPage("文");
            this.tabNoun = new System.Windows.Forms.TabPage("名詞");
            this.tabTime = new System.Windows.Forms.TabPage("時");
            this.tabPlace = new System.Windows.Forms.TabPage("場所");
            this.tabAdjective = new System.Windows.Forms.TabPage("形容詞");
            this.tabAdverb = new System.Windows.Forms.TabPage("副詞");
            this.tabVerb = new System.Windows.Forms.TabPage("動詞");
            this.tabMisc = new System.Windows.Forms.TabPage("その他");
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.statusBarPanel2 = new System.Windows.Forms.StatusBarPanel();
            this.SuspendLayout();
            // 
            // mainMenu1: ChildForm のメニューと MergeOrder で統合される
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuFile,
            this.menuEdit,
            this.menuCharacter});
            this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuOpen,
            this.menuOpenWeb,
            this.menuExit});
            this.menuFile.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            this.menuExit.MergeOrder = 2;
            this.menuEdit.MenuItems.Add(this.menuWordSearch);
            this.menuEdit.MergeOrder = 1;
            this.menuEdit.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            this.menuWordSearch.MergeOrder = 1;
            this.menuCharacter.MenuItems.Add(this.menuInputMode);
            this.menuCharacter.MergeOrder = 2;
            this.menuCharacter.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            this.menuInputMode.MergeOrder = 1;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.tabSentence,
            this.tabNoun,
            this.tabTime,
            this.tabPlace,
            this.tabAdjective,
            this.tabAdverb,
            this.tabVerb,
            this.tabMisc});
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tabControl1.Height = 120;
            // 
            // statusBar1
            // 
            this.statusBar1.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusBarPanel1,
            this.statusBarPanel2});
            this.statusBar1.ShowPanels = true;
            this.statusBarPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.statusBarPanel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusBar1);
            this.IsMdiContainer = true;
            this.Menu = this.mainMenu1;
            this.Name = "MainForm";
            this.Text = "Kana";
            this.ResumeLayout(false);
        }

        // 開く
        private void menuOpen_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // Only .gtxt files are listed.
            openFileDialog.Filter = "txt files (*.gtxt)|*.gtxt";
            openFileDialog.InitialDirectory = CurrentDir;
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // A new window is made for every file chosen, even a file that is already open in
                // another window.
                ChildForm child = new ChildForm();
                child.MdiParent = this;
                child.Show();
                child.Open(sender, openFileDialog.FileName);
            }
        }

        // Web から開く
        private void menuOpenWeb_Click(object sender, System.EventArgs e)
        {
            string url = Microsoft.VisualBasic.Interaction.InputBox("URL", menuOpenWeb.Text, "http://", -1, -1);
            if (url != "")
            {
                ChildForm child = new ChildForm();
                child.MdiParent = this;
                child.Show();
                child.OpenWeb(sender, url);
            }
        }

        // 終了
        private void menuExit_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        // 単語検索
        private void menuWordSearch_Click(object sender, System.EventArgs e)
        {
            // Does nothing when no window, or a form other than a ChildForm, is active.
            ChildForm child = ActiveMdiChild as ChildForm;
            if (child != null)
                child.WordSearch();
        }

        // 入力モードと漢字モードを切り替える（F5 でも呼ばれる）
        public void menuInputMode_Click(object sender, System.EventArgs e)
        {
            // The flag is static, so every child sees the new mode, but only the active child is
            // redrawn here; other windows keep their old layout until they are refreshed.
            InputMode = !InputMode;
            menuInputMode.Checked = InputMode;
            ChildForm child = ActiveMdiChild as ChildForm;
            if (child != null)
                child.EditorRefresh(true);
        }

        // 原文の単語を target に移し、プラグインで翻訳する
        public void changeToTarget(ArrayList source, ref ArrayList target)
        {
            // target gets a new list with the same items in the same order, so whatever Translate
            // adds or removes leaves source's membership unchanged. With no plug-in, the
            // untranslated copy is what comes back.
            target = new ArrayList(source);
            if (plugin != null)
                plugin.Translate(ref target);     // 戻り値はエラーではない
        }

        // EditorRefresh が書くとおりに、単語と文の位置と長さを設定する
        public void CorrectBunsyo(ref ArrayList words)
        {
            // Both offsets are running sums over the list. Every entry's tangoiti is the total
            // tango length before it. Only st and sg entries advance the sentence offset, by their
            // kanji length. Example: tango lengths 1, 3, 4 give tangoiti 0, 1, 4; an st with kanji
            // length 12 followed by an sg gets buniti 0 and 12.
            int tangoOffset = 0;
            int bunOffset = 0;
            for (int i = 0; i < words.Count; i++)
            {
                TangoKouzou tango = (TangoKouzou)words[i];
                tango.tangoiti = tangoOffset;
                tango.tangotyou = tango.tango.Length;
                tangoOffset += tango.tangotyou;
                if (tango.kubun == "st" || tango.kubun == "sg")
                {
                    tango.buniti = bunOffset;
                    tango.buntyou = tango.kanji.Length;
                    bunOffset += tango.buntyou;
                }
                // Storing the element back keeps the new offsets in the list whether TangoKouzou
                // is a value type or a reference type.
                words[i] = tango;
            }
        }

        // アクティブな文書の、文番号 bunNo の文の単語（st の次から en まで）
        public void bunArraySakusei(bool noSpace, int bunNo, ref ArrayList words)
        {
            // The caller's list is cleared first, so it comes back empty when no ChildForm is
            // active or no st carries bunNo.
            words.Clear();
            ChildForm child = ActiveMdiChild as ChildForm;
            if (child == null)
                return;
            bool inBun = false;
            // Entries up to and including the st whose tangoNo equals bunNo are skipped. From the
            // next entry on, words are copied up to and including an en, or to the end of the
            // document if no en follows. Example: st(2) n sp v en gives n, v, en for bunNo 2 with
            // noSpace set.
            foreach (TangoKouzou tango in child.bunsyoArray)
            {
                if (!inBun)
                {
                    inBun = tango.kubun == "st" && tango.tangoNo == bunNo;
                    continue;
                }
                // noSpace drops only sp entries, so the closing en is still copied.
                if (noSpace && tango.kubun == "sp")
                    continue;
                words.Add(tango);
                if (tango.kubun == "en")
                    break;
            }
        }

        // ChildForm のメニューの文字を、MainForm で使う表記にする
        public string TextOkikaeChild(string text)
        {
            // Hashtable returns null for a missing key, so captions that are not listed come back
            // unchanged.
            string replacement = (string)textTable[text];
            return replacement != null ? replacement : text;
        }
    }
}
