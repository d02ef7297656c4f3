/*
 * Translates a token list, already split and tagged by the host, into English and writes the
 * result back into the same list. Initialize must run first: it checks the dictionary file name,
 * loads the tab-separated word file english0.txt into wordTbl, and fills the "variation" table of
 * ds from the dictionary database. The translation code reads both later and never changes them.
 * Translate strips spacer and "x" tokens, sends each run from an "st" token to an "en" token
 * through translateBun, passes any other token through translateTango, then rebuilds the list with
 * a space token after each word. translateBun takes person and countability from the first noun,
 * rewrites nouns, adjectives and verbs through the translate helpers, and reorders questions. The
 * inflection helpers try hard-coded irregular tables or word-table columns before falling back to
 * English spelling rules.
 */
using System;
using System.IO;
using System.Collections;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Plugin;

namespace Kana
{
	/// <summary>
	/// Initialize fills ds, wordTbl and wordCnt; Translate and every helper below only read them.
	/// </summary>
	public class english0 : Plugin.IPlugin
	{
		#region フィールド
		private OleDbDataAdapter da;
		/// <summary>
		/// Number of lines readWordTable stored in wordTbl; getConjugation scans no row at or
		/// beyond this count.
		/// </summary>
		private int wordCnt;
		/// <summary>
		/// Holds the "variation" table loaded by Initialize; translateNoun filters it by kind and
		/// no and reads column 5 of the first matching row as a preposition or place word.
		/// </summary>
		private DataSet ds = new DataSet("DatasetEng");
		/// <summary>
		/// Room for 5000 lines of 7 tab-separated fields each; column 0 holds the word number as
		/// text, column 3 is read for pasts and adjective patterns, column 4 for participles and
		/// countability, and column 5 for -ing forms.
		/// </summary>
		private string[,] wordTbl = new string[5000,7];
		#endregion

		#region プロパティ
		public string Name
		{
			get {return "English translation(Low level)";}
		}
		#endregion


		#region プラグインの公開関数
		
		/// <summary>
		/// 初期化処理
		/// </summary>
		/// <returns>異常終了の時はエラー内容の文字列が入る．正常終了の時は空文字が入る</returns>
		public string Initialize(string targetDB,string myPath)
		{
			// 単語帳の名前を調べてenglishか？を調べる
			string dbfilename = Path.GetFileName(targetDB);
			// The first seven characters of the file name must read "english" in any letter case,
			// so "English01.mdb" passes while "eng.mdb" fails; the length test keeps Substring
			// from throwing on a short name.
			if(dbfilename.Length < 7 || dbfilename.Substring(0,7).ToLower() != "english")
			{
				return "Dictionary:" + dbfilename + " and Translator:english unmatch!!!";
			}

			// 単語帳を読み込む
			string filePath = Path.GetDirectoryName(myPath) + @"\english0.txt";
			// english0.txt is looked for in the plugin's own directory, taken from myPath; only a
			// file that cannot be opened returns false here, while a malformed line throws out of
			// Initialize instead.
			if(!readWordTable(filePath))
			{
				return "No word table exist!";
			}


			// 単語帳を開いて、語形変化辞書テーブルを読み込む
			OleDbConnection tRSConn = new OleDbConnection();
			// Opens the dictionary database named by targetDB through the Jet 4.0 OLE DB provider.
			tRSConn.ConnectionString = "Provider=" + "Microsoft.Jet.OLEDB.4.0" + 
				";Data Source=" + targetDB;

			// A database error is shown in a message box and returned, so this plug-in is not used.
			try
			{
				tRSConn.Open();

				// Loads every row of the variation table into ds, ordered by id; translateNoun
				// later reads these rows through DataView filters.
				da = new OleDbDataAdapter("SELECT * FROM variation ORDER BY id", tRSConn);
				da.Fill(ds, "variation");
			}
			catch(Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);
				return e.Message;
			}
			finally
			{
				// The connection is closed whether or not the fill succeeded; rows already in ds
				// stay available after closing.
				tRSConn.Close();
			}

			return "";
		}

		/// <summary>
		/// 翻訳する
		/// </summary>
		/// <param name="docArray">構造解析された翻訳前の文書</param>
		/// <returns>異常終了の時はエラー内容の文字列が入る．正常終了の時は空文字が入る</returns>
		public string Translate(ref ArrayList docArray)
		{
			TangoKouzou kouzou;

			// 前準備 空行を除く
			ArrayList array1 = new ArrayList();

			// First pass: copies every token except blank spacers and tokens of kubun "x" into
			// array1, so later passes see only words and sentence markers.
			for(int i=0; i<docArray.Count; i++)
			{
				kouzou = (TangoKouzou)docArray[i];

				// 空行(kubun="sp" && tango=' ') と改行文字を除く(kubun="x")
				if(kouzou.kubun =="sp" && kouzou.tango==" ")
				{		
					continue;
				}
				if(kouzou.kubun == "x")
				{		
					continue;
				}

				array1.Add(kouzou);
			}


			//5. arrayの中身を確認していき、文区切りをarray2に入れる。翻訳に成功したものから入れる
			//文の翻訳
			ArrayList array2 = new ArrayList();// 翻訳済みの配列を入れる．
			// Collects the tokens of the sentence that is open between an "st" token and its "en"
			// token.
			ArrayList array = new ArrayList();// 一文分だけの配列

			// True while inside a sentence; tokens seen while it is false bypass translateBun.
			bool buntyuumon = false;//文章があるか
	
			// Second pass: "st" opens a sentence, and the matching "en" closes it and sends the
			// whole run, markers included, to translateBun. For example, st, I, run, en becomes
			// one call, while a token before any "st" goes to translateTango on its own.
			for (int i=0; i<array1.Count; i++)
			{
				kouzou = (TangoKouzou)array1[i];
				
				if(kouzou.kubun=="st")
				{
					buntyuumon = true;
					array.Add(kouzou);
				}
				else if(kouzou.kubun =="en")
				{
					array.Add(kouzou);
					// translateBun replaces array by ref with a new list that may hold one more
					// token, an inserted question auxiliary; AddRange copies its entries into
					// array2.
					translateBun(ref array);
					array2.AddRange(array);
					buntyuumon = false;
					// AddRange has already copied the entries, so clearing the list here loses
					// nothing from array2.
					array.Clear();
				}
				else if(buntyuumon)
				{
					array.Add(kouzou);
				}
				else
				{
					// A token outside any sentence only has its own text copied into kanji.
					translateTango(ref kouzou);
					array2.Add(kouzou);
				}
			}


			//6. array2の中身を確認していき、空白をいれて、docArrayに入れる。
			docArray.Clear();

			// Third pass: rebuilds docArray from array2, adding a space token after each ordinary
			// word and dropping a space that would sit before "," or before the sentence end. For
			// example, st, I, run, "." gives st, I, sp, run, ".".
			for(int i=0; i<array2.Count; i++)
			{
				kouzou = (TangoKouzou)array2[i];

				//文開始
				if(kouzou.kubun=="st")
				{
					docArray.Add(kouzou);
				}
					//改行
				else if(kouzou.tango=="\n")
				{
					docArray.Add(kouzou);
				}
					//文末
				else if(kouzou.kubun=="en")
				{
					//文末の空行をなくす
					if(docArray.Count>0)
					{
						TangoKouzou lastTango = (TangoKouzou)docArray[docArray.Count-1];

						if(lastTango.kubun=="sp")
						{
							docArray.RemoveAt(docArray.Count-1);
						}
					}
						
					docArray.Add(kouzou);
				}
					//普通の単語
				else
				{
					//「,」の前の空白をなくす
					if(kouzou.tango == "," && docArray.Count>0)
					{
						TangoKouzou lastTango = (TangoKouzou)docArray[docArray.Count-1];

						if(lastTango.kubun=="sp")
						{
							docArray.RemoveAt(docArray.Count-1);
						}
					}

					docArray.Add(kouzou);

					//空白挿入
					TangoKouzou tango = new TangoKouzou();
					// The new spacer has the same shape as the blanks removed in the first pass:
					// kubun "sp", text " " and length 1.
					tango.kubun = "sp";
					tango.tango = " ";
					tango.genkei = " ";
					tango.tangotyou = " ".Length;
					docArray.Add(tango);
				}
			}

			//7. 結果を返す
			return "";
		}

