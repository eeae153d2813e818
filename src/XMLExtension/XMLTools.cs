/*
 * Static helpers that move whole files between forms: XmlSerializer round trips between an object
 * and an indented XML file, DES encryption and decryption of a file under a key string, and GZip
 * compression and decompression. The methods share no state, and each call opens its own streams.
 * SaveXml, EncryptFile and DecryptFile let exceptions reach the caller, while LoadXml returns null
 * and the two GZip methods return false on failure. decompression reads the uncompressed size from
 * the trailer that compresser's GZipStream writes, so the two work as a round trip.
 */
using System;
using System.Text;

namespace XMLExtension
{
    using System.Xml;
    using System.Xml.Serialization;
    using System.IO;
    using System.IO.Compression;
    using System.Security.Cryptography;

    public static class XMLTools
    {

        /// <summary>
        /// Sauvegarder le contenu d'un objet dans un fichier XML.
        /// </summary>
        /// <param name="File">Nom du fichier</param>
        /// <param name="ObjClass">Object à sauvegarder</param>
        public static void SaveXml(string File, object ObjClass)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.CloseOutput = true;
            settings.ConformanceLevel = ConformanceLevel.Document;
            settings.Indent = true;
            StreamWriter fwr = new StreamWriter(File);
            // Because CloseOutput is set, closing w at the end also closes fwr.
            XmlWriter w = XmlWriter.Create(fwr, settings);

            XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
            // Mapping the empty prefix to the empty namespace keeps the serializer from adding its
            // default xsi and xsd declarations to the root element.
            ns.Add("", ""); //namespace
            // The serializer is built from the runtime type, so a derived instance is written with
            // its own members.
            XmlSerializer x = new XmlSerializer(ObjClass.GetType());
            x.Serialize(w, ObjClass, ns);
            w.Close();
            fwr.Close();
        }

        /// <summary>
        /// Charger le contenu d'un fichier vers un objet.
        /// </summary>
        /// <param name="FileName">Nom du fichier à charger</param>
        /// <param name="ObjType">Type de l'objet</param>
        /// <returns>Objet du fichier, ou null si erreur.</returns>
        public static object LoadXml(string FileName, Type ObjType)
        {
            object ObjClass = null;

            // A missing file gives null, the same result as a file that fails to load.
            if (File.Exists(FileName) == false)
            {
                return null;
            }

            try
            {

                using (StreamReader fre = new StreamReader(FileName))
                {
                    XmlReaderSettings settings = new XmlReaderSettings();

                    settings.CloseInput = true;
                    settings.IgnoreWhitespace = true;
                    settings.ConformanceLevel = ConformanceLevel.Document;
                    // This later assignment wins, so the reader leaves the StreamReader open and
                    // the using block stays the one that disposes it.
                    settings.CloseInput = false;

                    XmlReader r = XmlReader.Create(fre, settings);


                    XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                    ns.Add("", "");

                    XmlSerializer x = new XmlSerializer(ObjType);
                    // Any exception here, such as malformed XML or a root element that does not
                    // match ObjType, lands in the empty catch and leaves ObjClass null.
                    ObjClass = x.Deserialize(r);
                    r.Close();

                    fre.Close();
                }
            }
            catch
            {
            }

            return ObjClass;
        }

        public static void EncryptFile(string sInputFilename, string sOutputFilename, string sKey)
        {
            FileStream fsInput = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);

