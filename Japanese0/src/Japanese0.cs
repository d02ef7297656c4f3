/*
 * Turns a list of tagged word tokens into Japanese output. Translate drops space and "x" tokens
 * and groups the rest into sentences that run from an "st" token to an "en" token. Each sentence
 * goes to translateBun; tokens outside a sentence only get their tango copied into kanji.
 * translateBun sends each token by kubun to the noun, adjective or verb routine, chooses the
 * sentence ending, and puts the joined sentence text into the first token's kanji. Adjectives and
 * verbs are conjugated from suffix tables indexed by the token's jyojitu, jisei and hitei, after
 * tangoBunkai splits the dictionary form and katuyoHantei picks a verb group from its ending;
 * Translate then rebuilds docArray with one space token after each word.
 */
using System;
using System.Collections;
using System.IO;
using Plugin;

namespace Kana
{
	/// <summary>
	/// Plug-in entry type. It declares no fields, so each call works only on the list and tokens it
	/// is given.
	/// </summary>
	public class Japanese0: IPlugin
	{
		
		public string Name
		{
			get
			{
				return "日本語の翻訳（低レベル）";
			}
		}
		
		/// <summary>
		/// Returns an empty string when the dictionary matches this routine, otherwise a message
		/// naming both the dictionary file and the plug-in.
		/// </summary>
		public string Initialize(string targetDB, string myPath)
		{
			string dbName, pluginName;
			dbName = System.IO.Path.GetFileName(targetDB);
			pluginName = "japanese0";
			// Compares the first eight characters of the file name, lowercased, with the first
			// eight of pluginName, which are "japanese". "Japanese0.db" passes and "english.db"
			// fails. A name shorter than eight characters fails on the length test, so Substring
			// is never reached.
			if(dbName.Length < 8 || dbName.Substring(0, 8).ToLower() != pluginName.Substring(0, 8)) {
				return "辞書:" + dbName + " と 翻訳ルーチン:" + pluginName + " が 異なります";
			}
			return "";
		}
		
		/// <summary>
		/// Rewrites docArray in place. Returns "", as on success; this plug-in has no error message.
		/// </summary>
		public string Translate(ref ArrayList docArray)
		{
			TangoKouzou tmpTango;
			
			// First pass: copies each token into tmpArray2 unless it is a single-space "sp" token
			// or has kubun "x". The later passes therefore never see the original spacing and
			// rebuild it themselves.
			ArrayList tmpArray2 = new ArrayList();
			int i;
			for(i = 0; i <= docArray.Count - 1; i++) {
				tmpTango = (TangoKouzou)docArray[i];
				// An "sp" token whose text is anything other than one space is kept.
				if(!(tmpTango.kubun == "sp" && tmpTango.tango == " ")) {
					if(!(tmpTango.kubun == "x")) {
						tmpArray2.Add(tmpTango);
					}
				}
			}
			
			
			//文ごとに翻訳
			ArrayList bunArray = new ArrayList();
			// tmpArray3 collects translated tokens in order: whole sentences after translateBun,
			// and stray tokens after translateTango. bunArray holds the sentence being gathered,
			// from its "st" token through its "en" token.
			ArrayList tmpArray3 = new ArrayList();
			// isBun is true between an "st" token and the next "en" token. A token seen while it
			// is false belongs to no sentence.
			bool isBun = false;
			int j;
			for(j = 0; j <= tmpArray2.Count - 1; j++) {
				tmpTango = (TangoKouzou)tmpArray2[j];
				
				if(tmpTango.kubun == "st") {
					isBun = true;
					bunArray.Add(tmpTango);
					
				// 文の終わり
				} else if(tmpTango.kubun == "en") {
					bunArray.Add(tmpTango);
					// translateBun replaces bunArray with a new list through ref, so the AddRange
					// and Clear below act on that new list. Clear empties it only after its tokens
					// have been copied into tmpArray3, leaving it ready for the next sentence.
					translateBun(ref bunArray);
					
					tmpArray3.AddRange(bunArray);
					isBun = false;
					bunArray.Clear();
					
					// 文の途中
				} else if(isBun) {
					bunArray.Add(tmpTango);
					
				} else {
					// A token outside any sentence is not conjugated; translateTango only copies
					// its tango into kanji.
					translateTango(ref tmpTango);
					tmpArray3.Add(tmpTango);
				}
			}
			
			//出力用にデータを加工
			docArray.Clear();
			int k;
			// Third pass: rebuilds docArray from tmpArray3. Each ordinary token is followed by a
			// fresh space token, and that space is taken back before a comma or an "en" token.
			// Example: a, ",", b, en becomes a, ",", sp, b, en.
			for(k = 0; k <= tmpArray3.Count - 1; k++) {
				tmpTango = (TangoKouzou)tmpArray3[k];
				//文の先頭にstだけついているとき
				if(tmpTango.kubun == "st") {
					// An "st" token passes through with no space after it. After translateBun its
					// kanji holds the whole joined sentence.
					docArray.Add(tmpTango);
					
					//全＝改行のみの行は文の代入からはずす
				} else if(tmpTango.tango == "\n") {
					// A newline token is tested before the "en" and ordinary cases, so it never
					// gets a space token after it.
					docArray.Add(tmpTango);
					
				} else if(tmpTango.kubun == "en") {
					//文の最後の[sp]はとる
					if(docArray.Count > 0) {
						// At most one space can be waiting here, because each ordinary token
						// appends exactly one.
						TangoKouzou lastTango = (TangoKouzou)docArray[docArray.Count - 1];
						if(lastTango.kubun == "sp") {
							docArray.RemoveAt(docArray.Count - 1);
						}
					}
					//[en]がくるときも切断
					docArray.Add(tmpTango);
					
				} else {
					
					//’、’の前の[sp]は取る
					if(tmpTango.tango == ",") {
						if(docArray.Count > 0) {
							TangoKouzou lastTango = (TangoKouzou)docArray[docArray.Count - 1];
							if(lastTango.kubun == "sp") {
								docArray.RemoveAt(docArray.Count - 1);
							}
						}
					}
					
					docArray.Add(tmpTango);
					
					//単語の切れ目に' 'をつける
					TangoKouzou yobiTango = new TangoKouzou();
					// The appended space token sets kubun, tango, genkei and tangotyou (1). Its
					// other fields keep whatever the TangoKouzou constructor gives them.
					yobiTango.kubun = "sp";
					yobiTango.tango = " ";
					yobiTango.genkei = " ";
					yobiTango.tangotyou = " ".Length;
					docArray.Add(yobiTango);
				}
			}
			
			
			return "";
		}
		