		/// <summary>
		/// 文を翻訳する
		/// </summary>
		/// <param name="bunArray">一文分の単語の配列</param>
		private void translateBun(ref ArrayList bunArray)
		{
			// Stays at first person when the sentence has no noun.
			int person = 1; // person は人称（一人称・二人称・三人称）
			bool countable = false;// countable は名詞が可算名詞かどうか
			bool gimonDone = false;// gimonDone は動詞に疑問(kugima)が付いた場合、主語へ？を付けるフラグである。false:まだ疑問(kugima)がついていない。true:すでに疑問(kugima)がついている
			bool pluralWord = false;// 複数形かどうか
			bool insertGimonNeeded=false;// 疑問詞入れ換え必要フラグを入れる 
			int verbNoInsert = 0;// 挿入を求める動詞の位置
			string gimonShiji = ""; // 疑問詞の指示文字

			// 一文分の単語の配列と位置を取得
			TangoKouzou tango = new TangoKouzou();
			ArrayList array2 = new ArrayList();
			array2.Clear();

			// 最初の名詞から人称と可算かどうかを調べる。
			for(int i=0; i<bunArray.Count; i++)
			{
				// Only the first noun decides person and countability for every noun and verb in
				// the sentence; for example, a first noun with tangoNo 110 makes the whole
				// sentence first person.
				tango = (TangoKouzou)bunArray[i];

				// 名詞
				if(tango.kubun=="n")
				{
					person = getPerson(tango.tangoNo); // person は要素の中から人称情報を取る
					countable = getCountable(tango.tangoNo);// countable は可算かどうかの情報を取る
					break;
				}
			}

			// 単語一個ずつ、翻訳する
			for(int i=0; i<bunArray.Count; i++)
			{
				// Each token is added to array2 at the same index it had in bunArray, and
				// verbNoInsert relies on that match later.
				tango = (TangoKouzou)bunArray[i];
				pluralWord = isPluralWord(tango);

				switch (tango.kubun) 
				{
					// 文頭
					case "st":
						break;

					// 文末
					case "en":
						if(gimonDone)// 疑問(kugima)を使ったフラグが立っていたら？をつける
						{
							tango.tango = "?";
							tango.tangotyou = tango.tango.Length;
						}
						break;
						
					// 名詞
					case "n":
						translateNoun(ref tango, person, countable, pluralWord);
						break;
						
					// 形容詞
					case "aj":
						translateAdjective(ref tango);
						break;

					// 動詞
					case "v":
						// A third person singular subject selects forms such as "runs", "does" and
						// "is" in translateVerb.
						bool thirdSingle = false;
						if(person==3 && pluralWord==false)
						{
							thirdSingle = true;
						}

						// Recomputed for each verb from the whole sentence: any noun with jyojitu
						// 2 or 3 makes the verb count as not intransitive, and translateVerb then
						// uses the entry part after "/".
						bool isJidousi = jidousiHantei(ref bunArray);
						// gimonShiji receives the auxiliary chosen for this verb, such as "does"
						// or "will"; when the sentence has several verbs, the last verb translated
						// decides it.
						translateVerb(ref tango, isJidousi, thirdSingle, person, ref gimonShiji);

						if(tango.gimon == 1)
						{
							gimonDone = true;
							// With jyojitu 0, verbs 101 and 102 become am, is, are, was or were in
							// translateVerb. For these verbs the verb token itself moves to the
							// front of a question, and no separate auxiliary is added.
							if(tango.tangoNo==101 || tango.tangoNo==102)
							{
								insertGimonNeeded=true;
								verbNoInsert = i;
							}

						}
						break;

					default:
						break;
				}
				array2.Add(tango);
			}


			// 疑問文の語順にする
			if(gimonDone)
			{
				tango = new TangoKouzou();
				// Index 1 is the position right after the "st" token at index 0. A be-verb is
				// moved there, so st, he, is, en becomes st, is, he, en. Any other verb gets a new
				// token holding gimonShiji inserted there instead, giving for example st, does,
				// he, run, en.
				if(insertGimonNeeded)
				{
					tango = (TangoKouzou)array2[verbNoInsert];
					array2.RemoveAt(verbNoInsert);
					array2.Insert(1, tango);
				}
				else
				{
					// Kubun "x" marks the inserted auxiliary; the third pass of Translate treats
					// it as an ordinary word, so a space follows it.
					tango.kubun = "x";
					tango.tango = gimonShiji;
					tango.tangotyou = tango.tango.Length;
					array2.Insert(1, tango);
				}

			}

			// 文の末に「?」があれば、「.」はいらない
			// array2 must hold at least two elements, the "st" and the "en". The first read only
			// enforces that; the value is replaced at once.
			TangoKouzou tmpKouzou = (TangoKouzou)array2[1];
			tmpKouzou = (TangoKouzou)array2[0];

			bool innyouBun = false;
			// kubunOld is tested for empty first because Substring(0,1) throws on an empty string;
			// a first token whose kubunOld starts with "?" marks the sentence as a question.
			if(tmpKouzou.kubunOld!="" )
			{
				if(tmpKouzou.kubunOld.Substring(0,1)=="?")
				{
					innyouBun = true;
				}
			}

			// The last token is the "en" marker. Its text becomes "?" for marked or reordered
			// questions, while a "?" left in a plain sentence turns into ".".
			tmpKouzou = (TangoKouzou)array2[array2.Count-1];
			if(innyouBun)
			{
				tmpKouzou.tango = "?";
			}
			else if(gimonDone)
			{
				tmpKouzou.tango = "?";
			}
			else if(tmpKouzou.tango == "?")
			{
				tmpKouzou.tango = ".";			
			}

			array2[array2.Count-1] = tmpKouzou;


			//翻訳情報
			string genkei = "";
			for(int i=0; i<array2.Count; i++)
			{
				tango = (TangoKouzou)array2[i];

				if(i == array2.Count-1)
				{
					genkei = genkei + tango.tango;
				}
				else
				{
					genkei = genkei + tango.tango;
					if (i != 0)
					{
						if( i < array2.Count - 2)
						{
							genkei = genkei + " ";
						}
					}
				}										
			}

			// 文の頭に翻訳した情報を入れる．
			tango = (TangoKouzou)array2[0];
			// The whole translated sentence is stored in kanji of the "st" token at index 0.
			tango.kanji = genkei;
			array2[0] = tango;

			// 文を返す．
			bunArray = array2;
		}


		private void translateTango(ref TangoKouzou tmpTango)
		{
			// Copies the token text into kanji and leaves the rest of the token as it is.
			tmpTango.kanji = tmpTango.tango;
		}
	