            FileStream fsEncrypted = new FileStream(sOutputFilename, FileMode.Create, FileAccess.Write);
            DESCryptoServiceProvider DES = new System.Security.Cryptography.DESCryptoServiceProvider();
            // The ASCII bytes of sKey serve as both key and IV. DES needs exactly 8 bytes, so a
            // key of any other length makes this assignment throw.
            DES.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            DES.IV = ASCIIEncoding.ASCII.GetBytes(sKey);
            ICryptoTransform desencrypt = DES.CreateEncryptor();
            CryptoStream cryptostream = new CryptoStream(fsEncrypted, desencrypt, CryptoStreamMode.Write);
            // The whole input is read into memory with one Read call.
            byte[] bytearrayinput = new byte[fsInput.Length];
            fsInput.Read(bytearrayinput, 0, bytearrayinput.Length);
            cryptostream.Write(bytearrayinput, 0, bytearrayinput.Length);
            // Closing the CryptoStream writes the final padded block, so the output length is the
            // next multiple of 8 above the input length. For example, 20 bytes become 24, and 16
            // bytes also become 24 because a full padding block is added.
            cryptostream.Close();
            fsInput.Close();
            fsEncrypted.Close();
        }


        public static void DecryptFile(string sInputFilename, string sOutputFilename, string sKey)
        {
            DESCryptoServiceProvider DES = new System.Security.Cryptography.DESCryptoServiceProvider();

            // Decryption needs the same key string that was passed to EncryptFile, used as both
            // key and IV.
            DES.Key = ASCIIEncoding.ASCII.GetBytes(sKey);
            DES.IV = ASCIIEncoding.ASCII.GetBytes(sKey);

            FileStream fsread = new FileStream(sInputFilename, FileMode.Open, FileAccess.Read);
            ICryptoTransform desdecrypt = DES.CreateDecryptor();
            CryptoStream cryptostreamDecr = new CryptoStream(fsread, desdecrypt, CryptoStreamMode.Read);

            FileStream fsDecrypted = new FileStream(sOutputFilename, FileMode.Create, FileAccess.Write);
            // CopyTo pulls decrypted data in chunks, and the CryptoStream strips the padding from
            // the last block. A wrong key can fail here with an exception when the padding does
            // not check out.
            cryptostreamDecr.CopyTo(fsDecrypted);
            fsDecrypted.Flush();
            fsDecrypted.Close();
            cryptostreamDecr.Close();
        }

        public static bool compresser(string cheminSource, string cheminDestination)
        {
            try
            {
                FileStream sourceFile = new FileStream(cheminSource, System.IO.FileMode.Open);

                byte[] tampon = new byte[sourceFile.Length];
                // The source is read whole into tampon and closed before the destination is
                // opened.
                sourceFile.Read(tampon, 0, System.Convert.ToInt32(sourceFile.Length));
                sourceFile.Close();

                sourceFile = new FileStream(cheminDestination, System.IO.FileMode.Create);
                // leaveOpen is false, so closing gZipStream also closes the destination
                // FileStream. That close writes the GZip trailer holding the CRC and the
                // uncompressed length.
                GZipStream gZipStream = new GZipStream(sourceFile, System.IO.Compression.CompressionMode.Compress, false);

                gZipStream.Write(tampon, 0, tampon.Length);

                gZipStream.Close();

                return (true);
            }
            catch (Exception ex)
            {
                // Failures go to the console and become a false result instead of an exception.
                System.Console.Write(ex.Message);
                return (false);
            }
        }


        public static bool decompression(string cheminSource, string cheminDestination)
        {
            GZipStream Compresse = null;
            try
            {
                FileStream srcFile = new FileStream(cheminSource, System.IO.FileMode.Open);
                Compresse = new GZipStream(srcFile, System.IO.Compression.CompressionMode.Decompress);

                //lire les 4 derniers octets du fichier qui correspondent à la taille initiale du Buffer
                byte[] derniercarctere = new byte[4];
                // The last 4 bytes of a GZip file hold the uncompressed length modulo 2^32, stored
                // little-endian, which BitConverter reads as written on little-endian machines.
                int position = System.Convert.ToInt32(srcFile.Length - 4);
                srcFile.Position = position;
                srcFile.Read(derniercarctere, 0, 4);
                // Rewinding is required because the GZipStream reads from srcFile's current
                // position.
                srcFile.Position = 0;

                //convertir les 4 octets en 32 bites
                int tailleBuffer = System.BitConverter.ToInt32(derniercarctere, 0);
                //ajouter 100 bites pour plus de sécurité
                byte[] Buffer = new byte[tailleBuffer + 100];

                // Each Read asks for up to 100 bytes at offset, and the 100 extra bytes of Buffer
                // keep that request inside the array. With tailleBuffer 250, reads land at 0, 100
                // and 200; the last request at offset 250 still fits the 350-byte array, returns
                // 0, and ends the loop.
                int offset = 0;

                while (true)
                {
                    int l = Compresse.Read(Buffer, offset, 100);
                    if (l == 0)
                        break;
                    offset += l;
                }

                // srcFile is reused for the output file, while Compresse still wraps the original
                // source stream, which Compresse.Close closes.
                srcFile = new FileStream(cheminDestination, System.IO.FileMode.Create);
                // Only tailleBuffer bytes are written, so the slack at the end of Buffer never
                // reaches the file.
                srcFile.Write(Buffer, 0, tailleBuffer);
                srcFile.Flush();
                srcFile.Close();
                Compresse.Close();

                return true;
            }
            catch (Exception e)
            {
                if (Compresse != null)
                    Compresse.Close();
                // Errors are shown to the user in a message box and reported as false.
                System.Windows.Forms.MessageBox.Show(e.Message);
                return false;
            }


        }

    }
}
