/*
 * Holds the user-interface messages and loads them from XML. LanguageType keeps each message as a
 * public string field with a French default, and Lang keeps one shared instance in its static
 * language field. InitLanguage fills that field from ./Languages/current.xml, or from
 * ./Languages/Rescue-current.xml only when the first file is absent. GenRescueLanguage replaces
 * the field with a fresh default instance and writes it to current.xml. Because language starts
 * out null, one of these two methods has to run before any message is read through it.
 */
using System.IO;

namespace ThumbnaIV_01.Languages
{
    /// <summary>
    /// The field initializers give every message a value, so a plain new LanguageType is a complete
    /// text set without reading any file; GenRescueLanguage relies on this to write out a full
    /// file.
    /// </summary>
    public class LanguageType
    {
        public string L1 = "Fichiers informatifs introuvables";
        public string L2 = "Chargement de la liste de véhicules de GTAIV";
        /// <summary>
        /// L3 is a composite format string whose {0} takes the vehicle count, so formatting it with
        /// 42 gives a message containing 42 véhicules trouvés.
        /// </summary>
        public string L3 = "Chargement de la liste de véhicules terminé, {0} véhicules trouvés. Mise à jour de l'interface utilisateur...";
        public string L4 = "Installation temrinée";
        public string L4dot5 = "Ecriture des paramètres handling...";
        public string L5 = "Installation impossible des paramètres handling.dat, le fichier ne semble pas installé dans le repertoire approprié.";
        public string L6 = "Ecriture des paramètres vehicles...";
        public string L7 = "Installation impossible des paramètres vehicles.dat, le fichier ne semble pas installé dans le repertoire approprié.";
        public string L8 = "Ecriture des paramètres carcols...";
        public string L9 = "Installation impossible des paramètres carcols.dat, le fichier ne semble pas installé dans le repertoire approprié.";
        public string L10 = "Chargement WFT & WTF..";
        public string L11 = "Le fichiers de peux pas etre importé car aucun fichier ne semble lui corespondre, le remplacement est impossible.";
        public string L12 = "Installation du fichier WFT terminé avec succès";
        public string L13 = "Installation du fichier WTD terminé avec succès";
        public string L14 = "Reconstruction...";
        public string L15 = "Sauvegarde...";
        public string L16 = "Nettoyage de l'interface, recherche d'un nouveau mod..";
        public string L17 = "Exploration de fichiers abondonnée";
        public string L18 = "Chargement et mise à jour de l'interface utilisateur, merci de patienter...";
        public string L19 = "Verification des mods installés sur votre installation de GTAIV.";
        /// <summary>
        /// L20 has two slots, {0} before semble illisible and {1} after the line break, so it needs
        /// two arguments when formatted.
        /// </summary>
        public string L20 = "Erreur, le profil nommé {0} semble illisible: \n {1}";
        public string L21 = "{0} mod(s) trouvés";
        // Détails de la description du mod //
        public string L22 = " \n - Couleurs du véhicule personnalisés installé.";
        public string L23 = " \n - Comportement routier modifié.";
        public string L24 = " \n - Parametrages IDE du véhicule modifiés.";
        public string L25 = "Informations: \n";
        public string L26 = "Véhicule remplacé: \n";
        public string L27 = "Date d'installation: \n";
        // -------------------------------- //
        public string L28 = "Creation d'un nouveau profil de modding.";
        public string L29 = "Création d'une sauvegarde de {0}.";
        public string L30 = "{0} à été sauvegardé avec succès!";
        public string L31 = "Aperçu trouvé et stocké.";
        public string L32 = "Echec de récupération d'une preview du mod (Facultatif).";
        public string L33 = "Sauvegarde terminée";
        public string L34 = "Fichier introuvable.\n";
        public string L35 = "Restoration des fichiers dans les archives IMG...";
        public string L36 = "Remplacement terminé, reconstruction de l'archive...";
        public string L37 = "Sauvegarde de l'archive...";
        public string L38 = "Fermeture des streams.";
        public string L39 = "Restaurations des fichiers data...";
        public string L40 = "Couleurs du véhicule restaurés.";
        public string L41 = "Comportement routier restauré.";
        public string L42 = "Parametrages IDE du véhicule restaurés.";
        public string L43 = "Destruction du profil...";
        public string L44 = "Désinstallation terminée.";
        public string L45 = "Echec de la tentative de suppression du profil selectionné, le profil semble incomplet ou corrompu!";
        public string L46 = "Echec de la tentative de suppression du profil selectionné. \n";
        public string L47 = "Rechercher..";
        public string L48 = "Repertoire inconnu, rechercher. >>";
        public string L49 = "Car Installer:";
        public string L50 = "Nom Véhicule:";
        public string L51 = "Fichier WFT trouvé:";
        public string L52 = "Fichier WTD trouvé:";
        public string L53 = "Le vehicule remplacé:";
        public string L54 = "Aperçu du mod:";
        public string L55 = "Paramètres véhicule:";
        public string L56 = "Merci de sélectionner la ligne corespondant au Handling.dat:";
        public string L57 = "Merci de sélectionner la ligne corespondant au Vehicle.ide:";
        public string L58 = "Merci de sélectionner la ligne corespondant au Carcols.dat:";
        public string L59 = "Install >>";
        public string L60 = "A propos de Thumbnail..";
        public string L61 = "AutoBackup";
        public string L62 = "Après l'installation, fermeture automatique de TIV et lancement de GTAIV.";
        public LanguageType() { }
        ~LanguageType() { }
    };

    public static class Lang
    {
        /// <summary>
        /// Stays null until InitLanguage or GenRescueLanguage assigns it, and being static it is
        /// the one instance every reader sees.
        /// </summary>
        public static LanguageType language;

        public static void GenRescueLanguage()
        {
            language = new LanguageType();
            // The defaults go to current.xml, the path InitLanguage tries first, so a later
            // InitLanguage call reads these defaults back instead of the rescue file.
            XMLExtension.XMLTools.SaveXml("./Languages/current.xml", language);
        }

        /// <summary>
        /// Returns false when neither language file exists, and language then keeps whatever value
        /// it already had. It also returns false, with language null, when the file it reads is
        /// broken.
        /// </summary>
        public static bool InitLanguage()
        {
            bool status = false;
            if (File.Exists("./Languages/current.xml"))
            {
                // The as cast also turns a loaded object of any other type into null, which then
                // makes status false.
                language = XMLExtension.XMLTools.LoadXml("./Languages/current.xml", typeof(LanguageType)) as LanguageType;
                status = language != null;
            }
            else
            {
                // The rescue file is used only when current.xml does not exist; a current.xml that
                // exists but cannot be read does not fall back to it.
                if (File.Exists("./Languages/Rescue-current.xml"))
                {
                    language = XMLExtension.XMLTools.LoadXml("./Languages/Rescue-current.xml", typeof(LanguageType)) as LanguageType;
                    status = language != null;
                }
            }
            return status;
        }



    }
}