		/// <summary>
		/// zokusei selects the noun kind: 0 for plain nouns and pronouns, 1 for time words and 2
		/// for place words, where the last two take their preposition from the variation table.
		/// jyojitu picks the form: 1 possessive, 2 or 3 the base word, 4 "with", 6 "and", 7 "or".
		/// </summary>
		private void translateNoun(ref TangoKouzou aTango, int person, bool countable, bool plural)
		{
			// 翻訳不能なら終了する
			if(aTango.tangoNo==0)
			{
				return;
			}

			string tangoStr = "";	// 複数形の変換

			// 所有格変換
			int zyosiChange = 1; 
			DataView dv;

			string tango1="";
			string tango2="";
			string tango3="";

			// Splits the dictionary base form. Text after "/" lands in tango2 and is shown later
			// in parentheses, while parenthesised text goes to tango3, which nouns do not use.
			tangoBunkai(aTango.genkei,ref tango1, ref tango2, ref tango3);
			
	
			//名詞の時の処理	

			// 普通の名詞の場合と、代名詞
			if(aTango.zokusei==0)
			{
				// 代名詞の場合
				if(tango1=="I" || tango1=="we" || tango1=="you" || tango1=="he" || tango1=="she" || tango1=="they" || tango1=="it")
				{
					// Row order matches the retuInit values set below; column 0 is the possessive
					// and column 1 the objective form, so "he" is row 3 and gives "his" or "with
					// him".
					string[,] haituCnv = new string[7,2]
					{{"my","me"}, 
					{"our","us"}, 
					{"your", "you"}, 
					{"his","him"}, 
					{"her","her"}, 
					{"their","them"},
					{"its", "it"}};
				
					// 代名詞変換をする
					int retuInit = 0;
					int hyouInit = 0;
					if(tango1=="I")
					{
						retuInit = 0;
					}
					if(tango1=="we")
					{
						retuInit = 1;
					}
					if(tango1=="you")
					{
						retuInit = 2;
					}
					if(tango1=="he")
					{
						retuInit = 3;
					}
					if(tango1=="she")
					{
						retuInit = 4;
					}
					if(tango1=="they")
					{
						retuInit = 5;
					}
					if(tango1=="it")
					{
						retuInit = 6;
					}

					// 所有格
					if(aTango.jyojitu==1)
					{
						hyouInit = 0;
						tangoStr = haituCnv[retuInit, hyouInit];
					}
					// 主格（が・は）
					else if(aTango.jyojitu==2 || aTango.jyojitu==3)
					{	
						tangoStr = tango1;
					}
					// と一緒に
					else if(aTango.jyojitu==4)
					{
						hyouInit = 1;
						tangoStr = "with " + haituCnv[retuInit, hyouInit];
					}
					// と
					else if(aTango.jyojitu==6)
					{
						// Joining particles keep the word and append the conjunction; for example,
						// "she" with jyojitu 6 gives "she and".
						tangoStr = tango1 + " and";
					}
					// または
					else if(aTango.jyojitu==7)
					{
						tangoStr = tango1 + " or";
					}
					else
					{
						tangoStr = tango1;
					}
				}
				// 代名詞以外の名詞の場合
				else
				{
					// 複数形（可算）時の処理 複数形の場合の文字作成
					if(countable && plural!=false)
					{
						// The plural form is used only when the word table marks the noun
						// countable and the token is plural.
						tangoStr = toPlural(tango1);
					}
					else
					{
						tangoStr = tango1;
					}
					
					if(aTango.jyojitu == 1)
					{
						// 語尾がsなら所有格はs'
						if (tangoStr.EndsWith("s") )
						{
							// A possessive after a final "s" takes a bare apostrophe: "boys" gives
							// "boys'", while "dog" gives "dog's".
							tangoStr = tangoStr + "'";
						}
						else
						{
							tangoStr = tangoStr + "'s";
						}
					}
						// 主格 or 目的格
					else if(aTango.jyojitu == 2 || aTango.jyojitu == 3)
					{
						tangoStr = tango1;
					}
						// と一緒に
					else if(aTango.jyojitu == 4)
					{
						tangoStr = "with " + tango1;
					}
						// と
					else if(aTango.jyojitu == 6)
					{
						tangoStr = tango1 + " and";
					}
						// または
					else if(aTango.jyojitu == 7)
					{
						tangoStr = tango1 + " or";
					}
					else
					{
						tangoStr = tango1;
					}
				}
			}
			//　時刻
			else if(aTango.zokusei==1)
			{
				// Time words take column 5 of the first variation row whose kind is 'time' and
				// whose no equals aTango.jyosi; if no row matches, dv[0] throws.
				dv = new DataView(ds.Tables["variation"], 
					"kind='time' and no=" + aTango.jyosi, "", DataViewRowState.CurrentRows);

				if(zyosiChange==1)
				{
					tangoStr = dv[0][5].ToString() + " " + tango1;
				}
				else
				{
					tangoStr = tango1 + " " + dv[0][5].ToString();
				}
			}
			// 場所
			else if(aTango.zokusei==2)
			{
				// 何番目の場所か？
				string place_detail = "";
				// A placedetail of 0 means no extra word. Otherwise column 5 of the matching
				// 'place_detail' row is kept, with a leading space.
				if(aTango.placedetail!=0)
				{
					dv = new DataView(ds.Tables["variation"], 
						"kind='place_detail' and no=" + aTango.placedetail, "", DataViewRowState.CurrentRows);
					place_detail = " " + dv[0][5].ToString();
				}

				// place内容
				dv = new DataView(ds.Tables["variation"], 
					"kind='place' and no=" + aTango.jyosi, "", DataViewRowState.CurrentRows);

				// 前置詞　＋　プレイス＋　名詞
				if(zyosiChange==1)
				{
					// With preposition P, detail D and noun N the result reads "P D N", or "P N"
					// when placedetail is 0.
					tangoStr = dv[0][5].ToString() + place_detail + " " + tango1;
				}
					// 名詞　＋　プレイス＋　前置詞
				else
				{
					tangoStr = tango1 + place_detail + " " + dv[0][5].ToString();
				}
			}
			else
			{
				// Any other zokusei leaves the base word unchanged.
				tangoStr = tango1;
			}

			// 翻訳結果を入れる
			if(tango2!="")
			{
				// Text after "/" in the entry is kept in parentheses, so an entry "book/volume"
				// yields "book(volume)".
				aTango.tango=tangoStr + "(" + tango2 + ")";
			}
			else
			{
				aTango.tango=tangoStr;
			}
			// tangotyou is set to the length of the new text.
			aTango.tangotyou=aTango.tango.Length;
		}

		/// <summary>
		/// zokusei picks the adjective form: 0 the base form, 1 "as X as", 2 the comparative and 3
		/// the superlative. hitei 1 adds "not" in front, and tango3, the parenthesised part of the
		/// entry, follows in parentheses.
		/// </summary>
		private void translateAdjective(ref TangoKouzou aTango)
		{
			// 比較変化対応(不規則変化の形容詞)
			string[,] hikakuHenkan = new string[10,3]
				{
					{"bad","worse","worst"},
					{"wrong","worse","worst"},
					{"far","farther","farthest"},
					{"good","better","best"},
					{"well","better","best"},
					{"ill","worse","worst"},
					{"little","less","least"},
					{"less","lesser","least"},
					{"many","more","most"},
					{"much","more","most"}
				};

		    
			// 翻訳不能なら終了する
			if(aTango.tangoNo==0)
			{
				return;
			}


			string tangoStr="";
			string tango1="";
			string tango2="";
			string tango3="";

			tangoBunkai(aTango.genkei, ref tango1, ref tango2, ref tango3);
			tangoStr = tango1;

			// 比較変化なしの場合
			if(aTango.zokusei==0)
			{
				// Without comparison the form is finished here; for example, an entry "big(x)"
				// with hitei 1 gives "not big(x)".
				if(tango3!="")
				{
					tangoStr = tangoStr + "(" + tango3 + ")";
				}
				if(aTango.hitei==1)
				{
					tangoStr = "not " + tangoStr;
				}
				aTango.tango = tangoStr;
				aTango.tangotyou = aTango.tango.Length;
				return;
			}

			// 不規則比較変化?
			for(int i=0; i<hikakuHenkan.GetLength(0); i++)
			{
				// Irregular adjectives are matched exactly and case-sensitively against column 0;
				// "good" with zokusei 2 gives "better", and with 3 gives "best".
				if(hikakuHenkan[i,0] == tango1)
				{
					if(aTango.zokusei==1)
					{
						tangoStr = "as " + hikakuHenkan[i,0] + " as";
					}
					else if(aTango.zokusei==2)
					{
						tangoStr = hikakuHenkan[i,1];
					}
					else if(aTango.zokusei==3)
					{
						tangoStr = hikakuHenkan[i,2];
					}
					if(tango3!="")
					{
						tangoStr = tangoStr + "(" + tango3 + ")";
					}
					if(aTango.hitei==1)
					{
						tangoStr = "not " + tangoStr;
					}
					aTango.tango = tangoStr;
					aTango.tangotyou = aTango.tango.Length;
					return;
				}
			}
		

			// Column 3 of the word table names the regular comparison pattern. "0", which
			// getConjugation also returns for an unknown word number, and "n" both leave the base
			// form.
			string Conj3 = getConjugation(aTango.tangoNo, 3);
			switch(Conj3)
			{
				case "0":
				case "n":
					tangoStr = tango1;
					break;

				// For example, "tall" gives "taller" and "tallest".
				case "_er":
					if(aTango.zokusei==1)
					{
						tangoStr = "as " + tango1 + " as";
					}
					else if(aTango.zokusei==2)
					{
						tangoStr = tango1 + "er";
					}
					else if(aTango.zokusei==3)
					{
						tangoStr = tango1 + "est";
					}
					break;

				// Drops the last letter first, so "large" gives "larger" and "largest".
				case "__er":
					if(aTango.zokusei==1)
					{
						tangoStr = "as " + tango1 + " as";
					}
					else if(aTango.zokusei==2)
					{
						tangoStr = tango1.Substring(0, tango1.Length-1) + "er";
					}
					else if(aTango.zokusei==3)
					{
						tangoStr = tango1.Substring(0, tango1.Length-1) + "est";
					}
					break;

				// Replaces the final letter, so "happy" gives "happier" and "happiest".
				case "__ier":
					if(aTango.zokusei==1)
					{
						tangoStr = "as " + tango1 + " as";
					}
					else if(aTango.zokusei==2)
					{
						tangoStr = tango1.Substring(0, tango1.Length-1) + "ier";
					}
					else if(aTango.zokusei==3)
					{
						tangoStr = tango1.Substring(0, tango1.Length-1) + "iest";
					}
					break;

				case "_der":
					if(aTango.zokusei==1)
					{
						tangoStr = "as " + tango1 + " as";
					}
					else if(aTango.zokusei==2)
					{
						// The "_der"/"_mer"/"_ner"/"_ter" cases double the final consonant, e.g. "_mer"
						// makes "slim" "slimmer" and "slimmest".
						tangoStr = tango1 + "der";
					}
					else if(aTango.zokusei==3)
					{
						tangoStr = tango1 + "dest";
					}
					break;

				case "_mer":
					if(aTango.zokusei==1)
					{
						tangoStr = "as " + tango1 + " as";
					}
					else if(aTango.zokusei==2)
					{
						tangoStr = tango1 + "mer";
					}
					else if(aTango.zokusei==3)
					{
						tangoStr = tango1 + "mest";
					}
					break;
				
				case "_ner":
					if(aTango.zokusei==1)
					{
						tangoStr = "as " + tango1 + " as";
					}
					else if(aTango.zokusei==2)
					{
						tangoStr = tango1 + "ner";
					}
					else if(aTango.zokusei==3)
					{
						tangoStr = tango1 + "nest";
					}
					break;

				case "_ter":
					if(aTango.zokusei==1)
					{
						tangoStr = "as " + tango1 + " as";
					}
					else if(aTango.zokusei==2)
					{
						tangoStr = tango1 + "ter";
					}
					else if(aTango.zokusei==3)
					{
						tangoStr = tango1 + "test";
					}
					break;

				// An empty pattern means comparison with separate words: "beautiful" gives "more
				// beautiful" and "most beautiful".
				case "":
					if(aTango.zokusei==1)
					{
						tangoStr = "as " + tangoStr + " as";
					}
					else if(aTango.zokusei==2)
					{
						tangoStr = "more " + tango1;
					}
					else if(aTango.zokusei==3)
					{
						tangoStr = "most " + tango1;
					}
					break;
			}

			// "not" goes before the parenthesised part is added, so the result reads like "not
			// taller(x)".
			if(aTango.hitei==1)
			{
				tangoStr = "not " + tangoStr;
			}


			// 翻訳結果を入れる
			if(tango3!="")
			{
				aTango.tango=tangoStr + "(" + tango3 + ")";
			}
			else
			{
				aTango.tango=tangoStr;
			}
			aTango.tangotyou=aTango.tango.Length;
		}


