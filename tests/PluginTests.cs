/*
 * Tests two translation plugins through IPlugin, plus one generated typed-DataSet row. Each plugin
 * test builds a one-sentence ArrayList of TangoKouzou entries and runs it through a loaded plugin.
 * It then checks either the joined sentence left in the first entry's kanji or the per-word
 * strings that Words returns. The Initialize tests make a fresh instance of the loaded plugin's
 * type, so the dictionary and plugin name check runs on an object LoadPlugin has not set up.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Kana;
using Plugin;
using Xunit;
using static Kana.Tests.Helpers;

namespace Kana.Tests
{
    public class Japanese0Tests
    {
        /// <summary>
        /// xUnit builds a new class instance for every test method, so this initializer calls
        /// LoadPlugin again for each test.
        /// </summary>
        IPlugin japanese = LoadPlugin("Japanese0.dll", "japanese.db");

        /// <summary>
        /// Builds a one-word sentence and returns only the first word string, so the expected value
        /// is the conjugated form alone, without the sentence-final token.
        /// </summary>
        string Word(TangoKouzou word)
        {
            return Words(Translate(japanese, Sentence(1, word)))[0];
        }

        [Fact]
        public void Translate_JoinsTheSentenceIntoTheStWordsKanji()
        {
            // The particle in brackets, as in 私[は], is expected to come out as a separate token, 私
            // は.
            ArrayList doc = Sentence(1,
                W("n", 1, 1, "私[は]", "私"),
                W("n", 2, 2, "本[を]", "本"),
                W("v", 3, 3, "読む", "読む", jisei: 1));
            // An empty string means success, and the translated text is left in the entries of
            // doc, which is passed by ref.
            Assert.Equal("", japanese.Translate(ref doc));
            // The joined sentence starts with a space, puts one space between tokens and ends with
            // " .".
            Assert.Equal(" 私 は 本 を 読みました .", ((TangoKouzou)doc[0]).kanji);
        }

        [Fact]
        public void Initialize_AcceptsJapaneseDictionariesOnly()
        {
            // A new instance from the same type runs Initialize from scratch instead of reusing
            // the state LoadPlugin already set.
            IPlugin plugin = (IPlugin)Activator.CreateInstance(japanese.GetType());
            // The path with upper-case JAPANESE and a different extension is accepted, so the
            // check does not need an exact file name.
            Assert.Equal("", plugin.Initialize("/dic/JAPANESE_main.mdb", "Japanese0.dll"));
            // The message names the dictionary file without its folder and the plugin in lower
            // case without .dll; jap.db fails even though it shares a prefix.
            Assert.Equal("辞書:jap.db と 翻訳ルーチン:japanese0 が 異なります", plugin.Initialize("/dic/jap.db", "Japanese0.dll"));
            Assert.Equal("辞書:english.db と 翻訳ルーチン:japanese0 が 異なります", plugin.Initialize("english.db", "Japanese0.dll"));
        }

        [Fact]
        public void Verbs_ConjugateByTheirClass()
        {
            Assert.Equal("書きました", Word(W("v", 1, 1, "", "書く", jisei: 1)));
            Assert.Equal("帰りません", Word(W("v", 1, 1, "", "帰る", hitei: 1)));
            Assert.Equal("食べませんでした", Word(W("v", 1, 1, "", "食べる", jisei: 1, hitei: 1)));
            Assert.Equal("勉強します", Word(W("v", 1, 1, "", "勉強する")));
            // Setting jyojitu to 6 gives the たい form, and the くる ending becomes き as in 持ってきたいです.
            Assert.Equal("持ってきたいです", Word(W("v", 1, 1, "", "持ってくる", jyojitu: 6)));
            // A noun-only stem such as テスト still takes しません.
            Assert.Equal("テストしません", Word(W("v", 1, 1, "", "テスト", hitei: 1)));
            // When the third number is 0, the kanji given is returned unchanged and jisei is
            // ignored.
            Assert.Equal("読む", Word(W("v", 1, 0, "読む", "読む", jisei: 1)));
            Assert.Equal("死にました", Word(W("v", 1, 1, "", "死ぬ", jisei: 1)));
        }

        [Fact]
        public void Adjectives_ConjugateByTheirEnding()
        {
            Assert.Equal("高くない", Word(W("aj", 1, 1, "", "高い", hitei: 1)));
            // zokusei 2 puts より in front of the adjective, and zokusei 3 (below) puts 最も in front.
            Assert.Equal("より 静かな", Word(W("aj", 1, 1, "", "静かな", jyojitu: 1, zokusei: 2)));
            Assert.Equal("似ていない", Word(W("aj", 1, 1, "", "似ている", hitei: 1)));
            Assert.Equal("最も 病気のではない", Word(W("aj", 1, 1, "", "病気の", jyojitu: 1, hitei: 1, zokusei: 3)));
        }

        [Fact]
        public void Question_EndsWithKa()
        {
            ArrayList doc = Translate(japanese, Sentence(1, W("v", 1, 1, "", "行く", gimon: 1)));
            // Two spaces come before か: the question word itself begins with a space, and joining
            // adds another.
            Assert.EndsWith("いきます  か?", ((TangoKouzou)doc[0]).kanji);
            Assert.Equal(" か?", Words(doc)[1]);
        }
    }

    public class English0Tests
    {
        IPlugin english = LoadPlugin("english0.dll", EnglishDb);

        string[] Translated(params TangoKouzou[] words)
        {
            return Words(Translate(english, Sentence(1, words)));
        }

        [Fact]
        public void Translate_ThroughMainFormsPlugin()
        {
            // The form is disposed after use; the later Translate call shows the test's own plugin
            // instance still works afterwards.
            using (MainForm main = new MainForm(EnglishDb))
            {
                ArrayList target = new ArrayList();
                // changeToTarget writes the translated sentence into target, which it receives by
                // ref, and the joined text ends with "." with no space before it.
                main.changeToTarget(Sentence(1,
                    W("n", 1, 110, "私", "I"),
                    W("v", 2, 205, "行く", "go", jisei: 1),
                    W("n", 3, 304, "駅", "the station", zokusei: 2, jyosi: 4),
                    W("n", 4, 305, "日曜日", "Sunday", zokusei: 1, jyosi: 2)), ref target);
                Assert.Equal(" I went to the station on Sunday.", ((TangoKouzou)target[0]).kanji);
            }
            ArrayList doc = Sentence(1, W("n", 1, 110, "", "I"));
            Assert.Equal("", english.Translate(ref doc));
        }

        [Fact]
        public void Initialize_ChecksTheNameAndTheWordTable()
        {
            IPlugin plugin = (IPlugin)Activator.CreateInstance(english.GetType());
            Assert.Equal("Dictionary:japanese.db and Translator:english unmatch!!!", plugin.Initialize("japanese.db", "x/english0.dll"));
            // Makes a unique, empty temp folder so that no word table sits next to the plugin path
            // given below.
            string empty = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            // EnglishDb is a valid dictionary, so this failure comes from the plugin's folder not
            // holding a word table.
            Assert.Equal("No word table exist!", plugin.Initialize(EnglishDb, Path.Combine(empty, "english0.dll")));
            string answer = null;
            // Uses a dictionary path inside the empty folder and the real plugin path; the call
            // runs inside Answering with DialogResult.OK.
            Answering(() => answer = plugin.Initialize(Path.Combine(empty, "english.db"), Path.Combine(ProgramDir, "plugin", "english0.dll")), DialogResult.OK);
            Assert.Contains("english.db", answer);
        }

        [Fact]
        public void Pronouns_TakeTheirCases()
        {
            Assert.Equal(new[] { "I", "my", "I", "with me", "I and", "I or", "." }, Translated(
                W("n", 1, 110, "", "I"), W("n", 2, 110, "", "I", jyojitu: 1), W("n", 3, 110, "", "I", jyojitu: 2),
                W("n", 4, 110, "", "I", jyojitu: 4), W("n", 5, 110, "", "I", jyojitu: 6), W("n", 6, 110, "", "I", jyojitu: 7)));
        }

        [Fact]
        public void Nouns_PossessivesAndPrepositionsFromTheDictionary()
        {
            // A plural that already ends in s gets only an apostrophe (boys'), while Tom gets 's;
            // placedetail 1 turns the preposition into "in front of".
            Assert.Equal(new[] { "Tom's", "boys'", "on Sunday", "in front of the station", "at the park", "." }, Translated(
                W("n", 1, 130, "", "Tom", jyojitu: 1), W("n", 2, 306, "", "boys", jyojitu: 1),
                W("n", 3, 305, "", "Sunday", zokusei: 1, jyosi: 2),
                W("n", 4, 304, "", "the station", zokusei: 2, jyosi: 2, placedetail: 1),
                W("n", 5, 303, "", "the park", zokusei: 2, jyosi: 1)));
        }

        [Fact]
        public void Verbs_ThirdPersonSingular()
        {
            // Each verb follows Tom, so it takes third-person singular endings: e + s, ch/x + es,
            // consonant y to ies, vowel y + s, and the irregular has and goes.
            Assert.Equal(new[] { "Tom", "likes", "watches", "studies", "says", "has", "goes", "teaches", "fixes", "." }, Translated(
                W("n", 1, 130, "", "Tom"), W("v", 2, 202, "", "like"), W("v", 3, 206, "", "watch"), W("v", 4, 207, "", "study"),
                W("v", 5, 208, "", "say"), W("v", 6, 209, "", "have"), W("v", 7, 205, "", "go"), W("v", 8, 212, "", "teach"),
                W("v", 9, 213, "", "fix")));
        }

        [Fact]
        public void Verbs_PastFromTheWordTableAndTheRules()
        {
            // ate comes from the word table; the others follow rules: liked adds d, tried turns y
            // into ied, stopped and hugged double the consonant, played just adds ed.
            Assert.Equal(new[] { "I", "ate", "liked", "tried", "stopped", "played", "hugged", "." }, Translated(
                W("n", 1, 110, "", "I"), W("v", 2, 201, "", "eat", jisei: 1), W("v", 3, 202, "", "like", jisei: 1),
                W("v", 4, 203, "", "try", jisei: 1), W("v", 5, 204, "", "stop", jisei: 1), W("v", 6, 210, "", "play", jisei: 1),
                W("v", 7, 211, "", "hug", jisei: 1)));
        }

        [Fact]
        public void Verbs_ModalRows()
        {
            // jyojitu 2 with jisei 1 gives "had to eat", and jyojitu 1 with jisei 2 gives "will be
            // able to eat", so the two values together pick the modal row.
            Assert.Equal(new[] { "I", "can eat", "must eat", "had to eat", "will be able to eat", "am going to eat", "." }, Translated(
                W("n", 1, 110, "", "I"), W("v", 2, 201, "", "eat", jyojitu: 1), W("v", 3, 201, "", "eat", jyojitu: 2),
                W("v", 4, 201, "", "eat", jyojitu: 2, jisei: 1), W("v", 5, 201, "", "eat", jyojitu: 1, jisei: 2),
                W("v", 6, 201, "", "eat", jyojitu: 7)));
            Assert.Equal("is going to eat", Translated(W("n", 1, 130, "", "Tom"), W("v", 2, 201, "", "eat", jyojitu: 7))[1]);
            Assert.Equal("are going to eat", Translated(W("n", 1, 111, "", "you"), W("v", 2, 201, "", "eat", jyojitu: 7))[1]);
            // jyojitu 9 with jisei 1 after tennis gives the present perfect passive "has been
            // played".
            Assert.Equal("has been played", Translated(W("n", 1, 302, "", "tennis"), W("v", 2, 210, "", "play", jyojitu: 9, jisei: 1))[1]);
        }

        [Fact]
        public void BeVerbs_ByPersonAndTense()
        {
            Assert.Equal("am", Translated(W("n", 1, 110, "", "I"), W("v", 2, 101, "", "be"))[1]);
            Assert.Equal("is", Translated(W("n", 1, 130, "", "Tom"), W("v", 2, 101, "", "be"))[1]);
            Assert.Equal("are", Translated(W("n", 1, 111, "", "you"), W("v", 2, 101, "", "be"))[1]);
            Assert.Equal("was", Translated(W("n", 1, 110, "", "I"), W("v", 2, 101, "", "be", jisei: 1))[1]);
            // hitei 1 gives the contracted negative weren't, which agrees with you in the past.
            Assert.Equal("weren't", Translated(W("n", 1, 111, "", "you"), W("v", 2, 101, "", "be", jisei: 1, hitei: 1))[1]);
        }

        [Fact]
        public void Questions_MoveDoesDidOrTheBeVerbAfterTheSt()
        {
            // For a gimon question, does moves ahead of the subject and "?" replaces the "."
            // token.
            Assert.Equal(new[] { "does", "Tom", "like", "apples", "?" }, Translated(
                W("n", 1, 130, "", "Tom"), W("v", 2, 202, "", "like", gimon: 1), W("n", 3, 301, "", "apples", jyojitu: 3)));
            Assert.Equal(new[] { "did", "I", "eat", "?" }, Translated(W("n", 1, 110, "", "I"), W("v", 2, 201, "", "eat", jisei: 1, gimon: 1)));
            ArrayList doc = Translate(english, Sentence(1, W("n", 1, 130, "", "Tom"), W("v", 2, 101, "", "be", gimon: 1), W("aj", 3, 403, "", "happy")));
            // With a be verb, the verb itself moves ahead of the subject, and "?" follows happy
            // with no space.
            Assert.Equal(" is Tom happy?", ((TangoKouzou)doc[0]).kanji);
        }

        [Fact]
        public void Adjectives_Comparatives()
        {
            // zokusei 2 gives the comparative and 3 the superlative, with "more" or "most" for
            // long words; zokusei 1 gives "as … as".
            Assert.Equal(new[] { "taller", "larger", "happier", "more beautiful", "most beautiful", "better", "hotter", "as tall as", "." }, Translated(
                W("aj", 1, 401, "", "tall", zokusei: 2), W("aj", 2, 402, "", "large", zokusei: 2), W("aj", 3, 403, "", "happy", zokusei: 2),
                W("aj", 4, 404, "", "beautiful", zokusei: 2), W("aj", 5, 404, "", "beautiful", zokusei: 3), W("aj", 6, 405, "", "good", zokusei: 2),
                W("aj", 7, 406, "", "hot", zokusei: 2), W("aj", 8, 401, "", "tall", zokusei: 1)));
        }
    }

    public class DataSet1Tests
    {
        [Fact]
        public void DicTargetRow_ThrowsStrongTypingExceptionForDBNull()
        {
            DataSet1.dicTargetDataTable table = new DataSet1.dicTargetDataTable();
            DataSet1.dicTargetRow row = (DataSet1.dicTargetRow)table.NewRow();
            // The new row has no wordno value, so the typed property getter throws
            // StrongTypingException instead of returning DBNull.
            Assert.Throws<StrongTypingException>(() => row.wordno);
        }
    }
}