		/// <summary>
		/// Translates one sentence and replaces bunArray with a new list holding the result. Each
		/// token is handled by kubun, and tokens of other kinds are added unchanged. The last token
		/// then gets the sentence ending, and the first token's kanji receives all token texts
		/// joined.
		/// </summary>
		void translateBun(ref ArrayList bunArray)
		{
			ArrayList tmpArray = new ArrayList();
			//一つの文単位で翻訳
			tmpArray.Clear();
			// Becomes true once any verb token comes back with gimon == 1. It then decides the
			// "en" token's text and the sentence ending.
			bool isGimon = false;
			int i;
			TangoKouzou tmpTango;
			for(i = 0; i <= bunArray.Count - 1; i++) {
				tmpTango = (TangoKouzou)bunArray[i];
				switch(tmpTango.kubun) {
					//文の最初(st)と終わり(en)はとばす
					case "st" :
						break;
					case "en" :
						// The "en" token gets "?" here only if a question verb came before it. The
						// ending is chosen again after the loop either way.
						if(isGimon) {
							tmpTango.tango = "?";
							tmpTango.tangotyou = tmpTango.tango.Length;
						}
						break;
					case "n" :
						translateNoun(ref tmpTango);
						break;
						
					case "aj" :
						translateAdjective(ref tmpTango);
						break;
						
					case "v" :
						// jidousiHantei scans the whole sentence, including tokens after this
						// verb, for a noun with jyojitu 2 or 3. It is run again for each verb
						// token.
						bool isJ = jidousiHantei(ref bunArray);
						
						translateVerb(ref tmpTango, isJ);
						//gimonがくると疑問符をつける
						if(tmpTango.gimon == 1) {
							isGimon = true;
						}
						break;
				}
				tmpArray.Add(tmpTango);
			}
			
			//１文の終わりを調べて変更
			TangoKouzou bunmatTango = (TangoKouzou)tmpArray[tmpArray.Count - 1];
			//主語が省略された疑問文かどうか
			bool isSyogengimon = false;
			if(tmpArray.Count != 0) {
				TangoKouzou isSyogengimonTango = (TangoKouzou)tmpArray[0];
				// A kubunOld beginning with "?" on the first token marks a question with no
				// subject. The inequality test keeps Substring(0, 1) from running on a zero-length
				// string.
				if(isSyogengimonTango.kubunOld != "") {
					if(isSyogengimonTango.kubunOld.Substring(0, 1) == "?") {
						isSyogengimon = true;
					}
				}
			}
			//疑問文
			if(isSyogengimon) {
				bunmatTango.tango = "?";
				//肯定疑問文
			} else if(isGimon) {
				bunmatTango.tango = " か?";
				//句読点
			} else if(bunmatTango.tango == "?" || bunmatTango.tango == " か?") {
				bunmatTango.tango = ".";
			}
			
			// Writes the changed token back into the list so that the join below and the caller
			// see the new ending.
			tmpArray[tmpArray.Count - 1] = bunmatTango;
			
			
			//文を代入
			string bunRes = "";
			int j;
			TangoKouzou tmpTango2;
			// Joins all token texts. The first text gets no space after it, each middle text is
			// followed by a space, and the last gets none. For texts T, A, B and "." the result is
			// "TA B .".
			for(j = 0; j <= tmpArray.Count - 1; j++) {
				tmpTango2 = (TangoKouzou)tmpArray[j];
				if(j == tmpArray.Count - 1) {
					bunRes = bunRes + tmpTango2.tango;
				} else {
					bunRes = bunRes + tmpTango2.tango;
					if(j != 0) {
						bunRes = bunRes + " ";
					}
				}
			}
			// The joined sentence goes into the first token's kanji, which is the "st" token when
			// Translate built the list. No other token's kanji is set here.
			TangoKouzou firstTango = (TangoKouzou)tmpArray[0];
			firstTango.kanji = bunRes;
			tmpArray[0] = firstTango;
			
			// Reassigning the ref parameter hands the caller the new list instead of changing the
			// old one.
			bunArray = tmpArray;
		}
		
		/// <summary>
		/// Used for tokens outside sentences: the output text is the input word unchanged.
		/// </summary>
		void translateTango(ref TangoKouzou tmpTango)
		{
			tmpTango.kanji = tmpTango.tango;
		}
		
		/// <summary>
		/// Moves a bracketed part of the noun's text to the end, after a space. The span runs from
		/// the first '[' to the last ']' and must hold at least one character, so "X[Y]Z" becomes
		/// "XZ Y". When the inner text is "無格" the bracketed part is removed and nothing is
		/// appended. With no brackets, with "[]", or with ']' before '[', tango is unchanged.
		/// </summary>
		void translateNoun(ref TangoKouzou aTango)
		{
			string aTangoStr, tango3;
			aTangoStr = aTango.tango;
			tango3 = "";
			int pos1, pos2, srclen;
			pos1 = aTangoStr.IndexOf('[');
			pos2 = aTangoStr.LastIndexOf(']');
			srclen = aTangoStr.Length;
			
			//tango3のときだけ
			if(pos1 != -1 && pos2 != -1 && pos2 > (pos1 + 1)) {
				tango3 = aTangoStr.Substring(pos1 + 1, pos2 - pos1 - 1);
				// When ']' is the last character there is no tail to keep, so only the text before
				// '[' remains.
				if(pos2 < (srclen - 1)) {
					aTangoStr = aTangoStr.Substring(0, pos1) + aTangoStr.Substring(pos2 + 1, srclen - pos2 - 1);
				} else {
					aTangoStr = aTangoStr.Substring(0, pos1);
				}
			}
			
			if(tango3 != "" && tango3 != "無格") {
				aTango.tango = aTangoStr + " " + tango3;
			} else {
				aTango.tango = aTangoStr;
			}
			
		}
		
		/// <summary>
		/// Conjugates an adjective from its genkei as stem + katuyo[type, jyojitu, hitei]. The type
		/// comes from the last character of the form, jyojitu must be 0..2, and hitei must be 0 or
		/// 1, or the lookup throws. A token with tangoNo 0 is returned untouched.
		/// </summary>
		void translateAdjective(ref TangoKouzou aTango)
		{
			// Four groups, for forms ending in い, in な, in る, and in anything else. Each group has
			// three rows of two suffixes, and the second suffix of each pair holds a ない form.
			string[,,] katuyo = new string[,,] {
{{"い", "くない"}, 
{"い", "くない"}, 
{"く", "くなく"}}, 

{{"", "ではない"}, 
{"な", "ではない"}, 
{"に", "でなく"}}, 

{{"いる", "いない"}, 
{"いる", "いない"}, 
{"", "いなく"}}, 

{{"", "ではない"}, 
{"の", "のではない"}, 
{"で", "ではなく"}}
			};
			
			if(aTango.tangoNo == 0) {
				return;
			}
			
			string tango1 = "", tango2 = "", tango3 = "";
			tangoBunkai(aTango.genkei, ref tango1, ref tango2, ref tango3);
			string gokan;
			gokan = "";
			// The two '/' parts are rejoined without the slash, and any parenthesised part from
			// tangoBunkai is dropped. A form that leaves no text here would make the Substring
			// calls below throw.
			tango1 = tango1 + tango2;
			gokan = tango1.Substring(tango1.Length - 1, 1);
			
			// Example: genkei "高い" with jyojitu 0 and hitei 1 gives type 0, so the result is "高" +
			// "くない" = "高くない".
			int katuyoNumber;
			if(gokan == "い") {
				katuyoNumber = 0;
			} else if(gokan == "な") {
				katuyoNumber = 1;
			} else if(gokan == "る") {
				katuyoNumber = 2;
			} else {
				katuyoNumber = 3;
			}
			
			int zyotyuu = aTango.jyojitu;
			int hitei = aTango.hitei;
			string katuyoStr = "";
			// Type 2 removes two characters, the final る and the one before it, because its
			// suffixes start from that earlier point. For "似ている" with jyojitu 2 and hitei 1 the
			// result is "似て" + "いなく".
			if(katuyoNumber == 2) {
				katuyoStr = tango1.Substring(0, tango1.Length - 2) + katuyo[katuyoNumber, zyotyuu, hitei];
			} else {
				katuyoStr = tango1.Substring(0, tango1.Length - 1) + katuyo[katuyoNumber, zyotyuu, hitei];
			}
			// zokusei 1, 2 and 3 each put a comparison word in front; any other value adds
			// nothing.
			if(aTango.zokusei == 1) {
				katuyoStr = "同じぐらい " + katuyoStr;
			} else if(aTango.zokusei == 2) {
				katuyoStr = "より " + katuyoStr;
			} else if(aTango.zokusei == 3) {
				katuyoStr = "最も " + katuyoStr;
			}
			
			aTango.tango = katuyoStr;
			aTango.tangotyou = katuyoStr.Length;
	}
		
