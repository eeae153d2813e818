/*
 * Exercises the XMLTools helpers in a throwaway directory: XML save and load of a GBLsave, the
 * null result for missing or malformed files, file encryption with a text key, and compression.
 * Each test reads the output back to check it.
 */
using System;
using System.IO;
using System.Text;
using Experience_user_adv1.Sys;
using XMLExtension;
using Xunit;

namespace CarModLib.Tests
{
    public class XMLToolsTests : CwdTest
    {
        [Fact]
        public void SaveXmlThenLoadXmlKeepsTheObject()
        {
            XMLTools.SaveXml("gbl.xml", new GBLsave("C:/Jeux/Mods"));
            GBLsave back = XMLTools.LoadXml("gbl.xml", typeof(GBLsave)) as GBLsave;
            Assert.Equal("C:/Jeux/Mods", back.SavePath);
        }

        [Fact]
        public void LoadXmlGivesNullForAMissingOrBrokenFile()
        {
            // LoadXml returns null for both a missing file and unparsable content, instead of
            // throwing an exception.
            Assert.Null(XMLTools.LoadXml("absent.xml", typeof(GBLsave)));
            File.WriteAllText("broken.xml", "pas du xml");
            Assert.Null(XMLTools.LoadXml("broken.xml", typeof(GBLsave)));
        }

        [Fact]
        public void EncryptThenDecryptGivesTheText()
        {
            string text = "Véhicule remplacé: Infernus\nCouleurs restaurées.";
            // Written without a byte order mark, and the accented letters take several bytes each,
            // so the decrypted file can be compared byte for byte.
            File.WriteAllText("clair.txt", text, new UTF8Encoding(false));
            XMLTools.EncryptFile("clair.txt", "chiffre.bin", "clef1234");
            Assert.NotEqual(File.ReadAllBytes("clair.txt"), File.ReadAllBytes("chiffre.bin"));
            XMLTools.DecryptFile("chiffre.bin", "dechiffre.txt", "clef1234");
            Assert.Equal(File.ReadAllBytes("clair.txt"), File.ReadAllBytes("dechiffre.txt"));
        }

        [Fact]
        public void CompressThenDecompressGivesTheBytes()
        {
            byte[] data = new byte[5000];
            // Seed 7 keeps the 5000 random bytes the same on every run.
            new Random(7).NextBytes(data);
            File.WriteAllBytes("data.bin", data);
            Assert.True(XMLTools.compresser("data.bin", "data.gz"));
            Assert.True(XMLTools.decompression("data.gz", "data.out"));
            Assert.Equal(data, File.ReadAllBytes("data.out"));
        }

        [Fact]
        public void CompressFailsForAMissingSource()
        {
            Assert.False(XMLTools.compresser("absent.bin", "absent.gz"));
            // A missing source makes compresser return false and leaves no output file behind.
            Assert.False(File.Exists("absent.gz"));
        }
    }
}