		/// <summary>
		/// jyojitu selects the kind of expression (plain, can, must, may, should, might, would
		/// like, going to, let, passive and others), jisei the tense (0 present, 1 past, 2 future)
		/// and hitei the negation. The auxiliary goes into aHead and is joined in front of the verb
		/// at the end, except in questions, where translateBun places aHead at the front of the
		/// sentence instead.
		/// </summary>
		private void translateVerb(ref TangoKouzou aTango, bool isJidousi, bool thirdSingle, int person, ref string aHead)
		{
			// 翻訳不能なら終了する
			if(aTango.tangoNo==0)
			{
				return;
			}

			// 疑問情報をフラグへ 
			bool gimonFlag = false;
			if(aTango.gimon == 1)
			{
				gimonFlag = true;
			}

			// Cleared for each verb that passes the tangoNo check, so an auxiliary from an earlier
			// verb does not carry over.
			aHead = "";

			string tangoStr="";

			string tango1 = "";
			string tango2 = "";
			string tango3 = "";

			tangoBunkai(aTango.genkei, ref tango1, ref tango2, ref tango3);
			// A verb that is not treated as intransitive uses the entry part after "/", so an
			// entry "rise/raise" gives "raise" when the sentence has a noun with jyojitu 2 or 3.
			if(!isJidousi && tango2!="")
			{
				tango1 = tango2;
			}

			tangoStr = tango1;
			// A jisei value that matches no case leaves tangoStr as the base form and aHead empty.
			switch(aTango.jyojitu)
			{
				case 0:
					// 助動詞gimon extra
					if(aTango.tangoNo!=101 && aTango.tangoNo!=102)
					{
						switch(aTango.jisei)
						{
							case 0:
								if(aTango.hitei==0)
								{
									// For a third person singular subject, "run" gives "runs", or
									// "run" with aHead "does" in a question.
									if(thirdSingle)
									{
										if(gimonFlag)
										{
											aHead = "does";
											tangoStr = tango1;
										}
										else
										{
											aHead = "";
											tangoStr = getThirdSingle(tango1);
										}
									}
									else
									{
										if(gimonFlag)
										{
											aHead = "do";
											tangoStr = tango1;
										}
										else
										{
											aHead = "";
											tangoStr = tango1;
										}
									}
								}
								else
								{
									// Negatives in this branch always use "doesn't" or "don't"
									// before the base form.
									if(thirdSingle)
									{
										aHead = "doesn't";
										tangoStr = tango1;
									}
									else
									{
										aHead = "don't";
										tangoStr = tango1;
									}
								}
								break;

							case 1:
								if(aTango.hitei==0)
								{
									if(gimonFlag)
									{
										aHead = "did";
										tangoStr = tango1;
									}
									else
									{
										// The past takes column 3 of the word table when that
										// field is not empty, otherwise the spelling rules of
										// getPast.
										tangoStr = getPast(tango1,aTango.tangoNo);
									}
								}
								else
								{
									aHead = "didn't";
									tangoStr = tango1;
								}
								break;

							case 2:
								if(aTango.hitei==0)
								{
									aHead = "will";
									tangoStr = tango1;
								}
								else
								{
									aHead = "will";
									tangoStr = "not " + tango1;
								}
								break;
							default:
								break;
						}
					}
					break;


				// 可能
				case 1:
					switch(aTango.jisei)
					{
						case 0:
							if(aTango.hitei==0)
							{
								aHead = "can";
								tangoStr = tango1;
							}
							else
							{
								aHead = "can't";
								tangoStr = tango1;
							}
							break;

						case 1:
							if(aTango.hitei==0)
							{
								aHead = "could";
								tangoStr = tango1;
							}
							else
							{
								aHead = "couldn't";
								tangoStr = tango1;
							}
							break;

						case 2:
							if(aTango.hitei==0)
							{
								aHead = "will";
								// Future ability uses "will be able to", so "swim" becomes "will
								// be able to swim".
								tangoStr = "be able to " + tango1;
							}
							else
							{
								aHead = "will";
								tangoStr = "not be able to " + tango1;
							}
							break;
						default:
							break;												
					}
					break;


				// 義務
				case 2:
					switch(aTango.jisei)
					{
						case 0:
							if(aTango.hitei==0)
							{
								aHead = "must";
								tangoStr = tango1;
							}
							else
							{
								aHead = "must not";
								tangoStr = tango1;
							}
							break;

						case 1:
							if(aTango.hitei==0)
							{
								// Past obligation is expressed with "had to"; the negative reads
								// "had not to".
								aHead = "had";
								tangoStr = "to " + tango1;
							}
							else
							{
								aHead = "had";
								tangoStr = "not to " + tango1;
							}
							break;

						case 2:
							if(aTango.hitei==0)
							{
								aHead = "must";
								tangoStr = tango1;
							}
							else
							{
								aHead = "must not";
								tangoStr = tango1;
							}
							break;

						default:
							break;
					}
					break;


				// 許可
				case 3:
					switch(aTango.jisei)
					{
						case 0:
							if(aTango.hitei==0)
							{
								aHead = "may";
								tangoStr = tango1;
							}
							else
							{
								aHead = "may not";
								tangoStr = tango1;
							}
							break;

						case 1:
							if(aTango.hitei==0)
							{
								aHead = "may";
								// A past with a modal uses "have" plus the past participle, for
								// example "may have gone" when column 4 gives "gone".
								tangoStr = "have " + getPP(tango1,aTango.tangoNo);
							}
							else
							{
								aHead = "may not";
								tangoStr = "have " + getPP(tango1,aTango.tangoNo);
							}
							break;

						case 2:
							if(aTango.hitei==0)
							{
								aHead = "may";
								tangoStr = tango1;
							}
							else
							{
								aHead = "may not";
								tangoStr = tango1;
							}
							break;
						default:
							break;
					}
					break;
				
				
				// 助言
				case 4:
					switch(aTango.jisei)
					{
						case 0:
							if(aTango.hitei==0)
							{
								// Advice uses "should"; the past becomes "should have" plus the
								// participle, and its negative "should not have".
								aHead = "should";
								tangoStr = tango1;
							}
							else
							{
								aHead = "should not";
								tangoStr = tango1;
							}
							break;

						case 1:
							if(aTango.hitei==0)
							{
								aHead = "should";
								tangoStr = "have " + getPP(tango1,aTango.tangoNo);
							}
							else
							{
								aHead = "should";
								tangoStr = "not have " + getPP(tango1,aTango.tangoNo);
							}
							break;
						case 2:
							if(aTango.hitei==0)
							{
								aHead = "should";
								tangoStr = tango1;
							}
							else
							{
								aHead = "should not";
								tangoStr = tango1;
							}
							break;
						default:
							break;
					}
					break;

				
				// 可能性
				case 5:
					switch(aTango.jisei)
					{
						case 0:
							if(aTango.hitei==0)
							{
								// Possibility follows the same pattern as "may", with "might" and
								// "might not".
								aHead = "might";
								tangoStr = tango1;
							}
							else
							{
								aHead = "might not";
								tangoStr = tango1;
							}
							break;
						case 1:
							if(aTango.hitei==0)
							{
								aHead = "might";
								tangoStr = "have " + getPP(tango1,aTango.tangoNo);
							}
							else
							{
								aHead = "might not";
								tangoStr = "have " + getPP(tango1,aTango.tangoNo);
							}
							break;
						case 2:
							if(aTango.hitei==0)
							{
								aHead = "might";
								tangoStr = tango1;
							}
							else
							{
								aHead = "might not";
								tangoStr = tango1;
							}
							break;
						default:
							break;
					}
					break;


				// 意思
				case 6:
					switch(aTango.jisei)
					{
						case 0:
							if(aTango.hitei==0)
							{
								aHead = "would";
								// Volition reads "would like to" plus the verb; the negative
								// becomes "would not like to".
								tangoStr = "like to " + tango1;
							}
							else
							{
								aHead = "would not";
								tangoStr = "like to " + tango1; // 日本語にない例外
							}
							break;
						case 1:
							if(aTango.hitei==0)
							{
								aHead = "would";
								tangoStr = "like to have " + getPP(tango1,aTango.tangoNo);
							}
							else
							{
								aHead = "would not";
								tangoStr = "like to have " + getPP(tango1,aTango.tangoNo); // 日本語にない例外
							}
							break;
						case 2:
							if(aTango.hitei==0)
							{
								aHead = "would";
								tangoStr = "like to " + tango1;
							}
							else
							{
								aHead = "would not";
								tangoStr = "like to " + tango1; // 日本語にない例外
							}
							break;
						default:
							break;
					}
					break;


				// 予定
				case 7:
					switch(aTango.jisei)
					{
						case 0:
							if(aTango.hitei==0)
							{
								// The be-auxiliary agrees with person: "is" for third person
								// singular, "am" for first person, and "are" otherwise.
								if(thirdSingle)
								{
									aHead="is";
									tangoStr = "going to " + tango1;
								}
								else
								{
									if(person==1)
									{
										aHead="am";
										tangoStr = "going to " + tango1;
									}
									else
									{
										aHead="are";
										tangoStr = "going to " + tango1;
									}
								}
							}
							else
							{
								if(thirdSingle)
								{
									aHead="isn't";
									tangoStr = "going to " + tango1;
								}
								else
								{
									if(person==1)
									{
										aHead="am";
										tangoStr = "not going to " + tango1;
									}
									else
									{
										aHead="aren't";
										tangoStr = "going to " + tango1;
									}
								}
							}
							break;

						case 1:
							if(aTango.hitei==0)
							{
								if(thirdSingle)
								{
									// Past plans use "was" or "were going to have" plus the past
									// participle; first person takes "was".
									aHead="was";
									tangoStr = "going to have " + getPP(tango1,aTango.tangoNo);
								}
								else
								{
									if(person==1)
									{
										aHead="was";
										tangoStr = "going to have " + getPP(tango1,aTango.tangoNo);
									}
									else
									{
										aHead="were";
										tangoStr = "going to have " + getPP(tango1,aTango.tangoNo);
									}
								}
							}
							else
							{
								if(thirdSingle)
								{
									aHead="wasn't";
									tangoStr = "going to have " + getPP(tango1,aTango.tangoNo);
								}
								else
								{
									if(person==1)
									{
										aHead="wasn't";
										tangoStr = "going to have " + getPP(tango1,aTango.tangoNo);
									}
									else
									{
										aHead="weren't";
										tangoStr = "going to have " + getPP(tango1,aTango.tangoNo);
									}
								}
							}
							break;

						case 2:
							if(aTango.hitei==0)
							{
								aHead = "will";
								tangoStr = "be going to " + tango1;
							}
							else
							{
								aHead = "will not";
								tangoStr = "be going to " + tango1;
							}
							break;
						default:
							break;
					}
					break;

				
				// 使役
				case 8:
					switch(aTango.jisei)
					{
						case 0:
							if(aTango.hitei==0)
							{
								if(thirdSingle)
								{
									// The causative uses "let", with "lets" for a third person
									// singular statement.
									if(gimonFlag)
									{
										aHead = "does";
										tangoStr = "let " + tango1;
									}
									else
									{
										aHead = "";
										tangoStr = "lets " + tango1;
									}
								}
								else
								{
									if(gimonFlag)
									{
										aHead = "do";
										tangoStr = "let " + tango1;
									}
									else
									{
										aHead = "";
										tangoStr = "let " + tango1;
									}
								}					
							}
							else
							{
								if(thirdSingle)
								{
									aHead = "doesn't";
									tangoStr = "let " + tango1;
								}
								else
								{
									aHead="don't";
									tangoStr = "let " + tango1;
								}
							}
							break;

						case 1:
							if(aTango.hitei==0)
							{
								if(gimonFlag)
								{
									aHead = "did";
									tangoStr = "let " + tango1;
								}
								else
								{
									tangoStr = "let " + tango1;
								}
							}
							else
							{
								aHead = "didn't";
								tangoStr = "let " + tango1;
							}
							break;

						case 2:
							if(aTango.hitei==0)
							{
								aHead = "will";
								tangoStr = "let " + tango1;
							}
							else
							{
								aHead = "will not";
								tangoStr = "let " + tango1;
							}
							break;
						default:
							break;
					}
					break;


				// 受身
				case 9:
					switch(aTango.jisei)
					{
						case 0:
							if(aTango.hitei==0)
							{
								// The present passive is a form of be plus the past participle,
								// for example "is written" when column 4 gives "written".
								if(thirdSingle)
								{
									aHead = "is";
									tangoStr = getPP(tango1,aTango.tangoNo);
								}
								else
								{
									if(person==1)
									{
										aHead = "am";
										tangoStr = getPP(tango1,aTango.tangoNo);
									}
									else
									{
										aHead ="are";
										tangoStr = getPP(tango1,aTango.tangoNo);
									}
								}
							}
							else
							{
								if(thirdSingle)
								{
									aHead = "isn't";
									tangoStr = getPP(tango1,aTango.tangoNo);
								}
								else
								{
									if(person==1)
									{
										aHead = "am not";
										tangoStr = getPP(tango1,aTango.tangoNo);
									}
									else
									{
										aHead ="aren't";
										tangoStr = getPP(tango1,aTango.tangoNo);
									}
								}
							}
							break;

						case 1:
							if(aTango.hitei==0)
							{
								if(thirdSingle)
								{
									// The past passive uses "has been" or "have been" plus the
									// participle.
									aHead = "has";
									tangoStr = "been " + getPP(tango1,aTango.tangoNo);
								}
								else
								{
									if(person==1)
									{
										aHead = "have";
										tangoStr = "been " + getPP(tango1,aTango.tangoNo);
									}
									else
									{
										aHead = "have";
										tangoStr = "been " + getPP(tango1,aTango.tangoNo);
									}
								}
							}
							else
							{
								if(thirdSingle)
								{
									aHead = "has not";
									tangoStr = "been " + getPP(tango1,aTango.tangoNo);
								}
								else
								{
									if(person==1)
									{
										aHead = "have not";
										tangoStr = "been " + getPP(tango1,aTango.tangoNo);
									}
									else
									{
										aHead = "have not";
										tangoStr = "been " + getPP(tango1,aTango.tangoNo);
									}
								}
							}
							break;

						case 2:
							if(aTango.hitei==0)
							{
								aHead = "will";
								tangoStr = "be " + getPP(tango1,aTango.tangoNo);
							}
							else
							{
								aHead = "will not";
								tangoStr = "be " + getPP(tango1,aTango.tangoNo);
							}
							break;
						default:
							break;
					}
					break;


				// Adds "suffer to" before the verb, with the same do-support as the plain case.
				case 10:
					//有情無情が問題（意思や予定は）

					switch(aTango.jisei)
					{
						case 0:
							if(aTango.hitei==0)
							{
								if(thirdSingle)
								{
									if(gimonFlag)
									{
										aHead = "does";
										tangoStr = "suffer to " + tango1;
									}
									else
									{
										aHead = "";
										tangoStr = "suffer to " + tango1;
									}
								}
								else
								{
									if(gimonFlag)
									{
										aHead = "do";
										tangoStr = "suffer to " + tango1;
									}
									else
									{
										aHead = "";
										tangoStr = "suffer to " + tango1;
									}
								}
							}
							else
							{
								if(thirdSingle)
								{
									aHead = "doesn't";
									tangoStr = "suffer to " + tango1;
								}
								else
								{
									aHead="don't";
									tangoStr = "suffer to " + tango1;
								}
							}
							break;

						case 1:
							if(aTango.hitei==0)
							{
								aHead = "did";
								tangoStr = "suffer to have " + getPP(tango1,aTango.tangoNo);
							}
							else
							{
								aHead = "didn't";
								tangoStr = "suffer to have " + getPP(tango1,aTango.tangoNo);
							}
							break;

						case 2:
							if(aTango.hitei==0)
							{
								aHead = "will";
								tangoStr = "suffer to " + tango1;
							}
							else
							{
								aHead = "will not";
								tangoStr = "suffer to " + tango1;
							}
							break;
						default:
							break;
					}
					break;


				// 命令形1 extra
				case 11:
					switch(aTango.jisei)
					{
						case 0:
							// The imperative of a be-verb is "be" or "don't be"; other verbs take
							// the bare form, or "don't" before it.
							if(aTango.tangoNo==101 || aTango.tangoNo==102)
							{
								if(aTango.hitei==0)
								{
									tangoStr = "be";
								}
								else
								{
									tangoStr = "don't be";
								}
							}
							else
							{
								if(aTango.hitei==0)
								{
									tangoStr = tango1;
								}
								else
								{
									tangoStr = "don't " + tango1;
								}
							}
							break;
						default:
							break;
					}
					break;


				// 命令形2 extra
				case 12:
					switch(aTango.jisei)
					{
						case 0:
							if(aTango.hitei==0)
							{
								// This form puts "will" into the verb text itself rather than into
								// aHead.
								tangoStr = "will " + tango1;
							}
							else
							{
								tangoStr = "will not " + tango1;
							}
							break;
						default:
							break;
					}
					break;

		
				// 依頼
				case 13:
					switch(aTango.jisei)
					{
						case 0:
							// Requests add "please", giving for example "please sit" or "please
							// not sit".
							if(aTango.tangoNo==101 || aTango.tangoNo==102)
							{
								if(aTango.hitei==0)
								{
									tangoStr = "please be";
								}
								else
								{
									tangoStr = "please not be";
								}
							}
							else
							{
								if(aTango.hitei==0)
								{
									tangoStr = "please " + tango1;
								}
								else
								{
									tangoStr = "please not " + tango1;
								}
							}
							break;
						default:
							break;
					}
					break;

			
				// 原形のまま
				case 14:
					switch(aTango.jisei)
					{
						case 0:
							if(aTango.hitei==0)
							{
								tangoStr = tango1;
							}
							else
							{
								tangoStr = "not " + tango1;
							}
							break;
						default:
							break;
					}
					break;

		
				// 進行形・過去分詞
				case 15:
					switch(aTango.jisei)
					{
						case 0:
							if(aTango.hitei==0)
							{
								// jisei 0 and 2 give the -ing form, and jisei 1 the past
								// participle.
								tangoStr = getProgressive(tango1,aTango.tangoNo);
							}
							else
							{
								tangoStr = "not " + getProgressive(tango1,aTango.tangoNo);
							}
							break;
						case 1:
							if(aTango.hitei==0)
							{
								tangoStr = getPP(tango1,aTango.tangoNo);
							}
							else
							{
								tangoStr = "not " + getPP(tango1,aTango.tangoNo);
							}
							break;

						case 2:
							if(aTango.hitei==0)
							{
								tangoStr = getProgressive(tango1,aTango.tangoNo);
							}
							else
							{
								tangoStr = "not " + getProgressive(tango1,aTango.tangoNo);
							}
							break;
						default:
							break;
					}
					break;

		
				// 不定詞
				case 16:
					switch(aTango.jisei)
					{
						case 0:
							if(aTango.hitei==0)
							{
								// The infinitive ignores tense: each jisei case gives "to" plus
								// the verb.
								tangoStr = "to " + tango1;
							}
							else
							{
								tangoStr = "not to " + tango1;
							}
							break;
						case 1:
							if(aTango.hitei==0)
							{
								tangoStr = "to " + tango1;
							}
							else
							{
								tangoStr = "not to " + tango1;
							}
							break;
						case 2:
							if(aTango.hitei==0)
							{
								tangoStr = "to " + tango1;
							}
							else
							{
								tangoStr = "not to " + tango1;
							}
							break;
						default:
							break;
					}
					break;

				default:
					break;
			}

			// am | is | are | was | were | will be
			if(aTango.tangoNo==101 || aTango.tangoNo==102)
			{
				// With jyojitu 0, be-verbs are replaced whole: person and number choose am, is or
				// are in the present and was or were in the past, and the future is "will be".
				// aHead stays empty, so in questions translateBun moves this token itself.
				switch(aTango.jyojitu)
				{
					case 0:										
						switch(aTango.jisei)
						{
							case 0:
								if(aTango.hitei==0)
								{
									if(thirdSingle)
									{
										tangoStr = "is";
									}
									else
									{
										if(person==1)
										{
											tangoStr = "am";
										}
										else
										{
											tangoStr = "are";
										}
									}
								}
								else
								{
									if(thirdSingle)
									{
										tangoStr = "isn't";
									}
									else
									{
										if(person==1)
										{
											tangoStr = "am not";
										}
										else
										{
											tangoStr = "aren't";
										}
									}
								}
								break;

							case 1:
								if(aTango.hitei==0)
								{
									if(thirdSingle)
									{
										tangoStr = "was";
									}
									else
									{
										if(person==1)
										{
											tangoStr = "was";
										}
										else
										{
											tangoStr = "were";
										}
									}
								}
								else
								{
									if(thirdSingle)
									{
										tangoStr = "wasn't";
									}
									else
									{
										if(person==1)
										{
											tangoStr = "wasn't";
										}
										else
										{
											tangoStr = "weren't";
										}
									}
								}
								break;

							case 2:
								if(aTango.hitei==0)
								{
									tangoStr = "will be";
								}
								else
								{
									tangoStr = "will not be";
								}
								break;
							default:
								break;
						}
						break;
					default:
						break;
				}
			}

			// In a question the auxiliary is left out here because translateBun inserts gimonShiji
			// as a separate token; a statement reads "will go", while a question gets "will" near
			// the front and "go" in place.
			if(!gimonFlag && aHead!="")
			{
				tangoStr = aHead + " " + tangoStr;
			}

			// 翻訳結果を入れる
			aTango.tango=tangoStr;
			aTango.tangotyou=aTango.tango.Length;
		}
		#endregion