		/// <summary>
		/// Conjugates a verb. tangoBunkai splits genkei, and katuyoHantei picks one of 15 groups
		/// along with the stem. The suffix katuyo[group, jyojitu, jisei * 2 + hitei] is appended to
		/// the stem, followed by any parenthesised part in parentheses. A token with tangoNo 0 is
		/// returned untouched.
		/// </summary>
		void translateVerb(ref TangoKouzou aTango, bool isJidousi)
		{
			// The 15 groups are ordered as katuyoHantei numbers them: 0 く, 1 ぐ, 2 す, 3 つ, 4 ぬ, 5
			// ぶ, 6 む, 7 る with ら-row changes, 8 う, 9 る dropped before the suffix, 10 くる, 11 する, 12
			// ある, 13 です, 14 いく. Each group has 17 rows chosen by jyojitu and 6 columns chosen by
			// jisei and hitei. In rows 11 to 14 only the first two columns hold suffixes; the rest
			// hold "N", which is appended like any other text.
			string[,,] katuyo = new string[,,] {
{{"きます", "きません", "きました", "きませんでした", "くでしょう", "かないでしょう"}, 
{"けます", "けません", "けました", "けませんでした", "けるでしょう", "けないでしょう"}, 
{"かなければなりません", "かなくてもよいです", "かなければならなかったです", "かなくてもよかったです", "かなければならないでしょう", "かなくてもよいでしょう"}, 
{"いてもよいです", "かなくてもよいです", "いてもよかったです", "かなくてもよかったです", "いてもよいでしょう", "かなくてもよいでしょう"}, 
{"いたほうがよいです", "かないほうがよいです", "いたほうがよかったです", "かなかったほうがよかったです", "いたほうがよいでしょう", "かないほうがよいでしょう"}, 
{"くかもしれないです", "かないかもしれないです", "いたかもしれないです", "かなかったかもしれないです", "くかもしれないでしょう", "かないかもしれないでしょう"}, 
{"きたいです", "きたくないです", "きたかったです", "きたくはなかったです", "きたいでしょう", "きたくはないでしょう"}, 
{"くつもりです", "くつもりはありません", "くつもりでした", "くつもりはありませんでした", "くつもりでしょう", "くつもりはないでしょう"}, 
{"かせます", "かせません", "かせました", "かせませんでした", "かせるでしょう", "かせないでしょう"}, 
{"かれます", "かれません", "かれました", "かれませんでした", "かれるでしょう", "かれないでしょう"}, 
{"かされます", "かされません", "かされました", "かされませんでした", "かされるでしょう", "かされないでしょう"}, 
{"きなさい", "くのはよしなさい", "N", "N", "N", "N"}, 
{"こう", "くのはよそう", "N", "N", "N", "N"}, 
{"いてください", "かないでください", "N", "N", "N", "N"}, 
{"けば", "かなければ", "N", "N", "N", "N"}, 
{"く", "かない", "いた", "かなかった", "くだろう", "かないだろう"}, 
{"くこと", "かないこと", "いたこと", "かなかったこと", "くだろうこと", "かないだろうこと"}}, 

{{"ぎます", "ぎません", "ぎました", "ぎませんでした", "ぐでしょう", "がないでしょう"}, 
{"げます", "げません", "げました", "げませんでした", "げるでしょう", "げないでしょう"}, 
{"がなければなりません", "がなくてもよいです", "がなければならなかったです", "がなくてもよかったです", "がなければならないでしょう", "がなくてもよいでしょう"}, 
{"いでもよいです", "がなくてもよいです", "いでもよかったです", "がなくてもよかったです", "いでもよいでしょう", "がなくてもよいでしょう"}, 
{"いだほうがよいです", "がないほうがよいです", "いだほうがよかったです", "がなかったほうがよかったです", "いだほうがよいでしょう", "がないほうがよいでしょう"}, 
{"ぐかもしれないです", "がないかもしれないです", "いだかもしれないです", "がなかったかもしれないです", "ぐかもしれないでしょう", "がないかもしれないでしょう"}, 
{"ぎたいです", "ぎたくないです", "ぎたかったです", "ぎたくはなかったです", "ぎたいでしょう", "ぎたくはないでしょう"}, 
{"ぐつもりです", "ぐつもりはありません", "ぐつもりでした", "ぐつもりはありませんでした", "ぐつもりでしょう", "ぐつもりはないでしょう"}, 
{"がせます", "がせません", "がせました", "がせませんでした", "がせるでしょう", "がせないでしょう"}, 
{"がれます", "がれません", "がれました", "がれませんでした", "がれるでしょう", "がれないでしょう"}, 
{"がせられます", "がせられません", "がせられました", "がせられませんでした", "がせられるでしょう", "がせられないでしょう"}, 
{"ぎなさい", "ぐのはよしなさい", "N", "N", "N", "N"}, 
{"ごう", "ぐのはよそう", "N", "N", "N", "N"}, 
{"いでください", "がないでください", "N", "N", "N", "N"}, 
{"げば", "がなければ", "N", "N", "N", "N"}, 
{"ぐ", "がない", "いだ", "がなかった", "ぐだろう", "がないだろう"}, 
{"ぐこと", "がないこと", "いだこと", "がなかったこと", "ぐだろうこと", "がないだろうこと"}}, 

{{"します", "しません", "しました", "しませんでした", "すでしょう", "さないでしょう"}, 
{"せます", "せません", "せました", "せませんでした", "せるでしょう", "せないでしょう"}, 
{"さなければなりません", "さなくてもよいです", "さなければならなかったです", "さなくてもよかったです", "さなければならないでしょう", "さなくてもよいでしょう"}, 
{"してもよいです", "さなくてもよいです", "してもよかったです", "さなくてもよかったです", "してもよいでしょう", "さなくてもよいでしょう"}, 
{"したほうがよいです", "さないほうがよいです", "したほうがよかったです", "さなかったほうがよかったです", "したほうがよいでしょう", "さないほうがよいでしょう"}, 
{"すかもしれないです", "さないかもしれないです", "したかもしれないです", "さなかったかもしれないです", "すかもしれないでしょう", "さないかもしれないでしょう"}, 
{"したいです", "したくないです", "したかったです", "したくはなかったです", "したいでしょう", "したくはないでしょう"}, 
{"すつもりです", "すつもりはありません", "すつもりでした", "すつもりはありませんでした", "すつもりでしょう", "すつもりはないでしょう"}, 
{"させます", "させません", "させました", "させませんでした", "させるでしょう", "させないでしょう"}, 
{"されます", "されません", "されました", "されませんでした", "されるでしょう", "されないでしょう"}, 
{"さされます", "さされません", "さされました", "さされませんでした", "さされるでしょう", "さされないでしょう"}, 
{"しなさい", "すのはよしなさい", "N", "N", "N", "N"}, 
{"そう", "すのはよそう", "N", "N", "N", "N"}, 
{"してください", "さないでください", "N", "N", "N", "N"}, 
{"せば", "さなければ", "N", "N", "N", "N"}, 
{"す", "さない", "した", "さなかった", "すだろう", "さないだろう"}, 
{"すこと", "さないこと", "したこと", "さなかったこと", "すだろうこと", "さないだろうこと"}}, 

{{"ちます", "ちません", "ちました", "ちませんでした", "つでしょう", "たないでしょう"}, 
{"てます", "てません", "てました", "てませんでした", "てるでしょう", "てないでしょう"}, 
{"たなければなりません", "たなくてもよいです", "たなければならなかったです", "たなくてもよかったです", "たなければならないでしょう", "たなくてもよいでしょう"}, 
{"ってもよいです", "たなくてもよいです", "ってもよかったです", "たなくてもよかったです", "ってもよいでしょう", "たなくてもよいでしょう"}, 
{"ったほうがよいです", "たないほうがよいです", "ったほうがよかったです", "たなかったほうがよかったです", "ったほうがよいでしょう", "たないほうがよいでしょう"}, 
{"つかもしれないです", "たないかもしれないです", "ったかもしれないです", "たなかったかもしれないです", "つかもしれないでしょう", "たないかもしれないでしょう"}, 
{"ちたいです", "ちたくないです", "ちたかったです", "ちたくはなかったです", "ちたいでしょう", "ちたくはないでしょう"}, 
{"つつもりです", "つつもりはありません", "つつもりでした", "つつもりはありませんでした", "つつもりでしょう", "つつもりはないでしょう"}, 
{"たせます", "たせません", "たせました", "たせませんでした", "たせるでしょう", "たせないでしょう"}, 
{"たれます", "たれません", "たれました", "たれませんでした", "たれるでしょう", "たれないでしょう"}, 
{"たされます", "たされません", "たされました", "たされませんでした", "たされるでしょう", "たされないでしょう"}, 
{"ちなさい", "つのはよしなさい", "N", "N", "N", "N"}, 
{"とう", "つのはよそう", "N", "N", "N", "N"}, 
{"ってください", "たないでください", "N", "N", "N", "N"}, 
{"てば", "たなければ", "N", "N", "N", "N"}, 
{"つ", "たない", "った", "たなかった", "つだろう", "たないだろう"}, 
{"つこと", "たないこと", "ったこと", "たなかったこと", "つだろうこと", "たないだろうこと"}}, 

{{"にます", "にません", "にました", "にませんでした", "ぬでしょう", "なないでしょう"}, 
{"ねます", "ねません", "ねました", "ねませんでした", "ねるでしょう", "ねないでしょう"}, 
{"ななければなりません", "ななくてもよいです", "ななければならなかったです", "ななくてもよかったです", "ななければならないでしょう", "ななくてもよいでしょう"}, 
{"んでもよいです", "ななくてもよいです", "んでもよかったです", "ななくてもよかったです", "んでもよいでしょう", "ななくてもよいでしょう"}, 
{"んだほうがよいです", "なないほうがよいです", "んだほうがよかったです", "ななかったほうがよかったです", "んだほうがよいでしょう", "なないほうがよいでしょう"}, 
{"ぬかもしれないです", "なないかもしれないです", "んだかもしれないです", "ななかったかもしれないです", "ぬかもしれないでしょう", "なないかもしれないでしょう"}, 
{"にたいです", "にたくないです", "にたかったです", "にたくはなかったです", "にたいでしょう", "にたくはないでしょう"}, 
{"ぬつもりです", "ぬつもりはありません", "ぬつもりでした", "ぬつもりはありませんでした", "ぬつもりでしょう", "ぬつもりはないでしょう"}, 
{"なせます", "なせません", "なせました", "なせませんでした", "なせるでしょう", "なせないでしょう"}, 
{"なれます", "なれません", "なれました", "なれませんでした", "なれるでしょう", "なれないでしょう"}, 
{"なされます", "なされません", "なされました", "なされませんでした", "なされるでしょう", "なされないでしょう"}, 
{"になさい", "ぬのはよしなさい", "N", "N", "N", "N"}, 
{"のう", "ぬのはよそう", "N", "N", "N", "N"}, 
{"んでください", "なないでください", "N", "N", "N", "N"}, 
{"ねば", "ななければ", "N", "N", "N", "N"}, 
{"ぬ", "なない", "んだ", "ななかった", "ぬだろう", "なないだろう"}, 
{"ぬこと", "なないこと", "んだこと", "ななかったこと", "ぬだろうこと", "なないだろうこと"}}, 

{{"びます", "びません", "びました", "びませんでした", "ぶでしょう", "ばないでしょう"}, 
{"べます", "べません", "べました", "べませんでした", "べるでしょう", "べないでしょう"}, 
{"ばなければなりません", "ばなくてもよいです", "ばなければならなかったです", "ばなくてもよかったです", "ばなければならないでしょう", "ばなくてもよいでしょう"}, 
{"んでもよいです", "ばなくてもよいです", "んでもよかったです", "ばなくてもよかったです", "んでもよいでしょう", "ばなくてもよいでしょう"}, 
{"んだほうがよいです", "ばないほうがよいです", "んだほうがよかったです", "ばなかったほうがよかったです", "んだほうがよいでしょう", "ばないほうがよいでしょう"}, 
{"ぶかもしれないです", "ばないかもしれないです", "んだかもしれないです", "ばなかったかもしれないです", "ぶかもしれないでしょう", "ばないかもしれないでしょう"}, 
{"びたいです", "びたくないです", "びたかったです", "びたくはなかったです", "びたいでしょう", "びたくはないでしょう"}, 
{"ぶつもりです", "ぶつもりはありません", "ぶつもりでした", "ぶつもりはありませんでした", "ぶつもりでしょう", "ぶつもりはないでしょう"}, 
{"ばせます", "ばせません", "ばせました", "ばせませんでした", "ばせるでしょう", "ばせないでしょう"}, 
{"ばれます", "ばれません", "ばれました", "ばれませんでした", "ばれるでしょう", "ばれないでしょう"}, 
{"ばされます", "ばされません", "ばされました", "ばされませんでした", "ばされるでしょう", "ばされないでしょう"}, 
{"びなさい", "ぶのはよしなさい", "N", "N", "N", "N"}, 
{"ぼう", "ぶのはよそう", "N", "N", "N", "N"}, 
{"んでください", "ばないでください", "N", "N", "N", "N"}, 
{"べば", "ばなければ", "N", "N", "N", "N"}, 
{"ぶ", "ばない", "んだ", "ばなかった", "ぶだろう", "ばないだろう"}, 
{"ぶこと", "ばないこと", "んだこと", "ばなかったこと", "ぶだろうこと", "ばないだろうこと"}}, 

{{"みます", "みません", "みました", "みませんでした", "むでしょう", "まないでしょう"}, 
{"めます", "めません", "めました", "めませんでした", "めるでしょう", "めないでしょう"}, 
{"まなければなりません", "まなくてもよいです", "まなければならなかったです", "まなくてもよかったです", "まなければならないでしょう", "まなくてもよいでしょう"}, 
{"んでもよいです", "まなくてもよいです", "んでもよかったです", "まなくてもよかったです", "んでもよいでしょう", "まなくてもよいでしょう"}, 
{"んだほうがよいです", "まないほうがよいです", "んだほうがよかったです", "まなかったほうがよかったです", "んだほうがよいでしょう", "まないほうがよいでしょう"}, 
{"むかもしれないです", "まないかもしれないです", "んだかもしれないです", "まなかったかもしれないです", "むかもしれないでしょう", "まないかもしれないでしょう"}, 
{"みたいです", "みたくないです", "みたかったです", "みたくはなかったです", "みたいでしょう", "みたくはないでしょう"}, 
{"むつもりです", "むつもりはありません", "むつもりでした", "むつもりはありませんでした", "むつもりでしょう", "むつもりはないでしょう"}, 
{"ませます", "ませません", "ませました", "ませませんでした", "ませるでしょう", "ませないでしょう"}, 
{"まれます", "まれません", "まれました", "まれませんでした", "まれるでしょう", "まれないでしょう"}, 
{"まされます", "まされません", "まされました", "まされませんでした", "まされるでしょう", "まされないでしょう"}, 
{"みなさい", "むのはよしなさい", "N", "N", "N", "N"}, 
{"もう", "むのはよそう", "N", "N", "N", "N"}, 
{"んでください", "まないでください", "N", "N", "N", "N"}, 
{"めば", "まなければ", "N", "N", "N", "N"}, 
{"む", "まない", "んだ", "まなかった", "むだろう", "まないだろう"}, 
{"むこと", "まないこと", "んだこと", "まなかったこと", "むだろうこと", "まないだろうこと"}}, 

{{"ります", "りません", "りました", "りませんでした", "るでしょう", "らないでしょう"}, 
{"れます", "れません", "れました", "れませんでした", "れるでしょう", "れないでしょう"}, 
{"らなければなりません", "らなくてもよいです", "らなければならなかったです", "らなくてもよかったです", "らなければならないでしょう", "らなくてもよいでしょう"}, 
{"ってもよいです", "らなくてもよいです", "ってもよかったです", "らなくてもよかったです", "ってもよいでしょう", "らなくてもよいでしょう"}, 
{"ったほうがよいです", "らないほうがよいです", "ったほうがよかったです", "らなかったほうがよかったです", "ったほうがよいでしょう", "らないほうがよいでしょう"}, 
{"るかもしれないです", "らないかもしれないです", "ったかもしれないです", "らなかったかもしれないです", "るかもしれないでしょう", "らないかもしれないでしょう"}, 
{"りたいです", "りたくないです", "りたかったです", "りたくはなかったです", "りたいでしょう", "りたくはないでしょう"}, 
{"るつもりです", "るつもりはありません", "るつもりでした", "るつもりはありませんでした", "るつもりでしょう", "るつもりはないでしょう"}, 
{"らせます", "らせません", "らせました", "らせませんでした", "らせるでしょう", "らせないでしょう"}, 
{"られます", "られません", "られました", "られませんでした", "られるでしょう", "られないでしょう"}, 
{"らされます", "らされません", "らされました", "らされませんでした", "らされるでしょう", "らされないでしょう"}, 
{"りなさい", "るのはよしなさい", "N", "N", "N", "N"}, 
{"ろう", "るのはよそう", "N", "N", "N", "N"}, 
{"ってください", "らないでください", "N", "N", "N", "N"}, 
{"れば", "らなければ", "N", "N", "N", "N"}, 
{"る", "らない", "った", "らなかった", "るだろう", "らないだろう"}, 
{"ること", "らないこと", "ったこと", "らなかったこと", "るだろうこと", "らないだろうこと"}}, 

{{"います", "いません", "いました", "いませんでした", "うでしょう", "わないでしょう"}, 
{"えます", "えません", "えました", "えませんでした", "えるでしょう", "えないでしょう"}, 
{"わなければなりません", "わなくてもよいです", "わなければならなかったです", "わなくてもよかったです", "わなければならないでしょう", "わなくてもよいでしょう"}, 
{"ってもよいです", "わなくてもよいです", "ってもよかったです", "わなくてもよかったです", "ってもよいでしょう", "わなくてもよいでしょう"}, 
{"ったほうがよいです", "わないほうがよいです", "ったほうがよかったです", "わなかったほうがよかったです", "ったほうがよいでしょう", "わないほうがよいでしょう"}, 
{"うかもしれないです", "わないかもしれないです", "ったかもしれないです", "わなかったかもしれないです", "うかもしれないでしょう", "わないかもしれないでしょう"}, 
{"いたいです", "いたくないです", "いたかったです", "いたくはなかったです", "いたいでしょう", "いたくはないでしょう"}, 
{"うつもりです", "うつもりはありません", "うつもりでした", "うつもりはありませんでした", "うつもりでしょう", "うつもりはないでしょう"}, 
{"わせます", "わせません", "わせました", "わせませんでした", "わせるでしょう", "わせないでしょう"}, 
{"われます", "われません", "われました", "われませんでした", "われるでしょう", "われないでしょう"}, 
{"わされます", "わされません", "わされました", "わされませんでした", "わされるでしょう", "わされないでしょう"}, 
{"いなさい", "うのはよしなさい", "N", "N", "N", "N"}, 
{"おう", "うのはよそう", "N", "N", "N", "N"}, 
{"ってください", "わないでください", "N", "N", "N", "N"}, 
{"えば", "わなければ", "N", "N", "N", "N"}, 
{"う", "わない", "った", "わなかった", "うだろう", "わないだろう"}, 
{"うこと", "わないこと", "ったこと", "わなかったこと", "うだろうこと", "わないだろうこと"}}, 

{{"ます", "ません", "ました", "ませんでした", "るでしょう", "ないでしょう"}, 
{"ることができます", "ることができません", "ることができました", "ることができませんでした", "ることができるでしょう", "ることはできないでしょう"}, 
{"なければなりません", "なくてもよいです", "なければならなかったです", "なくてもよかったです", "なければならないでしょう", "なくてもよいでしょう"}, 
{"てもよいです", "なくてもよいです", "てもよかったです", "なくてもよかったです", "てもよいでしょう", "なくてもよいでしょう"}, 
{"たほうがよいです", "ないほうがよいです", "たほうがよかったです", "なかったほうがよかったです", "たほうがよいでしょう", "ないほうがよいでしょう"}, 
{"るかもしれないです", "ないかもしれないです", "たかもしれないです", "なかったかもしれないです", "るかもしれないでしょう", "ないかもしれないでしょう"}, 
{"たいです", "たくないです", "たかったです", "たくはなかったです", "たいでしょう", "たくはないでしょう"}, 
{"るつもりです", "るつもりはありません", "るつもりでした", "るつもりはありませんでした", "るつもりでしょう", "るつもりはないでしょう"}, 
{"させます", "させません", "させました", "させませんでした", "させるでしょう", "させないでしょう"}, 
{"られます", "られません", "られました", "られませんでした", "られるでしょう", "られないでしょう"}, 
{"させられます", "させられません", "させられました", "させられませんでした", "させられるでしょう", "させられないでしょう"}, 
{"なさい", "るのはよしなさい", "N", "N", "N", "N"}, 
{"よう", "るのはよそう", "N", "N", "N", "N"}, 
{"てください", "ないでください", "N", "N", "N", "N"}, 
{"れば", "なければ", "N", "N", "N", "N"}, 
{"る", "ない", "た", "なかった", "るだろう", "ないだろう"}, 
{"ること", "ないこと", "たこと", "なかったこと", "るだろうこと", "ないだろうこと"}}, 

{{"きます", "きません", "きました", "きませんでした", "くるでしょう", "こないでしょう"}, 
{"くることができます", "くることができません", "くることができました", "くることができませんでした", "くることができるでしょう", "くることはできないでしょう"}, 
{"こなければなりません", "こなくてもよいです", "こなければならなかったです", "こなくてもよかったです", "こなければならないでしょう", "こなくてもよいでしょう"}, 
{"きてもよいです", "こなくてもよいです", "きてもよかったです", "こなくてもよかったです", "きてもよいでしょう", "こなくてもよいでしょう"}, 
{"きたほうがよいです", "こないほうがよいです", "きたほうがよかったです", "こないほうがよかったです", "きたほうがよいでしょう", "こないほうがよいでしょう"}, 
{"くるかもしれないです", "こないかもしれないです", "きたかもしれないです", "こなかったかもしれないです", "くるかもしれないでしょう", "こないかもしれないでしょう"}, 
{"きたいです", "きたくないです", "きたかったです", "きたくはなかったです", "きたいでしょう", "きたくはないでしょう"}, 
{"くるつもりです", "くるつもりはありません", "くるつもりでした", "くるつもりはありませんでした", "くるつもりでしょう", "くるつもりはないでしょう"}, 
{"こさせます", "こさせません", "こさせました", "こさせませんでした", "こさせるでしょう", "こさせないでしょう"}, 
{"こられます", "こられません", "こられました", "こられませんでした", "こられるでしょう", "こられないでしょう"}, 
{"こさせられます", "こさせられません", "こさせられました", "こさせられませんでした", "こさせられるでしょう", "こさせられないでしょう"}, 
{"きなさい", "くるのはよしなさい", "N", "N", "N", "N"}, 
{"こよう", "くるのはよそう", "N", "N", "N", "N"}, 
{"きてください", "こないでください", "N", "N", "N", "N"}, 
{"くれば", "こなければ", "N", "N", "N", "N"}, 
{"くる", "こない", "きた", "こなかった", "くるだろう", "こないだろう"}, 
{"くること", "こないこと", "きたこと", "こなかったこと", "くるだろうこと", "こないだろうこと"}}, 

{{"します", "しません", "しました", "しませんでした", "するでしょう", "しないでしょう"}, 
{"することができます", "することができません", "することができました", "することができませんでした", "することができるでしょう", "することはできないでしょう"}, 
{"しなければなりません", "しなくてもよいです", "しなければならなかったです", "しなくてもよかったです", "しなければならないでしょう", "しなくてもよいでしょう"}, 
{"してもよいです", "しなくてもよいです", "してもよかったです", "しなくてもよかったです", "してもよいでしょう", "しなくてもよいでしょう"}, 
{"したほうがよいです", "しないほうがよいです", "したほうがよかったです", "しないほうがよかったです", "したほうがよいでしょう", "しないほうがよいでしょう"}, 
{"するかもしれないです", "しないかもしれないです", "したかもしれないです", "しなかったかもしれないです", "するかもしれないでしょう", "しないかもしれないでしょう"}, 
{"したいです", "したくないです", "したかったです", "したくはなかったです", "したいでしょう", "したくはないでしょう"}, 
{"するつもりです", "するつもりはありません", "するつもりでした", "するつもりはありませんでした", "するつもりでしょう", "するつもりないでしょう"}, 
{"させます", "させません", "させました", "させませんでした", "させるでしょう", "させないでしょう"}, 
{"されます", "されません", "されました", "されませんでした", "されるでしょう", "されないでしょう"}, 
{"させられます", "させられません", "させられました", "させられませんでした", "させられるでしょう", "させられないでしょう"}, 
{"しなさい", "するのはよしなさい", "N", "N", "N", "N"}, 
{"しよう", "するのはよそう", "N", "N", "N", "N"}, 
{"してください", "しないでください", "N", "N", "N", "N"}, 
{"すれば", "しなければ", "N", "N", "N", "N"}, 
{"する", "しない", "した", "しなかった", "するだろう", "しないだろう"}, 
{"すること", "しないこと", "したこと", "しなかったこと", "するだろうこと", "しないだろうこと"}}, 

{{"あります", "ありません", "ありました", "ありませんでした", "あるでしょう", "ないでしょう"}, 
{"あることができます", "あることができません", "あることができました", "あることができませんでした", "あることができるでしょう", "あることができないでしょう"}, 
{"なければなりません", "なくてもよいです", "なければならなかったです", "なくてもよかったです", "なければならないでしょう", "なくてもよいでしょう"}, 
{"あってもよいです", "なくてもよいです", "あってもよかったです", "なくてもよかったです", "あってもよいでしょう", "なくてもよいでしょう"}, 
{"あったほうがよいです", "ないほうがよいです", "あったほうがよかったです", "なかったほうがよかったです", "あったほうがよいでしょう", "ないほうがよいでしょう"}, 
{"あるかもしれないです", "ないかもしれないです", "あったかもしれないです", "なかったかもしれないです", "あるかもしれないでしょう", "ないかもしれないでしょう"}, 
{"ありたいです", "ありたくないです", "ありたかったです", "ありたくはなかったです", "ありたいでしょう", "ありたくはないでしょう"}, 
{"あるつもりです", "あるつもりはありません", "あるつもりでした", "あるつもりはありませんでした", "あるつもりでしょう", "あるつもりはないでしょう"}, 
{"あらさせます", "あらさせません", "あらさせました", "あらさせませんでした", "あらさせるでしょう", "あらさせないでしょう"}, 
{"あらせられます", "あらせられません", "あらせられました", "あらせられませんでした", "あらせられるでしょう", "あらせられないでしょう"}, 
{"あらさせられます", "あらさせられません", "あらさせられました", "あらさせられませんでした", "あらさせられるでしょう", "あらさせられないでしょう"}, 
{"ありなさい", "あるのはよしなさい", "N", "N", "N", "N"}, 
{"あろう", "あるのはよそう", "N", "N", "N", "N"}, 
{"あってください", "ないでください", "N", "N", "N", "N"}, 
{"あれば", "なければ", "N", "N", "N", "N"}, 
{"ある", "ない", "あった", "なかった", "あるだろう", "ないだろう"}, 
{"あること", "ないこと", "あったこと", "なかったこと", "あるだろうこと", "ないだろうこと"}}, 

{{"です", "ではありません", "でした", "ではありませんでした", "であるでしょう", "ではないでしょう"}, 
{"であることができます", "であることはできません", "であることができました", "であることはできませんでした", "であることができるでしょう", "であることはできないでしょう"}, 
{"でなければなりません", "でなくてもよいです", "でなければならなかったです", "でなくてもよかったです", "でなければならないでしょう", "でなくてもよいでしょう"}, 
{"であってもよいです", "でなくてもよいです", "であってもよかったです", "でなくてもよかったです", "であってもよいでしょう", "でなくてもよいでしょう"}, 
{"であったほうがよいです", "でないほうがよいです", "であったほうがよかったです", "でなかったほうがよかったです", "であったほうがよいでしょう", "でないほうがよいでしょう"}, 
{"であるかもしれないです", "でないかもしれないです", "であったかもしれないです", "でなかったかもしれないです", "であるかもしれないでしょう", "でないかもしれないでしょう"}, 
{"でありたいです", "でありたくないです", "でありたかったです", "でありたくはなかったです", "でありたいでしょう", "でありたくはないでしょう"}, 
{"であるつもりです", "であるつもりはありません", "であるつもりでした", "であるつもりはありませんでした", "であるつもりでしょう", "であるつもりはないでしょう"}, 
{"であらさせます", "であらさせません", "であらさせました", "であらさせませんでした", "であらさせるでしょう", "であらさせないでしょう"}, 
{"であらせられます", "であらせられません", "であらせられました", "であらせられませんでした", "であらせられるでしょう", "であらせられないでしょう"}, 
{"であらさせられます", "であらさせられません", "であらさせられました", "であらさせられませんでした", "であらさせられるでしょう", "であらさせられないでしょう"}, 
{"でありなさい", "であるのはよしなさい", "N", "N", "N", "N"}, 
{"であろう", "であるのはよそう", "N", "N", "N", "N"}, 
{"であってください", "でないでください", "N", "N", "N", "N"}, 
{"であれば", "でなければ", "N", "N", "N", "N"}, 
{"な", "ではない", "だった", "ではなかった", "であるだろう", "ではないだろう"}, 
{"なこと", "ではないこと", "だったこと", "ではなかったこと", "であるだろうこと", "ではないだろうこと"}}, 

{{"いきます", "いきません", "いきました", "いきませんでした", "いくでしょう", "いかないでしょう"}, 
{"いけます", "いけません", "いけました", "いけませんでした", "いけるでしょう", "いけないでしょう"}, 
{"いかなければなりません", "いかなくてもよいです", "いかなければならなかったです", "いかなくてもよかったです", "いかなければならないでしょう", "いかなくてもよいでしょう"}, 
{"いってもよいです", "いかなくてもよいです", "いってもよかったです", "いかなくてもよかったです", "いってもよいでしょう", "いかなくてもよいでしょう"}, 
{"いったほうがよいです", "いかないほうがよいです", "いったほうがよかったです", "いかなかったほうがよかったです", "いったほうがよいでしょう", "いかないほうがよいでしょう"}, 
{"いくかもしれないです", "いかないかもしれないです", "いったかもしれないです", "いかなかったかもしれないです", "いくかもしれないでしょう", "いかないかもしれないでしょう"}, 
{"いきたいです", "いきたくないです", "いきたかったです", "いきたくはなかったです", "いきたいでしょう", "いきたくはないでしょう"}, 
{"いくつもりです", "いくつもりはありません", "いくつもりでした", "いくつもりはありませんでした", "いくつもりでしょう", "いくつもりはないでしょう"}, 
{"いかせます", "いかせません", "いかせました", "いかせませんでした", "いかせるでしょう", "いかせないでしょう"}, 
{"いかれます", "いかれません", "いかれました", "いかれませんでした", "いかれるでしょう", "いかれないでしょう"}, 
{"いかされます", "いかされません", "いかされました", "いかされませんでした", "いかされるでしょう", "いかされないでしょう"}, 
{"いきなさい", "いくのはよしなさい", "N", "N", "N", "N"}, 
{"いこう", "いくのはよそう", "N", "N", "N", "N"}, 
{"いってください", "いかないでください", "N", "N", "N", "N"}, 
{"いけば", "いかなければ", "N", "N", "N", "N"}, 
{"いく", "いかない", "いった", "いかなかった", "いくだろう", "いかないだろう"}, 
{"いくこと", "いかないこと", "いったこと", "いかなかったこと", "いくだろうこと", "いかないだろうこと"}}
			};


			//base：katuyoNumber, zyotyuu, jisei, hitei
			if(aTango.tangoNo == 0) {
				return;
			}
			
			
			string tango1 = "", tango2 = "", tango3 = "";
			// Only genkei is read. Whatever tango held before is overwritten at the end.
			tangoBunkai(aTango.genkei, ref tango1, ref tango2, ref tango3);
			//自動詞でないときは特殊形（tango2）を使う
			if(!isJidousi) {
				// A genkei without a '/' part keeps tango1 even when the verb is not treated as
				// intransitive.
				if(tango2 != "") {
					tango1 = tango2;
				}
			}
			
			string gokan;
			int katuyoNumber;
			gokan = "";
			// For the whole-word matches in groups 10 to 14, gokan stays "" because the table rows
			// already hold the full word. Otherwise gokan is genkei minus its matched ending.
			katuyoNumber = katuyoHantei(tango1, aTango.tangoNo, ref gokan);
			
			int zyotyuu;
			int jiseiHitei;
			zyotyuu = aTango.jyojitu;
			// Columns come in pairs by jisei, and hitei picks the second of each pair. jisei 0..2
			// and hitei 0..1 give columns 0..5; for example jisei 1 with hitei 1 gives column 3.
			// Example: "書く" with jyojitu 0, jisei 1, hitei 0 is group 0 with stem "書" and column
			// 2, giving "書きました".
			jiseiHitei = aTango.jisei * 2 + aTango.hitei;
			
			string katuyoStr = "";
			if(tango3 != "") {
				katuyoStr = gokan + katuyo[katuyoNumber, zyotyuu, jiseiHitei] + "(" + tango3 + ")";
			} else {
				katuyoStr = gokan + katuyo[katuyoNumber, zyotyuu, jiseiHitei];
			}
			
			aTango.tango = katuyoStr;
			aTango.tangotyou = katuyoStr.Length;
		}
		
