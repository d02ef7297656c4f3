/*
 * Runs one MDI child editor whose RichTextBox never takes typed text. Instead it is rebuilt from
 * bunsyoArray, a list of TangoKouzou word records. Key presses are swallowed, and Delete,
 * Backspace and Return change bunsyoArray; EditorRefresh then rewrites the text with per-word font
 * styles and puts the caret back from GenzaiArrayIti. Every caret move is snapped to a word stop
 * by StrictCursorPosition, which also keeps GenzaiArrayIti in step; input mode uses
 * tangoiti/tangotyou and kanji mode uses buniti/buntyou. Documents are tab-separated files with
 * one word per line, read by Open or OpenWeb and written by Save, which keeps a .gbak backup.
 * Double-click and WordSearch select a word and point the parent MainForm at a matching tab, and
 * printing breaks Editor.Lines into pages of 30 lines.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Net;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;

namespace Kana
{
    /// <summary>
    /// Most of the work goes through mainForm, which is null until ChildForm_Load runs, so Open,
    /// OpenWeb, EditorRefresh and the word lookups need the form to be loaded as an MDI child
    /// first.
    /// </summary>
    public class ChildForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuItem10;
        private System.Windows.Forms.MenuItem menuItem12;
        private System.Windows.Forms.MenuItem menuItem20;
        private System.Windows.Forms.MenuItem menuItem22;
        private System.Windows.Forms.MenuItem menuClose;
        private System.Windows.Forms.MenuItem menuSave;
        private System.Windows.Forms.MenuItem menuSaveAs;
        private System.Windows.Forms.MenuItem menuPrint;
        private System.Windows.Forms.MenuItem menuPrintSetup;
        private System.Windows.Forms.MenuItem menuCut;
        private System.Windows.Forms.MenuItem menuCopy;
        private System.Windows.Forms.MenuItem menuPaste;
        private System.Windows.Forms.MenuItem menuSelectAll;
        private System.Windows.Forms.MenuItem menuWordWrap;
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.RichTextBox Editor;
        private System.Windows.Forms.MenuItem menuFile;
        private System.Windows.Forms.MenuItem menuEdit;
        private System.Windows.Forms.MenuItem menuCharacter;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        /// <summary>
        /// PathName equal to this value means the document has no file yet, so Save is sent on to
        /// Save As.
        /// </summary>
        private static string DefaultFileName = "Untitled";

        /// <summary>
        /// Set from MdiParent in ChildForm_Load; the constructor leaves it null.
        /// </summary>
        private MainForm mainForm;        // 多重継承しているウインドウの親（メインウィンドウ）
        /// <summary>
        /// Either a real file path or DefaultFileName; the window title and the Save path follow
        /// it.
        /// </summary>
        public string PathName;                // 現在編集しているファイルのパス名
        private int GenzaiIti;
        /// <summary>
        /// Index into bunsyoArray where Delete, Backspace and Return act. It runs from 0 to
        /// bunsyoArray.Count, and Count means after the last word.
        /// </summary>
        public int GenzaiArrayIti;
        private int SounyuuSuu;
        private int mozi_no_iti_j;

        /// <summary>
        /// Holds TangoKouzou records in display order; the Editor text is always rebuilt from this
        /// list and never read back.
        /// </summary>
        public ArrayList bunsyoArray = new ArrayList();            // 編集中の文章配列
        public ToolTip toolTipEditer;
        private PageSetupDialog pageSetupDialog1;
        private PrintDocument printDocument1;
        private PrintPreviewDialog printPreviewDialog1;
        private MenuItem menuPrintPreview;
        private int tekisutononagasa_j = 0;
        private MouseEventArgs mousePos;    // 現在のマウスのカーソル位置
        private bool mouseMoveEventAri = false;
        private bool toolTipHyoujityuu = false;
        /// <summary>
        /// Set by a word-selecting double-click so the MouseUp that follows leaves that selection
        /// alone and clears the flag.
        /// </summary>
        private bool isDoubleClick = false;

        //プリント
        private PageSettings m_pageSetting;
        /// <summary>
        /// Filled by BeginPrint with the editor text already broken to print width, then read page
        /// by page by PrintPage.
        /// </summary>
        private StringCollection lines;

        private int nLeftMargin;
        private int nBottomMargin;
        private int nTopMargin;
        /// <summary>
        /// Vertical step in millimetres between printed lines, worked out once per print job.
        /// </summary>
        private int nDeltaY;
        private int nMaxLine;
        private int nMaxColumn;
        /// <summary>
        /// One-based page that the next PrintPage call draws; BeginPrint sets it back to 1 so each
        /// print or preview starts at the top.
        /// </summary>
        private int nPrintingPage;




        /// <summary>
        /// Starts untitled with an empty word list. The editor font and reading direction are
        /// copied from static MainForm settings at construction, so later changes to them do not
        /// reach forms that already exist.
        /// </summary>
        public ChildForm()
        {
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
            PathName = DefaultFileName;
            Editor.Font = MainForm.targetFont;
            bunsyoArray.Clear();

            //ページ設定初期化
            m_pageSetting = new PageSettings();
            int nMargin = 59;
            int nBottomMargine = 78;

            // Margins takes hundredths of an inch in left, right, top, bottom order, so the bottom
            // margin is the only one that differs.
            m_pageSetting.Margins = new Margins(nMargin, nMargin, nMargin, nBottomMargine);

            // Copies MainForm's right-to-left flag onto this whole form.
            if( MainForm.isRightToLeftT == true)
            {
                this.RightToLeft = RightToLeft.Yes;
            }
            else
            {
                this.RightToLeft = RightToLeft.No;
            }
           
        }

        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChildForm));
            this.mainMenu1 = new System.Windows.Forms.MainMenu(this.components);
            this.menuFile = new System.Windows.Forms.MenuItem();
            this.menuClose = new System.Windows.Forms.MenuItem();
            this.menuSave = new System.Windows.Forms.MenuItem();
            this.menuSaveAs = new System.Windows.Forms.MenuItem();
            this.menuItem22 = new System.Windows.Forms.MenuItem();
            this.menuPrint = new System.Windows.Forms.MenuItem();
            this.menuPrintPreview = new System.Windows.Forms.MenuItem();
            this.menuPrintSetup = new System.Windows.Forms.MenuItem();
            this.menuEdit = new System.Windows.Forms.MenuItem();
            this.menuCut = new System.Windows.Forms.MenuItem();
            this.menuCopy = new System.Windows.Forms.MenuItem();
            this.menuPaste = new System.Windows.Forms.MenuItem();
            this.menuItem10 = new System.Windows.Forms.MenuItem();
            this.menuSelectAll = new System.Windows.Forms.MenuItem();
            this.menuItem12 = new System.Windows.Forms.MenuItem();
            this.menuCharacter = new System.Windows.Forms.MenuItem();
            this.menuWordWrap = new System.Windows.Forms.MenuItem();
            this.menuItem20 = new System.Windows.Forms.MenuItem();
            this.Editor = new System.Windows.Forms.RichTextBox();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.toolTipEditer = new System.Windows.Forms.ToolTip(this.components);
            this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuFile,
            this.menuEdit,
            this.menuCharacter});
            // 
            // menuFile
            // 
            this.menuFile.Index = 0;
            this.menuFile.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuClose,
            this.menuSave,
            this.menuSaveAs,
            this.menuItem22,
            this.menuPrint,
            this.menuPrintPreview,
            this.menuPrintSetup});
            this.menuFile.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            this.menuFile.Text = "File";
            // 
            // menuClose
            // 
            this.menuClose.Index = 0;
            this.menuClose.MergeOrder = 1;
            this.menuClose.Text = "Close";
            this.menuClose.Click += new System.EventHandler(this.menuClose_Click);
            // 
            // menuSave
            // 
            this.menuSave.Index = 1;
            this.menuSave.MergeOrder = 1;
            this.menuSave.Text = "Save";
            this.menuSave.Click += new System.EventHandler(this.menuSave_Click);
            // 
            // menuSaveAs
            // 
            this.menuSaveAs.Index = 2;
            this.menuSaveAs.MergeOrder = 1;
            this.menuSaveAs.Text = "Save as";
            this.menuSaveAs.Click += new System.EventHandler(this.menuSaveAs_Click);
            // 
            // menuItem22
            // 
            this.menuItem22.Index = 3;
            this.menuItem22.MergeOrder = 1;
            this.menuItem22.Text = "-";
            // 
            // menuPrint
            // 
            this.menuPrint.Index = 4;
            this.menuPrint.MergeOrder = 1;
            this.menuPrint.Text = "Print";
            this.menuPrint.Click += new System.EventHandler(this.menuPrint_Click);
            // 
            // menuPrintPreview
            // 
            this.menuPrintPreview.Index = 5;
            this.menuPrintPreview.MergeOrder = 1;
            this.menuPrintPreview.Text = "Print preview";
            this.menuPrintPreview.Click += new System.EventHandler(this.menuPrintPreview_Click);
            // 
            // menuPrintSetup
            // 
            this.menuPrintSetup.Index = 6;
            this.menuPrintSetup.MergeOrder = 1;
            this.menuPrintSetup.Text = "Print setup";
            this.menuPrintSetup.Click += new System.EventHandler(this.menuPrintSetup_Click);
            // 
            // menuEdit
            // 
            this.menuEdit.Index = 1;
            this.menuEdit.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuCut,
            this.menuCopy,
            this.menuPaste,
            this.menuItem10,
            this.menuSelectAll,
            this.menuItem12});
            this.menuEdit.MergeOrder = 1;
            this.menuEdit.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            this.menuEdit.Text = "Edit";
            // 
            // menuCut
            // 
            this.menuCut.Index = 0;
            this.menuCut.Text = "Cut";
            this.menuCut.Visible = false;
            this.menuCut.Click += new System.EventHandler(this.menuCut_Click);
            // 
            // menuCopy
            // 
            this.menuCopy.Index = 1;
            this.menuCopy.Text = "Copy";
            this.menuCopy.Click += new System.EventHandler(this.menuCopy_Click);
            // 
            // menuPaste
            // 
            this.menuPaste.Index = 2;
            this.menuPaste.Text = "Paste";
            this.menuPaste.Visible = false;
            this.menuPaste.Click += new System.EventHandler(this.menuPaste_Click);
            // 
            // menuItem10
            // 
            this.menuItem10.Index = 3;
            this.menuItem10.Text = "-";
            // 
            // menuSelectAll
            // 
            this.menuSelectAll.Index = 4;
            this.menuSelectAll.Text = "Select all";
            this.menuSelectAll.Click += new System.EventHandler(this.menuSelectAll_Click);
            // 
            // menuItem12
            // 
            this.menuItem12.Index = 5;
            this.menuItem12.Text = "-";
            // 
            // menuCharacter
            // 
            this.menuCharacter.Index = 2;
            this.menuCharacter.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuWordWrap,
            this.menuItem20});
            this.menuCharacter.MergeOrder = 2;
            this.menuCharacter.MergeType = System.Windows.Forms.MenuMerge.MergeItems;
            this.menuCharacter.Text = "Character";
            this.menuCharacter.Popup += new System.EventHandler(this.menuCharacter_Popup);
            // 
            // menuWordWrap
            // 
            this.menuWordWrap.Index = 0;
            this.menuWordWrap.Text = "Word wrap";
            this.menuWordWrap.Click += new System.EventHandler(this.menuWordWrap_Click);
            // 
            // menuItem20
            // 
            this.menuItem20.Index = 1;
            this.menuItem20.Text = "-";
            // 
            // Editor
            // 
            this.Editor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Editor.Font = new System.Drawing.Font("Microsoft Sans Serif", 16.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Editor.HideSelection = false;
            this.Editor.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Editor.Location = new System.Drawing.Point(0, 0);
            this.Editor.Name = "Editor";
            this.Editor.Size = new System.Drawing.Size(309, 282);
            this.Editor.TabIndex = 0;
            this.Editor.Text = "";
            this.Editor.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Editor_KeyDown);
            this.Editor.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Editor_MouseUp);
            this.Editor.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.Editor_MouseDoubleClick);
            this.Editor.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Editor_MouseMove);
            this.Editor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Editor_MouseDown);
            this.Editor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Editor_KeyPress);
            this.Editor.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Editor_KeyUp);
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "txt files (*.gtxt)|*.gtxt";
            // 
            // printDocument1
            // 
            this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
            this.printDocument1.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDocument1_BeginPrint);
            // 
            // printPreviewDialog1
            // 
            this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
            this.printPreviewDialog1.Enabled = true;
            this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
            this.printPreviewDialog1.Name = "printPreviewDialog1";
            this.printPreviewDialog1.Visible = false;
            // 
            // ChildForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 19);
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(309, 282);
            this.Controls.Add(this.Editor);
            this.Font = new System.Drawing.Font("Lucida Sans Unicode", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Menu = this.mainMenu1;
            this.Name = "ChildForm";
            this.Text = "Untitled";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.ChildForm_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.ChildForm_Closing);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Menu text must be mapped here and not in the constructor, because TextOkikaeChild needs
        /// the MainForm that only exists once MdiParent is set.
        /// </summary>
        private void ChildForm_Load(object sender, System.EventArgs e)
        {
            // The cast throws if the form has no MdiParent of type MainForm.
            mainForm = (MainForm)this.MdiParent;

            Editor.Font = MainForm.targetFont;
            //テーブルから、Mainformで使う表記に戻す｡
            menuFile.Text       = mainForm.TextOkikaeChild(menuFile.Text);
            menuClose.Text      = mainForm.TextOkikaeChild(menuClose.Text);
            menuSave.Text       = mainForm.TextOkikaeChild(menuSave.Text);
            menuSaveAs.Text     = mainForm.TextOkikaeChild(menuSaveAs.Text);
            menuPrint.Text      = mainForm.TextOkikaeChild(menuPrint.Text);
            menuPrintPreview.Text = mainForm.TextOkikaeChild(menuPrintPreview.Text);
            menuPrintSetup.Text = mainForm.TextOkikaeChild(menuPrintSetup.Text);

            menuEdit.Text       = mainForm.TextOkikaeChild(menuEdit.Text);
            menuCut.Text        = mainForm.TextOkikaeChild(menuCut.Text);
            menuCopy.Text       = mainForm.TextOkikaeChild(menuCopy.Text);
            menuPaste.Text      = mainForm.TextOkikaeChild(menuPaste.Text);
            menuSelectAll.Text  = mainForm.TextOkikaeChild(menuSelectAll.Text);

            menuCharacter.Text  = mainForm.TextOkikaeChild(menuCharacter.Text);
            menuWordWrap.Text   = mainForm.TextOkikaeChild(menuWordWrap.Text);
        }


        // ファイルを開く
        public void Open(object sender, string FileName)
        {
            ArrayList tango_array = new ArrayList();
            TangoKouzou tango = new TangoKouzou();
            string Line = "";

            PathName = FileName;

            // Each line of the file becomes one TangoKouzou through StringToTango. A line with too
            // few tab fields or a bad number throws, and the finally block still closes the
            // reader; the current document is left as it was, apart from PathName.
            StreamReader sr = new StreamReader(PathName);
            try
            {
                while(sr.Peek() != -1 )
                {
                    tango = new TangoKouzou();
                    Line = sr.ReadLine();
                    StringToTango(Line, ref tango);
                    tango_array.Add(tango);
                }
            }
            finally
            {
                sr.Close();
            }
            // The parsed words are handed to MainForm.changeToTarget, which fills bunsyoArray by
            // reference; what is shown comes from that result, not from the raw file list.
            mainForm.changeToTarget( tango_array, ref bunsyoArray);

            this.Text = PathName;
            Editor.SelectionStart = 0;
            MainForm.CurrentDir = Path.GetDirectoryName(PathName);

            // Putting the index at Count makes the refreshed caret land after the last word.
            GenzaiArrayIti = bunsyoArray.Count;
            EditorRefresh(true);
            // EditorRefresh rewrites the control's text and so marks it modified; clearing the
            // flag afterwards stops the close prompt for a document that was only just loaded.
            Editor.Modified = false;
            MainForm.LASTIO = PathName;
        }
        //2005-05-17 
        public void OpenWeb( object sender, string FileName)
        {

            ArrayList tango_array = new ArrayList();
            TangoKouzou tango = new TangoKouzou();
            string Line = "";

            PathName = FileName;

           // Reads the URL the same way Open reads a file, one tab-separated word per line.
           WebClient wc = new WebClient();

            Stream st=wc.OpenRead(PathName);
            StreamReader sr = new StreamReader(st);
            // The URL is dropped as the path, so the document counts as untitled and its first
            // Save goes through Save As instead of writing to the URL.
            PathName = DefaultFileName;
            try
            {
                while(sr.Peek() != -1 )
                {
                    tango = new TangoKouzou();
                    Line = sr.ReadLine();
                    StringToTango(Line, ref tango);
                    tango_array.Add(tango);
                }
            }
            finally
            {
                sr.Close();
                wc.Dispose();
            }
            mainForm.changeToTarget( tango_array, ref bunsyoArray);

            this.Text = PathName;
            Editor.SelectionStart = 0;
            MainForm.CurrentDir = Path.GetDirectoryName(PathName);

            GenzaiArrayIti = bunsyoArray.Count;
            EditorRefresh(true);
            Editor.Modified = false;
            MainForm.LASTIO = PathName;
        }

        // Close
        private void menuClose_Click(object sender, System.EventArgs e)
        {
            // Close raises ChildForm_Closing, which may ask to save or cancel the close.
            Close();
        }

        // 名前を付けて保存
        public void menuSave_Click(object sender, System.EventArgs e)
        {
            string filename, ext;
            ext = ".gbak";
            // An untitled document cannot be saved in place, so the Save As dialog takes over and
            // calls back here once a name is chosen.
            if(PathName == DefaultFileName)
            {
                menuSaveAs_Click(sender, e);
                return;
            }

            // The file being replaced is first moved to a backup with the same name and a .gbak
            // extension, such as notes.gtxt to notes.gbak. Any older backup is deleted first so
            // MoveTo does not fail on an existing file.
            if( File.Exists(PathName) )
            {
                filename = Path.ChangeExtension(PathName , ext);
                File.Delete( filename );
                FileInfo fi = new FileInfo(PathName);
                fi.MoveTo(filename);
            }
            // Writes every word as one line through TangoToString, so the file reads back in the
            // same order through StringToTango.
            StreamWriter sw = new StreamWriter(PathName, false);
            for(int i=0; i< bunsyoArray.Count ; i++)
            {
                TangoKouzou ttango = (TangoKouzou)bunsyoArray[i];
                string line="";
                TangoToString( ttango, ref line);
                sw.WriteLine(line);
            }
            sw.Close();
            Editor.Modified = false;
            MainForm.CurrentDir = Path.GetDirectoryName(PathName);
            MainForm.LASTIO = PathName;
        }

        // 名前を付けて保存
        private void menuSaveAs_Click(object sender, System.EventArgs e)
        {
            // The dialog opens in the folder of the last file read or written, and suggests the
            // current name.
            saveFileDialog.InitialDirectory = Path.GetDirectoryName(MainForm.LASTIO);
            saveFileDialog.FileName = PathName;
            if(saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                PathName = saveFileDialog.FileName;
                // The title is set before ".gtxt" is added, so a name typed without an extension
                // shows without it in the title even though it is saved with it.
                this.Text = Path.GetFileName(PathName);
                if(Path.GetExtension(PathName) == "")
                {
                    PathName += ".gtxt";
                }
                menuSave_Click(sender, e);
            }
        }

        private void ChildForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            const string message = "Save changes to ";
            // 変更点があったらダイアログを表示して確認する
            if(Editor.Modified)
            {
                // Yes saves first, Cancel keeps the window open, and No falls through to default,
                // which lets the close go ahead and loses the changes.
                switch(MessageBox.Show(message + PathName + "?", "Attention", MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        if(PathName == DefaultFileName)
                        {
                            // The save handlers do not read their EventArgs, so null is passed.
                            // A cancelled Save As leaves the document untitled and the window open.
                            menuSaveAs_Click(sender, null);
                            e.Cancel = (PathName == DefaultFileName);
                        }
                        else
                        {
                            menuSave_Click(sender, null);
                        }
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                    default:
                        break;
                }
            }
        }


        //--------------- ↓編集メニューの処理

        // 切り取り
        public void menuCut_Click(object sender, System.EventArgs e)
        {
            Editor.Cut();
        }

        // コピー
        public void menuCopy_Click(object sender, System.EventArgs e)
        {
            Editor.Copy();
        }

        // 貼り付け
        public void menuPaste_Click(object sender, System.EventArgs e)
        {
            Editor.Paste();
        }

        // すべて選択
        private void menuSelectAll_Click(object sender, System.EventArgs e)
        {
            Editor.SelectAll();
        }

        //--------------- ↓書式メニューの処理

        // 折り返し表示
        private void menuWordWrap_Click(object sender, System.EventArgs e)
        {         
            // Flips WordWrap; menuCharacter_Popup shows the new state as a check mark the next
            // time the menu opens.
            Editor.WordWrap ^= true;
        }

        private void menuCharacter_Popup(object sender, System.EventArgs e)
        {
            menuWordWrap.Checked = Editor.WordWrap;
        }

        private void Editor_MouseDown(object sender, MouseEventArgs e)
        {
        }

        //------------------------------
        // Mouse ｲﾍﾞﾝﾄ時の処理
        //------------------------------
        private void Editor_MouseUp(object sender, MouseEventArgs e)
        {
            // Skips the caret snap for the MouseUp that ends a word-selecting double-click, so the
            // highlighted word stays selected.
            if(isDoubleClick == true)
            {
                isDoubleClick = false;
                return;
            }
            ShowPosition();
            int iti = Editor.SelectionStart;

            // ｶｰｿﾙは文章の選択位置のすぐ右上にｾｯﾄ
            if(iti != 0)
            {
                // Direction 0 takes the forward branch of StrictCursorPosition, so a click moves
                // the caret to the next sentence or sign stop after the click point. A click at
                // offset 0 stays at 0, and SetGenzaiArrayIti is not run in that case.
                Editor.SelectionStart = StrictCursorPosition(0, iti);
            }
            Editor.SelectionLength = 0;
        }

        //--------------------
        // 表示位置の設定
        //--------------------
        private void ShowPosition()
        {
            // 表示位置のチェック
            bool endOk = false;
            // Walks backwards so that removals do not shift items not yet visited. A "st" directly
            // followed by an "en" is an empty sentence, and both are removed, since after the
            // first RemoveAt the "en" sits at index i. For example st, en, n becomes n.
            for(int i = bunsyoArray.Count-1; i >= 0 ; i--)
            {
                TangoKouzou tango = (TangoKouzou)bunsyoArray[i];
                // 文末位置を探す
                if(endOk == true && tango.kubun == "st")
                {
                    bunsyoArray.RemoveAt(i);
                    bunsyoArray.RemoveAt(i);
                    endOk = false;
                }
                if(tango.kubun == "en")           
                    endOk = true;
                else 
                    endOk = false;
            }
        }

        private void Editor_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Removes empty sentence pairs before the key acts, so the index work below never
            // lands on one.
            Editor.SelectionFont = MainForm.targetFont;
            // 文末位置を削除する
            ShowPosition();
            // Debugのため
            if(e.KeyCode == Keys.F5)
            {
                mainForm.menuInputMode_Click(sender, e);
            }

            // Up and Down are left to the control so it can move between visual lines;
            // Editor_KeyUp then snaps the caret it leaves.
            if(e.KeyCode == Keys.Up) return;
            if(e.KeyCode == Keys.Down) return;            
            
           // Marking every other key as handled stops the RichTextBox from editing or moving by
           // itself; all changes come from the branches below.
           e.Handled = true;

            int iti = Editor.SelectionStart;

            if(e.KeyCode == Keys.Left)
            {
                // Left and Right jump to the previous or next word stop, and StrictCursorPosition
                // moves GenzaiArrayIti with the caret.
                Editor.SelectionStart = StrictCursorPosition(-1, iti);
            }
            if(e.KeyCode == Keys.Right)
            {
                Editor.SelectionStart = StrictCursorPosition(1, iti);
            }
            if(e.KeyCode == Keys.Delete)
            {
                DeleteKey(1);
            }
            if(e.KeyCode == Keys.Back)
            {
                DeleteKey(-1);
            }
            if(e.KeyCode == Keys.Return)
            {
                ReturnKey();
            }
            Editor.SelectionLength = 0;
        }

        private void Editor_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            Editor.SelectionFont = MainForm.targetFont;
            // Handling KeyPress blocks typed characters, so text only enters through bunsyoArray.
            e.Handled = true;
        }

        private void Editor_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            Editor.SelectionFont = MainForm.targetFont;
            int iti = Editor.SelectionStart;

            // Applies the snap after the control has made its own Up or Down move.
            if(e.KeyCode == Keys.Up)
            {
                Editor.SelectionStart = StrictCursorPosition(-1, iti);
            }
            if(e.KeyCode == Keys.Down)
            {
                Editor.SelectionStart = StrictCursorPosition(1, iti);
            }
            Editor.SelectionLength = 0;
            e.Handled = true;
        }

        //===============================================
        // 変更後のキャレットの位置   最適配置なし
        //===============================================
        private int StrictCursorPosition(int direction, int OldPos)
        {
            // With no stop found, pos stays 0 for a backward move; a forward move past every stop
            // ends at the end of the last word.
            int pos = 0;
            if(MainForm.InputMode)
            {
                for(int i=0; i<bunsyoArray.Count; i++)
                {
                    TangoKouzou tango = (TangoKouzou)bunsyoArray[i] ;
                    // Backward moves keep the last "st" or "sg" word that starts before OldPos.
                    // With words st at 0 (length 5), n at 5 (length 3) and sg at 8, OldPos 6 gives
                    // 0.
                    if(direction<0)
                    {
                        if(tango.tangoiti >= OldPos) 
                            break;
                        if(tango.kubun == "st" || tango.kubun == "sg") 
                            pos = tango.tangoiti;
                    }else
                    {  // -1 以外のとき
                        // Forward moves stop at the first "st" or "sg" word that starts after
                        // OldPos, and until then they track the end of each word passed. With the
                        // same words, OldPos 6 gives 8; with no sg word it would give 8 as the end
                        // of the n word.
                        if(tango.tangoiti > OldPos)
                        {
                            if(tango.kubun == "st" || tango.kubun == "sg")
                            {
                                pos = tango.tangoiti; 
                                break;
                            }
                        }
                        pos = tango.tangoiti + tango.tangotyou;
                    }
                }
            } else
            { 
				// Kanji mode shows only the "st" and "sg" words, so it steps over those alone and
				// measures with buniti and buntyou.
				for(int i=0; i<bunsyoArray.Count; i++)
				{
					TangoKouzou tango = (TangoKouzou)bunsyoArray[i] ;
					if(tango.kubun == "st" || tango.kubun == "sg") //漢字ﾓｰﾄﾞ時は句読点にはｶｰｿﾙは移動しない
					{
						if(direction<0)
						{
							if(tango.buniti >= OldPos) 
								break;
							if(tango.kubun == "st" || tango.kubun == "sg") 
								pos = tango.buniti;
						}else
						{  // -1 以外のとき
							if(tango.buniti > OldPos)
							{
								if(tango.kubun == "st" || tango.kubun == "sg")
								{
									pos = tango.buniti; 
									break;
								}
							}
							pos = tango.buniti + tango.buntyou;
						}
					} 

				}
            }
           // Keeps the array index in step with the caret, so Delete, Backspace and Return act at
           // the new stop.
           SetGenzaiArrayIti( pos );
           return pos;
        }
        public void DeleteKey(int direction)
        {
            // Delete on a sentence start removes the whole sentence through its "en" word. With
            // "st" at index 2 and "en" at 5, RemoveRange(2, 4) removes indices 2 to 5. Any other
            // word is removed alone. If no "en" follows a "st", nothing is removed.
            if(direction == 1)
            {
                // DEL の場合
                if(GenzaiArrayIti < bunsyoArray.Count)
                {
                    if( ((TangoKouzou)bunsyoArray[GenzaiArrayIti]).kubun == "st")
                    {
                        // 区分が文頭のとき
                        for(int i = GenzaiArrayIti +1; i<bunsyoArray.Count; i++)
                        {
                            if(((TangoKouzou)bunsyoArray[i]).kubun == "en")
                            {
                                bunsyoArray.RemoveRange(GenzaiArrayIti, i-GenzaiArrayIti+1);
                                break;
                            }
                        }
                    }else if(GenzaiArrayIti < bunsyoArray.Count)
                    {
                        bunsyoArray.RemoveAt(GenzaiArrayIti);
                    }
                }
            }else
            {
                // BackSpace の場合
                if(GenzaiArrayIti > 0)
                {
                    // Backspace after a sentence end removes back to that sentence's "st". With
                    // GenzaiArrayIti 6, "en" at 5 and "st" at 2, indices 2 to 5 go and the index
                    // becomes 2. Any other word before the index is removed alone, and the index
                    // moves back one.
                    if( ((TangoKouzou)bunsyoArray[GenzaiArrayIti-1]).kubun == "en")
                    {
                        // 区分が文末のとき
                        for(int i = GenzaiArrayIti -2; i>=0; i--)
                        {
                            if(((TangoKouzou)bunsyoArray[i]).kubun == "st")
                            {
                                bunsyoArray.RemoveRange(i, GenzaiArrayIti-i);
                                GenzaiArrayIti = i;
                                break;
                            }
                        }
                    }else if(GenzaiArrayIti != 0)
                    {
                        GenzaiArrayIti--;
                        bunsyoArray.RemoveAt(GenzaiArrayIti);
                    }
                }
            }
            EditorRefresh(true);
        }

        //----------------------------------------
        // ReturnKey 
        //----------------------------------------
        public void ReturnKey()
        {
            // The line break is stored as a "sg" word one character long whose tango and kanji are
            // both "\n"; TangoToString saves it as "NL".
            TangoKouzou tango = new TangoKouzou() ;
            tango.Clear();
            tango.kubun = "sg";
            tango.tangotyou = 1;
            tango.tango = "\n";
            tango.kanji = "\n";
            // Inserting at the index and then advancing leaves the caret just after the new break
            // once EditorRefresh restores it.
            bunsyoArray.Insert(GenzaiArrayIti, tango);
            GenzaiArrayIti++;
            EditorRefresh(true);
        }

        // Editor内のテキストを更新する
        public void EditorRefresh(bool init)
        {
            // With an empty list the editor is left blank and the index is reset to 0.
            Editor.Clear();
            if(bunsyoArray.Count == 0)
            {
                GenzaiArrayIti = 0;
                return;
            }
            //入出力ｼｭｳｾｲ

            mainForm.CorrectBunsyo(ref bunsyoArray);

            // Every word is written with the current font family and size, and only the style
            // changes from word to word.
            Font selFont = Editor.SelectionFont;
            // Mono's RichTextBox throws IndexOutOfRangeException when a font is set and text
            // added on a wrapped line, so the text is written unwrapped and wrapped afterwards.
            bool wordWrap = Editor.WordWrap;
            Editor.WordWrap = false;

            if(MainForm.InputMode)
            {
                // 日本語表示モードの場合
                bool capitalizeNext = false;
                // １文字ごとに表示していく
                for(int i=0; i<=bunsyoArray.Count-1; i++)
                {
                    TangoKouzou item = (TangoKouzou)bunsyoArray[i];
                    // フォントを設定してテキストを入力する
                    FontStyle style = FontStyle.Regular;
                    // Style follows jisei and hitei. The shugo or main values give bold, the
                    // jutugo or sub values give italic, and any other value stays regular. A hitei
                    // value of hitei adds underline in all three cases.
                    if(item.jisei == (int)MainForm.Jisei.shugo || item.jisei == (int)MainForm.Jisei.main)
                    {
                        style = FontStyle.Bold;
                        if(item.hitei == (int)MainForm.hitei.hitei)
                        {
                            style = FontStyle.Bold | FontStyle.Underline;
                        }
                    }else if(item.jisei == (int)MainForm.Jisei.jutugo || item.jisei == (int)MainForm.Jisei.sub)
                    {
                        style = FontStyle.Italic;
                        if(item.hitei == (int)MainForm.hitei.hitei)
                        {
                            style = FontStyle.Italic | FontStyle.Underline;
                        }
                    }else
                    {
                        if(item.hitei == (int)MainForm.hitei.hitei)
                        {
                            style = FontStyle.Underline;
                        }
                    }
                    
                    Editor.SelectionFont = new Font(selFont.FontFamily, selFont.Size, style);
                    if(item.kubun == "en")      
                        capitalizeNext = false;
                    // A "st" word with a nonzero tangoNo gets its first letter upper-cased, and so
                    // does the next word that is neither empty nor a single space. For example
                    // "hello" is written as "Hello". An "en" word clears the pending capital.
                    if(item.kubun == "st" && item.tangoNo != 0) // ｻﾌﾞ文の文頭なら大文字にしない 1999/11/20
                    {                          
                        // 主文の文頭のとき                                    
                        capitalizeNext = true;  
                        string ch0 = item.tango[0].ToString().ToUpper() ;
                        string ch1 = item.tango.Substring(1, item.tango.Length-1) ;      
                        Editor.SelectedText = ch0 + ch1;                                  
                    }else if(capitalizeNext)
                    {                                  
                        // Empty and single-space words are written without a change, and the
                        // capital carries over to the next word.
                        if(item.tango != "" && item.tango != " ") 
                        {                          
                            string ch0 = item.tango[0].ToString().ToUpper() ;
                            string ch1 = item.tango.Substring(1, item.tango.Length-1);
                            Editor.SelectedText = ch0 + ch1 ;
                            capitalizeNext = false;
                        }
                    }else
                    {
                        Editor.SelectedText = item.tango;
                    }
                }
            }else
            {
                // 漢字表示モードの場合
                FontStyle fStyle = FontStyle.Regular;
                for(int i=0; i<=bunsyoArray.Count-1; i++)
                {
                    TangoKouzou item = (TangoKouzou)bunsyoArray[i];
                    // Kanji mode writes only the kanji text of "st" and "sg" words, always in the
                    // regular style.
                    if(item.kubun == "st"  || item.kubun == "sg")
                    {           
                        Editor.SelectionFont = new Font(selFont.FontFamily, selFont.Size, fStyle);                    
                        Editor.SelectedText = item.kanji;
                    }
                }
            }
            Editor.WordWrap = wordWrap;
            // Keeps the index within 0 to Count after CorrectBunsyo or a delete has shortened the
            // list, so SetCursor can work from it.
            if(GenzaiArrayIti > bunsyoArray.Count )
            {
                GenzaiArrayIti = bunsyoArray.Count;
            }
            // テキストカーソルの位置を配列の位置から求めてセットしなおす
            // 更新前のカーソルの位置があてはまるか
            SetCursor(GenzaiArrayIti);
        }

        //---------------------------------
        // Cursorの再設定
        //---------------------------------
        private void SetCursor(int pos)
        {
            // An index past the end is ignored and the caret stays where Clear left it.
            if(pos > bunsyoArray.Count)
                return;

            // The caret offset is the sum of tangotyou over the words before pos. Lengths 5, 1 and
            // 3 with pos 2 give 6. Kanji mode sums buntyou over the "st" and "sg" words it shows.
            int cpos = 0;
            for(int i=0; i<pos; i++)
            {
                TangoKouzou tango = (TangoKouzou)bunsyoArray[i];
                if(MainForm.InputMode)
                    cpos += tango.tangotyou;
                else if(tango.kubun == "st" || tango.kubun == "sg")
                    cpos += tango.buntyou;
            }
            Editor.SelectionStart = cpos;
            Editor.SelectionLength = 0;
        }

        //------------------------
        // 配列の添え字を更新する
        //------------------------
        private void SetGenzaiArrayIti( int c_pos )
        {
            // 現在の位置を文字配列の位置に変換する
            for( GenzaiArrayIti = 0 ; GenzaiArrayIti < bunsyoArray.Count; GenzaiArrayIti++ )
            {
                // Leaves GenzaiArrayIti at the first word starting at or after c_pos, or at Count
                // when none does. With word starts 0, 5 and 9, c_pos 6 gives 2. Kanji mode shows
                // only the "st" and "sg" words, so it compares their buniti instead.
                TangoKouzou tango = (TangoKouzou)bunsyoArray[GenzaiArrayIti];
                if(MainForm.InputMode ? c_pos <= tango.tangoiti
                    : (tango.kubun == "st" || tango.kubun == "sg") && c_pos <= tango.buniti) 
                    break;
            }
        }

        // 候補を探す
        public void WordSearch()
        {
            // The editor is disabled while a word is offered. On the found path the method returns
            // without enabling it again; only the end of the list enables it.
            Editor.Enabled = false;

            for(int i=0; i<=bunsyoArray.Count-1; i++)
            {
                TangoKouzou tango = (TangoKouzou)bunsyoArray[i];
                // Each word not yet marked kakuteizumi is marked before its kubun is checked.
                // Words of kinds with no tab are still marked and skipped, so later calls do not
                // come back to them.
                if(tango.kakutei != (int)MainForm.kakuteihantei.kakuteizumi)
                {
                    tango.kakutei = (int)MainForm.kakuteihantei.kakuteizumi ;
                    bunsyoArray[i] = tango;
                    // Clearing the tab selection first means setting SelectedTab below switches
                    // tabs even when the same tab is wanted again.
                    mainForm.tabControl1.SelectedIndex = -1;
                    bool found = true;
                    switch(tango.kubun)
                    {
                        case "n":
                            MainForm.KubunNo = tango.kubunNo ;
                            MainForm.selectedWord = tango;
                            switch( tango.zokusei )
                            {
                                case (int)MainForm.Zokusei.time :
                                    Editor.SelectionStart = tango.tangoiti;
                                    Editor.SelectionLength = tango.tangotyou;
                                    AnnaiTextSet(tango.kubun, tango.kubunNo);
                                    mainForm.tabControl1.SelectedTab = mainForm.tabTime ;
                                    break;
                                case (int)MainForm.Zokusei.place :
                                    Editor.SelectionStart = tango.tangoiti;
                                    Editor.SelectionLength = tango.tangotyou;
                                    AnnaiTextSet(tango.kubun, tango.kubunNo);
                                    mainForm.tabControl1.SelectedTab = mainForm.tabPlace ;
                                    break ;
                                default :
                                    Editor.SelectionStart = tango.tangoiti;
                                    Editor.SelectionLength = tango.tangotyou;
                                    AnnaiTextSet(tango.kubun, tango.kubunNo);
                                    mainForm.tabControl1.SelectedTab = mainForm.tabNoun ;
                                    break ;
                            }
                            break;
                        case "aj":
                            MainForm.KubunNo = tango.kubunNo ;
                            MainForm.selectedWord = tango;
                            Editor.SelectionStart = tango.tangoiti;
                            Editor.SelectionLength = tango.tangotyou;
                            AnnaiTextSet(tango.kubun, tango.kubunNo);
                            mainForm.tabControl1.SelectedTab = mainForm.tabAdjective ;
                            break ;
                        case "av" :
                            MainForm.KubunNo = tango.kubunNo ;
                            MainForm.selectedWord = tango;
                            Editor.SelectionStart = tango.tangoiti;
                            Editor.SelectionLength = tango.tangotyou;
                            AnnaiTextSet(tango.kubun, tango.kubunNo);
                            mainForm.tabControl1.SelectedTab = mainForm.tabAdverb ;
                            break ;
                        case "v":
                            MainForm.KubunNo = tango.kubunNo ;
                            MainForm.selectedWord = tango;
                            Editor.SelectionStart = tango.tangoiti;
                            Editor.SelectionLength = tango.tangotyou;
                            AnnaiTextSet(tango.kubun, tango.kubunNo);
                            mainForm.tabControl1.SelectedTab = mainForm.tabVerb ;
                            break ;
                        case "na":
                            MainForm.KubunNo = tango.kubunNo ;
                            MainForm.selectedWord = tango;
                            Editor.SelectionStart = tango.tangoiti;
                            Editor.SelectionLength = tango.tangotyou;
                            AnnaiTextSet(tango.kubun, tango.kubunNo);
                            mainForm.tabControl1.SelectedTab = mainForm.tabMisc ;
                            break;
                        default :
                            found = false;
                            break;
                    }
                    // Only the first word with a matching tab is offered per call, and the index
                    // is left on it.
                    if(found)
                    {
                        GenzaiArrayIti = i;
                        return;
                    }
                }
            }
            // When no word is left, the editor is enabled again, the sentence tab is shown, the
            // hint text is cleared and the index goes to the end.
            Editor.Enabled = true;
            mainForm.tabControl1.SelectedTab = mainForm.tabSentence ;
            mainForm.statusBarPanel2.Text = "";
            GenzaiArrayIti = bunsyoArray.Count;          // 見つからなかった場合
        }

        // 案内の文を解析して表示する
        private void AnnaiTextSet(string kubun, int kubunBangou)
        {
            // The word is found from the caret that the caller has just set to its start; the hint
            // needs a selection, so an empty one returns early.
            int   pos = GetGenzaiArrayIti(Editor.SelectionStart);

            if(Editor.SelectionLength <= 0)  return;

            // 文章の文番号を求める
            int bunBangou = 0;
            // Scans back to the nearest "st" word and takes its tangoNo as the sentence number.
            for(int i = pos; i >= 0	; i--)
            {
                TangoKouzou tango = (TangoKouzou)bunsyoArray[i];
                if(tango.kubun == "st")
                {
                    bunBangou = tango.tangoNo;
                    break;
                }
            }
            // A sentence number of 0, or no "st" found, leaves the status bar as it is.
            if(bunBangou == 0)  return;

            ArrayList subBunsyoArray = new ArrayList();
            // MainForm.bunArraySakusei fills subBunsyoArray with that sentence's words, which are
            // then joined into the hint.
            mainForm.bunArraySakusei(true, bunBangou, ref subBunsyoArray);

            // 案内文を作る
            string annaistr = "";
            string preKubun = "";
            for(int i=0; i<= subBunsyoArray.Count-1; i++)
            {
                TangoKouzou tango = (TangoKouzou)subBunsyoArray[i];
                preKubun = tango.kubun;
                string tangoStr =  tango.tango;
                // The word whose kubun and kubunNo match the selection is put in square brackets
                // to mark it.
                if(preKubun == kubun && tango.kubunNo == kubunBangou)
                {
                    tangoStr = "[" + tangoStr + "]";
                }
                if(i == 0)
                {
                    annaistr = tangoStr;
                }else
                {
                   // ".", "," and "?" join the previous word without a space, so words I, see, him
                   // and . give "I [see] him."
                   if(tangoStr == "." || tangoStr == "," || tangoStr == "?")
                        annaistr += tangoStr;
                    else
                        annaistr += " " + tangoStr ;
                }
            }
            mainForm.statusBarPanel2.Text = annaistr;
        }

        //----------------------------------
        // ページ設定
        //----------------------------------
        private void menuPrintSetup_Click(object sender, System.EventArgs e)
        {
            // The dialog edits the stored page settings, which are kept when it closes with OK.
            pageSetupDialog1.PageSettings = m_pageSetting;

            if (pageSetupDialog1.ShowDialog() == DialogResult.OK)
            {
                m_pageSetting = pageSetupDialog1.PageSettings;
            }
        }

        public void menuPrint_Click(object sender, System.EventArgs e)
        {
            //印刷ﾀﾞｲｱﾛｸﾞ設定
            try
            {
                PrintDialog printDialog1 = new PrintDialog();
                // The stored page settings are applied before the dialog opens; any failure in the
                // dialog or while printing is shown in a message box instead of being thrown.
                printDocument1.DefaultPageSettings = m_pageSetting;
                printDialog1.Document = printDocument1;
                if (printDialog1.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                printDocument1.Print();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void printDocument1_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
        {
            //用紙メモリ設定
            nMaxLine = 30;
            // Each page holds a fixed 30 lines. The line width is the measured width of nMaxColumn
            // / 2 copies of one character, in the editor font.
            nMaxColumn = 80;

            Graphics g = this.CreateGraphics();
            //用紙行文字数計算用ﾃﾞｰﾀ作成
            string sMes = "ｱ".PadRight(nMaxColumn / 2, 'ｱ');
            float fMax;

            //行列制限
            float fW;
            string sT;
            int nLineIdx;
            int nCheckCounter;

            // Measured on the screen Graphics of this form, not on the printer.
            fMax = g.MeasureString(sMes, MainForm.targetFont).Width;
            sT = "";
            lines = new StringCollection();

            foreach (string sTL in Editor.Lines)
            {
                nLineIdx = 0;
                nCheckCounter = 0;
                do
                {
                    // An empty editor line still takes one printed line, so blank lines keep their
                    // place.
                    if (sTL == "")
                    {
                        lines.Add("");
                        break;
                    }

                    // Grows the piece one character at a time until it is as wide as fMax or the
                    // line runs out. The character that reaches the width stays in the piece, so a
                    // printed line can be slightly wider than fMax.
                    do
                    {
                        nCheckCounter++;
                        sT = sTL.Substring(nLineIdx, nCheckCounter);
                        fW = g.MeasureString(sT, MainForm.targetFont).Width;
                    }
                    while (fW < fMax && nCheckCounter < sTL.Length - nLineIdx);

                    // The next piece begins just after the characters taken here, so every
                    // character is printed exactly once.
                    lines.Add(sT);
                    nLineIdx += nCheckCounter;
                    nCheckCounter = 0;

                } while (nLineIdx < sTL.Length);
            }
            g.Dispose();

            //余白計算
            nLeftMargin = (int)(m_pageSetting.Margins.Left * 25.4 / 100.0);
            // Margins come in hundredths of an inch, so multiplying by 25.4 / 100 gives whole
            // millimetres. This matches the millimetre page unit that PrintPage sets.
            nTopMargin = (int)(m_pageSetting.Margins.Top * 25.4 / 100.0);

            nBottomMargin = (int)(m_pageSetting.Margins.Bottom * 25.4 / 100.0);

            // Takes the top and bottom margins and a term for the font size away from 297, then
            // shares what is left over the 29 gaps between 30 lines. The integer cast drops any
            // fraction of a millimetre.
            nDeltaY = (int)((297 - nTopMargin - nBottomMargin - 0.352777777777777750 * MainForm.targetFont.Size) / (nMaxLine - 1));
            nPrintingPage = 1;
        }

        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int nEndIdx = Math.Min(nMaxLine * nPrintingPage, lines.Count);
            e.Graphics.PageUnit = GraphicsUnit.Millimeter;

            int nPrtLineIdx = 0;
            for (int nLineIdx = nMaxLine * (nPrintingPage - 1); nLineIdx < nEndIdx; nLineIdx++)
            {
                // Each line starts at the left margin, one nDeltaY step below the line above it;
                // the Point is read in millimetres because of PageUnit.
                e.Graphics.DrawString(
                    lines[nLineIdx],
                    MainForm.targetFont,
                    Brushes.Black,
                    new Point(nLeftMargin, nTopMargin + nDeltaY * nPrtLineIdx));
                nPrtLineIdx++;
            }

            // Asks for another page only while lines remain beyond this page; 65 lines give three
            // pages.
            if (nMaxLine * nPrintingPage < lines.Count)
            {
                nPrintingPage++;
                e.HasMorePages = true;
            }
            else
            {
                e.HasMorePages = false;
            }
        }

        public void menuPrintPreview_Click(object sender, System.EventArgs e)
        {
            // Preview runs the same BeginPrint and PrintPage handlers as printing, using the
            // document's current page settings.
            printPreviewDialog1.Document = printDocument1;

            try
            {
                printPreviewDialog1.ShowDialog();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Editor_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            mousePos = e;
            mouseMoveEventAri = true;   
        }

        private void TangoToString(TangoKouzou tango, ref string line)
        {
            string tangolin = "";
            // A line break word is saved as "NL", so every word fits on a single line of the file;
            // StringToTango turns it back into "\n".
            if(tango.kubun == "sg" && tango.tango == "\n")
            {
                tangolin = "NL";
            }else
            {
                tangolin = tango.tango;
            }
            string kanji = "";
            if(tango.kubun == "sg" && tango.kanji == "\n")
            {
                kanji = "NL";
            }else
            {
                kanji = tango.kanji;
            }

            // Writes 23 tab-separated fields in a fixed order, and StringToTango reads them back
            // by the same positions; both methods must change together.
            line = tango.kubun + "\t"  +
                            tango.absNo.ToString() + "\t" + 
                            tango.kubunNo.ToString() + "\t" + 
                            tango.tangoNo.ToString()  + "\t" + 
                            tango.tangoiti.ToString() + "\t" + 
                            tango.tangotyou.ToString() + "\t" + 
                            tangolin    + "\t" + 
                            tango.genkei + "\t" + 
                            kanji    + "\t" + 
                            tango.jyojitu.ToString() + "\t" + 
                            tango.hitei.ToString()   + "\t" + 
                            tango.gimon.ToString()   + "\t" + 
                            tango.zokusei.ToString() + "\t" + 
                            tango.jisei.ToString() + "\t" + 
                            tango.jyosi.ToString() + "\t" + 
                            tango.placedetail.ToString() + "\t" + 
                            tango.option.ToString() + "\t" + 
                            tango.heijyo.ToString()  + "\t" + 
                            tango.buniti.ToString() + "\t"  + 
                            tango.buntyou.ToString() + "\t"  +
                            tango.kakutei + "\t" + 
                            tango.kubunOld + "\t" +
                            tango.prgUse
                         ;
        }

        private void StringToTango(string line, ref TangoKouzou tango)
        {
            // Needs at least 23 fields; fewer throw IndexOutOfRangeException and a field that is
            // not a number throws FormatException, which go up to Open or OpenWeb.
            string[] parts = line.Split('\t');
            tango.kubun     = parts[0];
            tango.absNo     = int.Parse(parts[1]);
            tango.kubunNo   = int.Parse(parts[2]);
            tango.tangoNo   = int.Parse(parts[3]);
            tango.tangoiti  = int.Parse(parts[4]);
            tango.tangotyou = int.Parse(parts[5]);
            if(tango.kubun == "sg" && parts[6] == "NL")
            {
                tango.tango = "\n";
            }else
            {
                tango.tango = parts[6]; 
            }
            tango.genkei    = parts[7];
            if(tango.kubun == "sg" && parts[8] == "NL")
            {
                tango.kanji = "\n";
            }else
            {
                tango.kanji     = parts[8]; 
            }
            tango.jyojitu   = int.Parse(parts[9]);
            tango.hitei     = int.Parse(parts[10]);
            tango.gimon     = int.Parse(parts[11]);
            tango.zokusei   = int.Parse(parts[12]);
            tango.jisei     = int.Parse(parts[13]);
            tango.jyosi     = int.Parse(parts[14]);
            tango.placedetail = int.Parse(parts[15]);
            tango.option    = int.Parse(parts[16]);
            tango.heijyo    = int.Parse(parts[17]);
            tango.buniti    = int.Parse(parts[18]);
            tango.buntyou   = int.Parse(parts[19]);
            tango.kakutei   = int.Parse(parts[20]);
            tango.kubunOld  = parts[21];
            tango.prgUse    = parts[22];
        }

        private void Editor_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only input mode offers word selection, and only when words exist.
            if(bunsyoArray.Count == 0)  return ;
            if(MainForm.InputMode == false)   return;
                        
            // Set before the lookup so the MouseUp after this double-click skips the caret snap;
            // it is cleared again if no word is selected.
            isDoubleClick = true;

            int iti = GetGenzaiArrayIti(Editor.SelectionStart);
            // No word holds the caret, as after the last word.
            if(iti == bunsyoArray.Count)
            {
                isDoubleClick = false;
                return;
            }
            TangoKouzou tango = (TangoKouzou)bunsyoArray[iti];
            bool found = true;
            switch(tango.kubun)
            {
                case "n":
                    MainForm.KubunNo = tango.kubunNo ;
                    MainForm.selectedWord = tango;
                    switch( tango.zokusei )
                    {
                        case (int)MainForm.Zokusei.time :
                            Editor.SelectionStart = tango.tangoiti;
                            Editor.SelectionLength = tango.tangotyou;
                            AnnaiTextSet(tango.kubun, tango.kubunNo);
                            mainForm.tabControl1.SelectedTab = mainForm.tabTime ;
                            break;
                        case (int)MainForm.Zokusei.place :
                            Editor.SelectionStart = tango.tangoiti;
                            Editor.SelectionLength = tango.tangotyou;
                            AnnaiTextSet(tango.kubun, tango.kubunNo);
                            mainForm.tabControl1.SelectedTab = mainForm.tabPlace ;
                            break ;
                        default :
                            Editor.SelectionStart = tango.tangoiti;
                            Editor.SelectionLength = tango.tangotyou;
                            AnnaiTextSet(tango.kubun, tango.kubunNo);
                            mainForm.tabControl1.SelectedTab = mainForm.tabNoun ;
                            break ;
                    }
                    break;
                case "aj":
                    MainForm.KubunNo = tango.kubunNo ;
                    MainForm.selectedWord = tango;
                    Editor.SelectionStart = tango.tangoiti;
                    Editor.SelectionLength = tango.tangotyou;
                    AnnaiTextSet(tango.kubun, tango.kubunNo);
                    mainForm.tabControl1.SelectedTab = mainForm.tabAdjective ;
                    break ;
                case "av" :
                    MainForm.KubunNo = tango.kubunNo ;
                    MainForm.selectedWord = tango;
                    Editor.SelectionStart = tango.tangoiti;
                    Editor.SelectionLength = tango.tangotyou;
                    AnnaiTextSet(tango.kubun, tango.kubunNo);
                    mainForm.tabControl1.SelectedTab = mainForm.tabAdverb ;
                    break ;
                case "v":
                    MainForm.KubunNo = tango.kubunNo ;
                    MainForm.selectedWord = tango;
                    Editor.SelectionStart = tango.tangoiti;
                    Editor.SelectionLength = tango.tangotyou;
                    AnnaiTextSet(tango.kubun, tango.kubunNo);
                    mainForm.tabControl1.SelectedTab = mainForm.tabVerb ;
                    break ;
                case "na":
                    MainForm.KubunNo = tango.kubunNo ;
                    MainForm.selectedWord = tango;
                    Editor.SelectionStart = tango.tangoiti;
                    Editor.SelectionLength = tango.tangotyou;
                    AnnaiTextSet(tango.kubun, tango.kubunNo);
                    mainForm.tabControl1.SelectedTab = mainForm.tabMisc ;
                    break;
                default :
                    found = false;
                    break;
            }
            if(!found)
            {
                isDoubleClick = false;
                return;
            }
            // After a word is offered, the editor is disabled and the index is left on that word.
            Editor.Enabled = false;
            GenzaiArrayIti = iti;
        }

        //------------------------------
        // テキストカーソルの現在位置の文字列の配列位置を求める
        //------------------------------
        private int GetGenzaiArrayIti(int c_pos)
        {
            // Returns the index of the word whose span tangoiti up to tangoiti + tangotyou holds
            // c_pos, or Count if none does. With spans 0–5 and 5–8, c_pos 5 gives 1. It always
            // uses the input-mode offsets.
            int i=0;
            // 現在の位置を文字配列の位置に変換する
            for( i =0 ; i< bunsyoArray.Count; i++)
            {
                TangoKouzou tango = (TangoKouzou)bunsyoArray[i];
                if( (tango.tangoiti <= c_pos) && (c_pos < (tango.tangoiti + tango.tangotyou)) ) break;
            }
            return i;
        }

        public void IsMouseHover()
        {
        }
    }
}