		#region プラグインの非公開関数



		/// <summary>
		/// 名詞、動詞、形容詞の原形を分解する
		/// </summary>
		private void tangoBunkai(string tango, ref string tango1, ref string tango2, 
			ref string tango3)
		{
			// All outputs are reset first, so a part that is missing comes back as an empty
			// string.
			tango1="";
			tango2="";
			tango3="";

			// 変化情報の抜き出し（）
			int ka1 = tango.IndexOf('(');
			// The first "(" and the last ")" bound the part copied to tango3. It is stripped only
			// when it holds at least one character and ")" comes after "(", and any text after ")"
			// is joined back, so "a(b)c" gives tango3 "b" and leaves "ac".
			int ka2 = tango.LastIndexOf(')');
			int len = tango.Length;

			// ()が付いているときはtango3にはいる
			if(ka1!=-1 && ka2!=-1)
			{
				if(ka2>ka1+1)
				{

					tango3 = tango.Substring(ka1+1, ka2-ka1-1);

					if(ka2<len-1)
					{
						tango = tango.Substring(0, ka1) + 
							tango.Substring(ka2+1, len-ka2-1);
					}
					else
					{
						tango = tango.Substring(0, ka1);
					}
				}
			}


			// 「/」で区切られているときは後ろをtango2に入れる
			int scnt=tango.IndexOf('/');
			len = tango.Length;

			// The remaining text splits at its first "/": "look/see" gives tango1 "look" and
			// tango2 "see"; without "/" the whole text goes to tango1.
			if(scnt != -1)
			{
				tango1 = tango.Substring(0, scnt);
				tango2 = tango.Substring(scnt+1,len-scnt-1);
			}
			else
			{
				tango1 = tango;
			}
		}