		/// <summary>
		/// Splits a dictionary form into three parts. tango3 gets the text between the first '('
		/// and the last ')', and that span is cut out of the string. tango1 and tango2 then get the
		/// text before and after the first '/'. For "A/B(C)" this yields "A", "B" and "C"; without
		/// a '/', tango1 is the whole remainder and tango2 stays empty.
		/// </summary>
		void tangoBunkai(string tango, ref string tango1, ref string tango2, ref string tango3)
		{
			// The outputs are reset first, so values the caller passed in never come back out.
			tango1 = "";
			tango2 = "";
			tango3 = "";
			int pos1, pos2, srclen;
			pos1 = tango.IndexOf('(');
			pos2 = tango.LastIndexOf(')');
			
			//tango3のときだけ
			srclen = tango.Length;
			// Empty parentheses "()" fail the length test and stay in the text, and so does a ')'
			// that comes before the '('.
			if(pos1 != -1 && pos2 != -1 && pos2 > (pos1 + 1)) {
				tango3 = tango.Substring(pos1 + 1, pos2 - pos1 - 1);
				if(pos2 < (srclen - 1)) {
					tango = tango.Substring(0, pos1) + tango.Substring(pos2 + 1, srclen - pos2 - 1);
				} else {
					tango = tango.Substring(0, pos1);
				}
			}
			
			int pos;
			srclen = tango.Length;
			pos = tango.IndexOf('/');
			if(pos != -1) {
				tango1 = tango.Substring(0, pos);
				// tango2 is everything after the first '/', including any further '/'.
				tango2 = tango.Substring(pos + 1, srclen - pos - 1);
			} else {
				tango1 = tango;
			}
		}
		
