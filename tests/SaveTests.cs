/*
 * Checks that a Save profile makes the round trip through BinaryFormatter in a .tnp file under
 * ./Profils, with the list of modified files, both strings and the preview bitmap intact.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Experience_user_adv1.Sys;
using Xunit;

namespace CarModLib.Tests
{
    public class SaveTests : CwdTest
    {
        [Fact]
        public void ProfileWrittenUnderAFreeNameReadsBackWhole()
        {
            Directory.CreateDirectory("Profils");
            // GenerateName must return a name that no existing .tnp file uses, which is checked
            // right after.
            string name = SaveTools.GenerateName();
            string file = "./Profils/" + name + ".tnp";
            Assert.False(File.Exists(file));

            Bitmap preview = new Bitmap(4, 3);
            // One red pixel in a 4 by 3 image shows that the pixel data survives, not just the
            // size.
            preview.SetPixel(2, 1, Color.Red);
            Save s = new Save();
            s.Files_modified = new List<string> { "vehicles.img/infernus.wft", "vehicles.img/infernus.wtd" };
            s.ModName = "Infernus GT";
            s.OldHandlingLine = "INFERNUS 1400.0 2.5 85";
            s.tmpImage = preview;
            using (FileStream f = File.Create(file))
            {
                new BinaryFormatter().Serialize(f, s);
            }

            Save back;
            using (FileStream f = File.OpenRead(file))
            {
                back = (Save)new BinaryFormatter().Deserialize(f);
            }
            Assert.Equal(s.Files_modified, back.Files_modified);
            Assert.Equal(s.ModName, back.ModName);
            Assert.Equal(s.OldHandlingLine, back.OldHandlingLine);
            Bitmap img = (Bitmap)back.tmpImage;
            Assert.Equal(preview.Size, img.Size);
            // Compared by ToArgb because Color equality also checks whether a color is named, and
            // GetPixel returns an unnamed color even for Color.Red.
            Assert.Equal(Color.Red.ToArgb(), img.GetPixel(2, 1).ToArgb());
        }
    }
}
