/*
 * Helpers and data shapes for stored mod profiles: SaveTools picks a random profile name not yet
 * used under ./Profils, GBLsave holds one path, and Save gathers a mod's modified file list,
 * names, type ID, three text lines, a date string and an image.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing;

namespace Experience_user_adv1.Sys
{
    public static class SaveTools
    {
        public static string GenerateName()
        {
            while (true)
            {
                // GetRandomFileName already returns a name with its own extension, so a result
                // such as abcdefgh.ijk is checked as ./Profils/abcdefgh.ijk.tnp and returned
                // without the .tnp suffix.
                string getRfName = Path.GetRandomFileName();
                if (!File.Exists("./Profils/" + getRfName + ".tnp"))
                    return getRfName;
            }
        }
    }
    public class GBLsave
    {
        public string SavePath;

        public GBLsave(string _path)
        {
            this.SavePath = _path;
        }
        public GBLsave() { }
    };
    [Serializable]
    public struct Save
    {
        public List<string> Files_modified;
        public string ModName;
        public short ModTypeID;
        public string RealCarName;
        public string OldHandlingLine;
        public string OldIDELine;
        public string OldCarcolsLine;
        public string DateHour;
        public Image tmpImage;
    };
}