		/// <summary>
		/// 語の末尾文字を判定する
		/// </summary>
		private bool gobiHantei(string genkei, string gobi)
		{
			// True only when genkei is strictly longer than gobi and ends with it, so ("run","n")
			// is true but ("n","n") is false.
			if(genkei.Length<=gobi.Length)
			{
				return false;
			}

			if(genkei.Substring(genkei.Length-gobi.Length,gobi.Length)==gobi)
			{
				return true;
			}
			else
			{
				return false;
			}
		}


		/// <summary>
		/// 自動詞として扱うかどうか
		/// </summary>
		private bool jidousiHantei(ref ArrayList bunArray)
		{
			// One noun with jyojitu 2 or 3 anywhere in the sentence is enough to return false; a
			// sentence without such a noun, including an empty list, gives true.
			for (int i = 0; i < bunArray.Count; i++)
			{
				TangoKouzou tmpTango = (TangoKouzou)bunArray[i];

				// 助詞が「が」の場合は自動詞としない
				if (tmpTango.kubun == "n" && tmpTango.jyojitu == 2)
				{
					return false;
				}

				// 助詞が「は」の場合は自動詞としない
				if (tmpTango.kubun == "n" && tmpTango.jyojitu == 3)
				{
					return false;
				}
			}
			return true;
		}
		#endregion

		
		#region 英訳用非公開メソッド

