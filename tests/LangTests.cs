/*
 * Checks how Lang chooses and writes its texts, with ./Languages starting empty in a fresh working
 * directory. Each file is a serialized LanguageType whose L1 shows which file was loaded.
 */
using System.IO;
using ThumbnaIV_01.Languages;
using XMLExtension;
using Xunit;

namespace CarModLib.Tests
{
    public class LangTests : CwdTest
    {
        private static void Write(string file, string l1)
        {
            LanguageType l = new LanguageType();
            l.L1 = l1;
            XMLTools.SaveXml("./Languages/" + file, l);
        }

        [Fact]
        public void InitLanguagePrefersCurrentThenRescue()
        {
            Directory.CreateDirectory("Languages");
            Write("current.xml", "courant");
            Write("Rescue-current.xml", "secours");
            // While both files exist, current.xml is chosen; once it is deleted, the
            // Rescue-current.xml copy is used.
            Assert.True(Lang.InitLanguage());
            Assert.Equal("courant", Lang.language.L1);

            File.Delete("./Languages/current.xml");
            Assert.True(Lang.InitLanguage());
            Assert.Equal("secours", Lang.language.L1);

            File.Delete("./Languages/Rescue-current.xml");
            LanguageType kept = Lang.language;
            // With neither file, loading fails and the previous Lang.language object stays in
            // place. A truncated current.xml also fails, but it resets Lang.language to null.
            Assert.False(Lang.InitLanguage());
            Assert.Same(kept, Lang.language);

            File.WriteAllText("./Languages/current.xml", "<LanguageType><L1>");
            Assert.False(Lang.InitLanguage());
            Assert.Null(Lang.language);
        }

        [Fact]
        public void GenRescueLanguageWritesTheBuiltInTexts()
        {
            Directory.CreateDirectory("Languages");
            Write("current.xml", "traduit");
            // Overwrites the translated current.xml with a default-constructed LanguageType and
            // makes that the current one; L1 and L62 are then checked in the file on disk.
            Lang.GenRescueLanguage();
            LanguageType builtIn = new LanguageType();
            Assert.Equal(builtIn.L1, Lang.language.L1);
            LanguageType back = XMLTools.LoadXml("./Languages/current.xml", typeof(LanguageType)) as LanguageType;
            Assert.Equal(builtIn.L1, back.L1);
            Assert.Equal(builtIn.L62, back.L62);
        }
    }
}