		/// <summary>
		/// Returns the verb group index for translateVerb and sets gokan to the stem the suffix
		/// attaches to. Tests run in a fixed order: exact whole words first, then the same words as
		/// endings, then single-kana endings, so longer endings win. For example "勉強する" matches the
		/// "する" ending before the final "る" test and gives group 11 with stem "勉強".
		/// </summary>
		int katuyoHantei(string genkei, int tangoNo, ref string gokan)
		{
			// An exact match returns without assigning gokan, so the caller's empty gokan is kept.
			if(genkei == "くる") {
				return 10;
			} else if(genkei == "来る") {
				return 10;
			} else if(genkei == "する") {
				return 11;
			} else if(genkei == "ある") {
				return 12;
			} else if(genkei == "です") {
				return 13;
			} else if(genkei == "いく" || genkei == "行く") {
				return 14;
			}
			
			// A compound form ending in one of these words keeps everything before its last two
			// characters as the stem.
			if(gobiHantei(genkei, "くる")) {
				gokan = genkei.Substring(0, genkei.Length - 2);
				return 10;
			} else if(gobiHantei(genkei, "来る")) {
				gokan = genkei.Substring(0, genkei.Length - 2);
				return 10;
			} else if(gobiHantei(genkei, "する")) {
				gokan = genkei.Substring(0, genkei.Length - 2);
				return 11;
			} else if(gobiHantei(genkei, "ある")) {
				gokan = genkei.Substring(0, genkei.Length - 2);
				return 12;
			} else if(gobiHantei(genkei, "です")) {
				gokan = genkei.Substring(0, genkei.Length - 2);
				return 13;
			} else if(gobiHantei(genkei, "いく") || gobiHantei(genkei, "行く")) {
				gokan = genkei.Substring(0, genkei.Length - 2);
				return 14;
			}
			
			// Single-kana endings map to groups 0 to 6 and 8. Only the る branch below can return 7
			// or 9.
			if(gobiHantei(genkei, "く")) {
				gokan = genkei.Substring(0, genkei.Length - 1);
				return 0;
			} else if(gobiHantei(genkei, "ぐ")) {
				gokan = genkei.Substring(0, genkei.Length - 1);
				return 1;
			} else if(gobiHantei(genkei, "す")) {
				gokan = genkei.Substring(0, genkei.Length - 1);
				return 2;
			} else if(gobiHantei(genkei, "つ")) {
				gokan = genkei.Substring(0, genkei.Length - 1);
				return 3;
			} else if(gobiHantei(genkei, "ぬ")) {
				gokan = genkei.Substring(0, genkei.Length - 1);
				return 4;
			} else if(gobiHantei(genkei, "ぶ")) {
				gokan = genkei.Substring(0, genkei.Length - 1);
				return 5;
			} else if(gobiHantei(genkei, "む")) {
				gokan = genkei.Substring(0, genkei.Length - 1);
				return 6;
			} else if(gobiHantei(genkei, "う")) {
				gokan = genkei.Substring(0, genkei.Length - 1);
				return 8;
			} else if(gobiHantei(genkei, "る")) {
				//る母音動詞はみなここで処理する
				if(genkei == "謝る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "成る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "裏切る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "バターを塗る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "登る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "時間を計る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "曇る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "ヒビが入る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "横切る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "切る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "配る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "頼る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "掘る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "入る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "釣る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "床を張る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "氷る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "ける") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "ナイフで切る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "限る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "近寄る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "飾る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "ペンキを塗る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "通る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "写真を撮る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "祈る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "護る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "残る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "乗る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "ロープで縛る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "走る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "売る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "送る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "振る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "座る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "眠る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "滑る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "雷が鳴る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "着る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "目方を計る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else if(genkei == "帰る") {
					gokan = genkei.Substring(0, genkei.Length - 1);
					return 7;
				} else {
					// Any other る word is decided by the character before る: the listed kana and
					// kanji select group 7, and anything else selects group 9. "分かる" has "か"
					// before る and gives group 7 with stem "分か". "食べる" has "べ", which is not
					// listed, and gives group 9 with stem "食べ".
					gokan = genkei.Substring(0, genkei.Length - 1);
					if(gobiHantei(gokan, "あ")) {
						return 7;
					} else if(gobiHantei(gokan, "う")) {
						return 7;
					} else if(gobiHantei(gokan, "お")) {
						return 7;
					} else if(gobiHantei(gokan, "か")) {
						return 7;
					} else if(gobiHantei(gokan, "く")) {
						return 7;
					} else if(gobiHantei(gokan, "こ")) {
						return 7;
					} else if(gobiHantei(gokan, "が")) {
						return 7;
					} else if(gobiHantei(gokan, "ぐ")) {
						return 7;
					} else if(gobiHantei(gokan, "ご")) {
						return 7;
					} else if(gobiHantei(gokan, "さ")) {
						return 7;
					} else if(gobiHantei(gokan, "そ")) {
						return 7;
					} else if(gobiHantei(gokan, "ざ")) {
						return 7;
					} else if(gobiHantei(gokan, "ず")) {
						return 7;
					} else if(gobiHantei(gokan, "ぞ")) {
						return 7;
					} else if(gobiHantei(gokan, "た")) {
						return 7;
					} else if(gobiHantei(gokan, "つ")) {
						return 7;
					} else if(gobiHantei(gokan, "と")) {
						return 7;
					} else if(gobiHantei(gokan, "だ")) {
						return 7;
					} else if(gobiHantei(gokan, "づ")) {
						return 7;
					} else if(gobiHantei(gokan, "ど")) {
						return 7;
					} else if(gobiHantei(gokan, "な")) {
						return 7;
					} else if(gobiHantei(gokan, "に")) {
						return 7;
					} else if(gobiHantei(gokan, "の")) {
						return 7;
					} else if(gobiHantei(gokan, "は")) {
						return 7;
					} else if(gobiHantei(gokan, "ふ")) {
						return 7;
					} else if(gobiHantei(gokan, "ほ")) {
						return 7;
					} else if(gobiHantei(gokan, "ば")) {
						return 7;
					} else if(gobiHantei(gokan, "ぶ")) {
						return 7;
					} else if(gobiHantei(gokan, "ぼ")) {
						return 7;
					} else if(gobiHantei(gokan, "ぱ")) {
						return 7;
					} else if(gobiHantei(gokan, "ぷ")) {
						return 7;
					} else if(gobiHantei(gokan, "ぽ")) {
						return 7;
					} else if(gobiHantei(gokan, "ま")) {
						return 7;
					} else if(gobiHantei(gokan, "む")) {
						return 7;
					} else if(gobiHantei(gokan, "も")) {
						return 7;
					} else if(gobiHantei(gokan, "や")) {
						return 7;
					} else if(gobiHantei(gokan, "ゆ")) {
						return 7;
					} else if(gobiHantei(gokan, "よ")) {
						return 7;
					} else if(gobiHantei(gokan, "わ")) {
						return 7;
					} else if(gobiHantei(gokan, "作")) {
						return 7;
					} else if(gobiHantei(gokan, "貼")) {
						return 7;
					} else if(gobiHantei(gokan, "降")) {
						return 7;
					} else if(gobiHantei(gokan, "取")) {
						return 7;
					} else if(gobiHantei(gokan, "作")) {
						return 7;
					} else { //母音不明：る
						
						// Group 9 attaches suffixes such as "ます" straight to the stem.
						return 9;
					}
				}
			} else {
				// A form matching none of the endings, including a zero-length one, becomes the
				// whole stem of the する group. So "勉強" with jyojitu 0, jisei 0, hitei 0 becomes
				// "勉強" + "します".
				gokan = genkei;
				return 11;
			}
		}
		