		/// <summary>
		/// 単語番号からpersonnelを取得する。
		/// </summary>
		private int getPerson(int tangoNo)
		{
			// Word number 110 gives first person, 111 to 113 give second person, and every other
			// number, including 0, gives third person.
			if(tangoNo==110)
			{
				return 1;
			}
			else if(tangoNo==111 || tangoNo==112 || tangoNo==113)
			{
				return 2;
			}
			else
			{
				return 3;
			}
		}
		
		/// <summary>
		/// 単語ファイルからcountableかどうかを取得する。
		/// </summary>
		private bool getCountable(int tangoNo)
		{
			// A noun is countable only when column 4 of its row is exactly "1"; an unknown number
			// yields "0" from getConjugation and so false.
			string Conj4 = getConjugation(tangoNo, 4);
			switch(Conj4)
			{
				case "1":
					return true;

				default:
					return false;
			}
		}


		/// <summary>
		/// 複数形を判定する。
		/// </summary>
		private bool isPluralWord(TangoKouzou aTango)
		{
			return false;
		}


		/// <summary>
		/// 複数形を作る。
		/// </summary>
		private string toPlural(string original)
		{
			// 名詞の複数形の作り方
			//1. 単語の語尾が、s,x,ch,shで終わる場合は、　　　　　　es
			//　toothの複数形は、teeth。
			//2. 単語の語尾が、yで終わる場合は、　　　　　　　　　　ies
			//　　ただし、yの前に母音がある場合は　　　s
			//3. 単語の語尾が、f,feで終わる場合は、　　　　　　　　　ves
			//4. 1から3までの変化規則をすべてあてはめることができない名詞は、sをつける


			//不規則な複数形の表を作る
			string[,] gensi = new string[18,2] 
				{
				{"child", "children"}, 
				{"ox","oxen"}, 
				{"foot", "feet"}, 
				{"man", "men"}, 
				{"woman", "women"}, 
				{"tooth","teeth"},
				{"goose","geese"},
				{"mouse","mice"},
				{"sheep","sheep"},
				{"deer","deer"},
				{"Japanese","Japanese"},
				{"Chinese","Chinese"},
				{"pants","pants"},
				{"trousers","trousers"},
				{"sissors","sissors"},
				{"pliers","pliers"},
				{"loof","loofs"},
				{"safe","safes"}
				};
			
			string ketukonsyou;
			int lastLen = original.Length;

			// 複数形を求める
			for(int i=0; i<gensi.GetLength(0); i++)
			{
				// Irregular plurals come first and are matched exactly and case-sensitively, so
				// "child" gives "children" and "sheep" stays "sheep".
				if(gensi[i,0] == original)
				{
					return gensi[i,1];
				}
			}

			//1. 単語の語尾が、s,x,ch,shで終わる場合は、　　　　　　es
			//　toothの複数形は、teeth。
			if(original.EndsWith("s"))
			{
				// For example, "bus" gives "buses", "dish" gives "dishes" and "box" gives "boxes".
				return original + "es";
			}
			if(original.EndsWith("sh"))
			{
				return original + "es";
			}
			if(original.EndsWith("ch") || original.EndsWith("x"))
			{
				return original + "es";
			}

			//＊potato tomato echo hero torpedo -oes(ここのみ例外扱い)
			if( original=="potato"|| original=="tomato"||original=="echo"||
				original=="hero"|| original=="torpedo")
			{
				return original + "es";
			}

			//2. 単語の語尾が、yで終わる場合は、　　　　　　　　　　ies
			//　　ただし、yの前に母音がある場合は　　　s
			if(original.EndsWith("o"))
			{
				// After the -oes list, any other word ending in "o" takes only "s", so "piano"
				// gives "pianos".
				return original + "s";
			}
			// Needs more than two letters; a consonant before the final "y" gives -ies, so "city"
			// gives "cities", while "boy" falls through to the final "s".
			if(original.EndsWith("y") && lastLen>2)
			{
				ketukonsyou = original.Substring(lastLen-2,1);
				int yuubyou = ketukonsyou.LastIndexOfAny("aeiou".ToCharArray());
				// 子音であれば
				if( yuubyou == -1)
				{
					return original.Substring(0,lastLen-1)+ "ies";
				}
			}

			//3. 単語の語尾が、f,feで終わる場合は、　　　　　　　　　ves
			if(original.EndsWith("f"))
			{
				// "leaf" gives "leaves" and "knife" gives "knives"; "safe" and "loof" were already
				// caught by the table.
				return original.Substring(0,lastLen-1) + "ves";
			}
			if(original.EndsWith("fe"))
			{
				return original.Substring(0, lastLen-2) + "ves";
			}

			//4. 1から3までの変化規則をすべてあてはめることができない名詞は、sをつける
			return original + "s";
		}


		
		/// <summary>
		/// 単語ファイルを読み込む。
		/// </summary>
		private bool readWordTable(string filePath)
		{
			StreamReader st;
			try
			{
				// A missing or unreadable file is reported as false, and Initialize turns that
				// into its error string.
				st = new StreamReader(filePath);
			}
			catch
			{
				return false;
			}

			int lineCnt = 0;
			
			try
			{
				// Each line needs at least seven tab-separated fields; a shorter line throws
				// IndexOutOfRangeException out of this method once the finally block has closed
				// the reader. Rows fill wordTbl from index 0 in file order.
				while (st.Peek() != -1)
				{
					string line = st.ReadLine();

					string[] lis = line.Split("\t".ToCharArray());

					wordTbl[lineCnt,0] = lis[0];
					wordTbl[lineCnt,1] = lis[1];
					wordTbl[lineCnt,2] = lis[2];
					wordTbl[lineCnt,3] = lis[3];
					wordTbl[lineCnt,4] = lis[4];
					wordTbl[lineCnt,5] = lis[5];
					wordTbl[lineCnt,6] = lis[6];
					
					lineCnt = lineCnt + 1;
				}
			}
			finally
			{
				st.Close();
			}
			// wordCnt counts every line read, including row 0, which getConjugation never
			// compares.
			wordCnt = lineCnt;
			return true;
		}


