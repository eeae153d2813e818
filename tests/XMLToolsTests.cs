using System;
using System.IO;
using System.Text;
using Experience_user_adv1.Sys;
using XMLExtension;
using Xunit;

namespace CarModLib.Tests
{
    public class XMLToolsTests : IDisposable
    {
        private readonly string m_dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public XMLToolsTests()
        {
            Directory.CreateDirectory(m_dir);
        }

        public void Dispose()
        {
            Directory.Delete(m_dir, true);
        }

        private string P(string name)
        {
            return Path.Combine(m_dir, name);
        }

        [Fact]
        public void SaveXmlThenLoadXmlKeepsTheObject()
        {
            XMLTools.SaveXml(P("gbl.xml"), new GBLsave("C:/Jeux/Mods"));
            GBLsave back = XMLTools.LoadXml(P("gbl.xml"), typeof(GBLsave)) as GBLsave;
            Assert.Equal("C:/Jeux/Mods", back.SavePath);
        }

        [Fact]
        public void LoadXmlGivesNullForAMissingOrBrokenFile()
        {
            Assert.Null(XMLTools.LoadXml(P("absent.xml"), typeof(GBLsave)));
            File.WriteAllText(P("broken.xml"), "pas du xml");
            Assert.Null(XMLTools.LoadXml(P("broken.xml"), typeof(GBLsave)));
        }

        [Fact]
        public void EncryptThenDecryptGivesTheText()
        {
            string text = "Véhicule remplacé: Infernus\nCouleurs restaurées.";
            File.WriteAllText(P("clair.txt"), text, new UTF8Encoding(false));
            XMLTools.EncryptFile(P("clair.txt"), P("chiffre.bin"), "clef1234");
            Assert.NotEqual(File.ReadAllBytes(P("clair.txt")), File.ReadAllBytes(P("chiffre.bin")));
            XMLTools.DecryptFile(P("chiffre.bin"), P("dechiffre.txt"), "clef1234");
            Assert.Equal(File.ReadAllBytes(P("clair.txt")), File.ReadAllBytes(P("dechiffre.txt")));
        }

        [Fact]
        public void CompressThenDecompressGivesTheBytes()
        {
            byte[] data = new byte[5000];
            new Random(7).NextBytes(data);
            File.WriteAllBytes(P("data.bin"), data);
            Assert.True(XMLTools.compresser(P("data.bin"), P("data.gz")));
            Assert.True(XMLTools.decompression(P("data.gz"), P("data.out")));
            Assert.Equal(data, File.ReadAllBytes(P("data.out")));
        }

        [Fact]
        public void CompressFailsForAMissingSource()
        {
            Assert.False(XMLTools.compresser(P("absent.bin"), P("absent.gz")));
            Assert.False(File.Exists(P("absent.gz")));
        }
    }
}