		/// <summary>
		/// Tests whether genkei ends with gobi by comparing its last gobi.Length characters. "書く"
		/// ends with "く", but "く" does not end with "書く".
		/// </summary>
		bool gobiHantei(string genkei, string gobi)
		{
			int genLength = genkei.Length;
			
			// A genkei shorter than gobi returns false here, so Substring never receives a
			// negative start index.
			if(genLength < gobi.Length) {
				return false;
			}
			if(genkei.Substring(genLength - gobi.Length, gobi.Length) == gobi) {
				return true;
			}
			
			return false;
		}
		
		/// <summary>
		/// Returns false when any noun token in the sentence has jyojitu 2 or 3, otherwise true; an
		/// empty list returns true. translateVerb takes false as the cue to use the part after '/'
		/// in genkei. The list is only read, never changed.
		/// </summary>
		bool jidousiHantei(ref ArrayList bunArray)
		{
			int i;
			for(i = 0; i <= bunArray.Count - 1; i++) {
				TangoKouzou aTango = (TangoKouzou)bunArray[i];
				if(aTango.kubun == "n" && aTango.jyojitu == 2) {
					return false;
				}
				if(aTango.kubun == "n" && aTango.jyojitu == 3) {
					return false;
				}
			}
			return true;
		}
	}
	
}