		/// <summary>
		/// 単語ファイルから変化を取得する。
		/// </summary>
		private string getConjugation(int wordNo, int col)
		{
			// The word number is compared as decimal text against column 0, so 101 matches a row
			// whose first field is "101".
			String strNo = wordNo.ToString();

			// Scans rows 1 to wordCnt-1 in order and returns the requested column of the first
			// match; row 0 is never compared.
			for(int i=1; i<wordCnt; i++)
			{
				if(wordTbl[i,0] == strNo)
				{
					return wordTbl[i,col];
				}
			}
			// A number with no matching row yields "0".
			return "0";
		}


		/// <summary>
		/// 原形から３単現を返す。
		/// </summary>
		private string getThirdSingle(string original)
		{
			// 特殊
			string[,] hensyu=new string[2,2]
				{{"say","says"}, 
				{"have","has"}};



			int lastLen = original.Length;

			// あれば返す
			for(int i=0; i<hensyu.GetLength(0); i++)
			{
				// An exact match in the small table wins, so "have" gives "has".
				if(hensyu[i,0] == original)
				{
					return hensyu[i,1];
				}
			}


			// 基本
			if(original.EndsWith("s"))
			{
				return original + "es";
			}
			if(original.EndsWith("sh"))
			{
				return original + "es";
			}
			if(original.EndsWith("ch") || original.EndsWith("x"))
			{
				return original + "es";
			}
			// For example, "go" gives "goes" and "wash" gives "washes".
			if(original.EndsWith("o"))
			{
				return original + "es";
			}
			// A consonant before the final "y" gives -ies, so "study" gives "studies", while
			// "play" falls through to "plays"; words of two letters or fewer skip this test.
			if(original.EndsWith("y") && lastLen>2)
			{
				string ketukonsou = original.Substring(lastLen-2,1);
				int yuubyou = ketukonsou.LastIndexOfAny("aeiou".ToCharArray());

				if( yuubyou == -1)
				{
					return original.Substring(0 , lastLen-1) + "ies";
				}
			}
			
			// Unlike the noun rules, a verb ending in "f" or "fe" only takes "s", e.g. "sniff" gives "sniffs".
			if(original.EndsWith("f"))
			{
				return original + "s";
			}
			if(original.EndsWith("fe"))
			{
				return original + "s";
			}
			return original + "s";

		}


		/// <summary>
		/// 原形から過去形を返す。
		/// </summary>
		private string getPast(string original, int wordNo)
		{
			// 特殊
			string retStr = getConjugation(wordNo, 3);
			// A non-empty column 3 is taken as the irregular past; an empty field falls through to
			// the spelling rules.
			if (retStr != "")
			{
				return retStr;
			}

			// 基本
			int lastLen = original.Length;
			
			//1．動詞は、語尾にedをつける。ただし、語尾がeで終わるならd
			if(original.EndsWith("e"))
			{
				// For example, "like" gives "liked".
				return original.Substring(0 ,lastLen-1) + "ed";
			}
			//2．語尾がyで終わり、かつ、yの前に母音がある動詞は、語尾にedをつける。
			//　　ただし、yの前に母音がない(=consonant(子音))場合は　ied(yの前から順に追加)になる
			if(original.EndsWith("y") && lastLen >2)
			{
				string ketukonsyou = original.Substring(lastLen-2,1);
				int yuubyou = ketukonsyou.LastIndexOfAny("aeiou".ToCharArray());

				if( yuubyou == -1)
				{
					return original.Substring(0, lastLen -1) + "ied";
				}
			}

			//3．語尾が子音−母音−子音で終わる動詞は、語尾の子音字を重ねて、edをつける。
			//　　例. stop→stopped, hug→hugged, lag→lagged, plot→plotted
			
			if(lastLen>=3)
			{
				// Doubling needs three things: a last letter not in "aeiouwxy", a vowel before it
				// and a non-vowel before that. So "stop" gives "stopped", while "mix" and "play"
				// only add "ed".
				string ket1 = original.Substring(lastLen-1,1);
				int syou1 = ket1.LastIndexOfAny("aeiouwxy".ToCharArray());

				if( syou1 == -1)
				{

					string ket2 = original.Substring(lastLen-2,1);
					int yuu2 = ket2.LastIndexOfAny("aeiou".ToCharArray());

					if(yuu2 != -1)
					{
						string ket3 = original.Substring(lastLen-3,1);
						int yuu3 = ket3.LastIndexOfAny("aeiou".ToCharArray());

						if( yuu3 == -1)
						{
							return original + original.Substring(lastLen-1,1) + "ed";
						}
					}
				}
			}

			// その他の単語は最後にedをつける
			return original + "ed";
		}



		/// <summary>
		/// 原形から過去分詞を返す。
		/// </summary>
		private string getPP(string original, int wordNo)
		{
			// 特殊
			string retStr = getConjugation(wordNo,4);
			// Column 4 supplies irregular participles; otherwise the same rules as in getPast
			// apply.
			if (retStr != "")
			{
				return retStr;
			}

			// 基本
			int lastLen = original.Length;
			
			if(original.EndsWith("e"))
			{
				return original.Substring(0, lastLen -1) + "ed";
			}
			if(original.EndsWith("y") && lastLen >2)
			{
				string ketukonsyou = original.Substring(lastLen-2,1);
				int yuubyou = ketukonsyou.LastIndexOfAny("aeiou".ToCharArray());

				if( yuubyou == -1)
				{
					return original.Substring(0,lastLen -1) + "ied";
				}
			}

			if(lastLen>=3)
			{
				string ket1 = original.Substring(lastLen-1,1);
				int syou1 = ket1.LastIndexOfAny("aeiouwxy".ToCharArray());

				if(syou1 == -1)
				{
					string ket2 = original.Substring(lastLen-2,1);
					int yuu2 = ket2.LastIndexOfAny("aeiou".ToCharArray());

					if(yuu2 != -1)
					{
						string ket3 = original.Substring(lastLen-3,1);
						int yuu3 = ket3.LastIndexOfAny("aeiou".ToCharArray());

						if( yuu3 == -1)
						{
							return original + original.Substring(lastLen-1,1) + "ed";
						}
					}
				}
			}

			return original + "ed";
		}

		/// <summary>
		/// 原形から現在分詞を返す。
		/// </summary>
		private string getProgressive(string original, int wordNo)
		{
			// 特殊
			string retStr = getConjugation(wordNo,5);
			// Column 5 supplies irregular -ing forms; otherwise the rules below apply.
			if (retStr != "")
			{
				return retStr;
			}

			// 基本
			int lastLen = original.Length;
			
			//1．語尾がeで終わるならeを取ってingをつける
			if(original.EndsWith("e"))
			{
				// For example, "make" gives "making".
				return original.Substring(0, lastLen -1) + "ing";
			}

			//2．語尾が子音−母音−子音で終わる動詞は、語尾の子音字を重ねて、ingをつける。
			
			if(lastLen>=3)
			{
				// Uses the same doubling test as getPast, so "run" gives "running", while "read"
				// has two vowels before its last letter and gives "reading".
				string ket1 = original.Substring(lastLen-1,1);
				int syou1 = ket1.LastIndexOfAny("aeiouwxy".ToCharArray());

				if( syou1 == -1)
				{
					string ket2 = original.Substring(lastLen-2,1);
					int yuu2 = ket2.LastIndexOfAny("aeiou".ToCharArray());

					if(yuu2 != -1)
					{
						string ket3 = original.Substring(lastLen-3,1);
						int yuu3 = ket3.LastIndexOfAny("aeiou".ToCharArray());

						if( yuu3 == -1)
						{
							return original + original.Substring(lastLen-1,1) + "ing";
						}
					}
				}
			}

			return original + "ing";

		}

		#endregion

	}
}
