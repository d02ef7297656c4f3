/*
 * Defines a per-word record for analysed text, holding position, length, forms, grammatical flags
 * and processing text. Clear puts every field back to a fixed empty state, and isInitial tests for
 * exactly that state. Tango is an empty class.
 */
namespace Kana {
	/// <summary>
	/// As a struct, assignment copies every field, so calling Clear on a copy leaves the original
	/// unchanged.
	/// </summary>
	public struct TangoKouzou {
		public string kubun;	// 句読点あるいは消去記号
		public int absNo;		// 文節番号
		public int kubunNo;		// 文節内番号
		public int tangoNo;		// 単語の通番(tangoiti + tangotyou - 1)
		public int tangoiti;	// 単語の位置
		public int tangotyou;	// 単語の長さ
		public string tango;	// 解析された単語
		public string genkei;	// 語句の原形を表す仮名
		public string kanji;	// 辞書に登録されている語句の原形
		public int jyojitu;		// 助詞の有無
		public int hitei;		// 否定表現
		public int gimon;		// 疑問表現
		public int zokusei;		// 属性 1:動詞，2:動詞・使役，3:連体語。
		public int jisei;		// 時制 1:現在・未来，2:未来・願望，3:過去，4:強い要求。
		public int jyosi;		// 助詞 数値化して付加
		public int placedetail;	// 位置づけ 0:主語、目的語以外 1:主語 2:目的語
		public int option;		// 1:過去形を持たない単語;数/代/固 あるいは過去形が一意的に定まらない単語。16:意味変化する熟語。
		public int heijyo;		// 平叙文 前後が句読点の単一語（ワードとして使う）
		public int buniti;		// 文頭からの文節位置
		public int buntyou;		// 形態素の文節内の文字長
		public int kakutei;		// 確定文節区分(1 or 2)
		public string kubunOld;	// 句読点あるいは消去記号 5.0.5以前 あるいは 3.0.1以前
		public string prgUse;	// 変換処理で使用する文字
		/// <summary>
		/// Sets strings to empty rather than null, because isInitial compares with empty strings. A
		/// new or default instance holds null strings, so it does not count as initial until Clear
		/// has run.
		/// </summary>
		public void Clear() {
			kubun = "";
			absNo = 0;
			kubunNo = 0;
			tangoNo = 0;
			tangoiti = 0;
			tangotyou = 0;
			tango = "";
			genkei = "";
			kanji = "";
			jyojitu = 0;
			hitei = 0;
			gimon = 0;
			zokusei = 0;
			jisei = 0;
			jyosi = 0;
			placedetail = 0;
			option = 0;
			heijyo = 0;
			buniti = 0;
			buntyou = 0;
			kakutei = 0;
			kubunOld = "";
			prgUse = "";
		}
		/// <summary>
		/// Stops at the first field that differs from what Clear sets, so it is true only when all
		/// 23 fields match. A field added to the struct must also be added here and in Clear.
		/// </summary>
		public bool isInitial() {	//初期状態なら true
			if (kubun != "")			{ return false; }
			if (absNo != 0)				{ return false; }
			if (kubunNo != 0)			{ return false; }
			if (tangoNo != 0)			{ return false; }
			if (tangoiti != 0)			{ return false; }
			if (tangotyou != 0)			{ return false; }
			if (tango != "")			{ return false; }
			if (genkei != "")			{ return false; }
			if (kanji != "")			{ return false; }
			if (jyojitu != 0)			{ return false; }
			if (hitei != 0)				{ return false; }
			if (gimon != 0)				{ return false; }
			if (zokusei != 0)			{ return false; }
			if (jisei != 0)				{ return false; }
			if (jyosi != 0)				{ return false; }
			if (placedetail != 0)		{ return false; }
			if (option != 0)			{ return false; }
			if (heijyo != 0)			{ return false; }
			if (buniti != 0)			{ return false; }
			if (buntyou != 0)			{ return false; }
			if (kakutei != 0)			{ return false; }
			if (kubunOld != "")			{ return false; }
			if (prgUse != "")			{ return false; }
			return true;
		}
	}
	/// <summary>
	/// Has no fields or members beyond an empty constructor.
	/// </summary>
	public class Tango {
		public Tango() {
		}
	}
}
