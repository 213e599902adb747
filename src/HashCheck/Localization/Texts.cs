/*
 * Supplies every user-visible interface string in French or English, picked from the current UI
 * culture each time a string is requested. Callers pass a key to Get, which looks it up in one
 * static table holding both translations side by side. Get returns the French text when the UI
 * language is French and the English text otherwise. Nothing is cached per language, so a change
 * of CurrentUICulture takes effect on the next lookup. Templated entries come back unformatted,
 * and the caller fills their placeholders.
 */
using System.Collections.Generic;
using System.Globalization;

namespace HashCheck.Localization;

/// <summary>
/// Holds no state besides the catalog below, which the type initializer fills once and nothing
/// writes afterwards.
/// </summary>
internal static class Texts
{
    /// <summary>
    /// Compares only the two-letter language part, so any French region (fr-FR, fr-CA, fr-BE)
    /// selects French. Every other language, including the invariant culture, falls back to
    /// English. The culture is read on every access rather than captured once, so it follows
    /// whatever UI culture the calling thread has at that moment. Code on a thread with a different
    /// UI culture can get the other language.
    /// </summary>
    public static bool IsFrench =>
        CultureInfo.CurrentUICulture.TwoLetterISOLanguageName.Equals("fr", StringComparison.OrdinalIgnoreCase);

    /// <summary>
    /// Returns the key itself when the catalog does not contain it, so a mistyped key appears as
    /// raw text on screen instead of throwing. Lookup uses the dictionary's default comparer, which
    /// is ordinal and case-sensitive. For example, Get("Paste") under fr-FR yields "Coller" and
    /// under de-DE yields "Paste", while Get("paste") misses and yields "paste". Templated entries
    /// come back with their placeholders untouched, for instance "Algorithm: {0}", ready for
    /// string.Format.
    /// </summary>
    public static string Get(string key) =>
        Catalog.TryGetValue(key, out var value) ? IsFrench ? value.Fr : value.En : key;

    /// <summary>
    /// Each tuple is (French, English) in that order, matching the Fr and En names Get reads.
    /// Entries are added through the indexer, so a repeated key silently replaces the earlier value
    /// instead of failing at startup. Both halves of a tuple must use the same placeholder indexes.
    /// ValidationInvalid uses {0} and {1} in both languages; if one language referenced an index
    /// the other lacks, the same arguments would format in one language but throw FormatException
    /// or drop a value in the other. Multi-paragraph texts such as HelpText separate paragraphs
    /// with "\n\n".
    /// </summary>
    private static readonly Dictionary<string, (string Fr, string En)> Catalog = new()
    {
        ["Minimize"] = ("Réduire", "Minimize"),
        ["Maximize"] = ("Agrandir", "Maximize"),
        ["Restore"] = ("Restaurer", "Restore"),
        ["Close"] = ("Fermer", "Close"),
        ["HeroTitle"] = ("Vérifier un fichier", "Check a file"),
        ["HeroDescription"] = ("Choisissez un fichier, puis comparez son code à celui indiqué sur le site.", "Choose a file, then compare its code with the one on the website."),
        ["FileSectionTitle"] = ("Votre fichier", "Your file"),
        ["DropMainEmpty"] = ("Glissez un fichier ici", "Drop a file here"),
        ["DropDetailEmpty"] = ("ou choisissez-le depuis votre ordinateur", "or choose it from your computer"),
        ["DropMainHover"] = ("Relâchez pour sélectionner le fichier", "Release to select the file"),
        ["Browse"] = ("Choisir un fichier", "Choose a file"),
        ["Replace"] = ("Remplacer le fichier", "Replace file"),
        ["CodeSectionTitle"] = ("Code de vérification", "Verification code"),
        ["AlgorithmToggle"] = ("Algorithme : {0}", "Algorithm: {0}"),
        ["AlgorithmPanelTitle"] = ("Choisir un autre algorithme", "Choose another algorithm"),
        ["AlgorithmDescription"] = ("SHA-256 reste recommandé pour la vérification des téléchargements. La longueur du code ne permet pas toujours de reconnaître l’algorithme.", "SHA-256 is recommended for checking downloads. The code length does not always identify the algorithm."),
        ["LegacyWarning"] = ("Cet algorithme sert à la compatibilité avec d'anciens fichiers. Il n'est pas recommandé pour garantir l'intégrité face à une modification malveillante.", "This algorithm is provided for compatibility with older files. It is not recommended for detecting malicious changes."),
        ["UnsupportedAlgorithm"] = ("Non disponible sur cette version de Windows.", "Not available on this Windows version."),
        ["CodeAccessible"] = ("Code de vérification fourni par le site", "Verification code provided by the website"),
        ["Paste"] = ("Coller", "Paste"),
        ["ValidationEmpty"] = ("Collez le code fourni par le site de téléchargement, si vous en avez un.", "Paste the code from the download website, if you have one."),
        ["ValidationInvalid"] = ("Le code {0} doit contenir {1} caractères hexadécimaux (0–9 et A–F).", "The {0} code must contain {1} hexadecimal characters (0–9 and A–F)."),
        ["LengthHint"] = ("Ce code ressemble à une empreinte {0}. Sélectionnez cet algorithme seulement si le site le précise.", "This looks like a {0} checksum. Only select that algorithm if the website confirms it."),
        ["ValidationValid"] = ("Code prêt pour la vérification.", "Code ready to compare."),
        ["Verify"] = ("Vérifier le fichier", "Check file"),
        ["Calculate"] = ("Calculer seulement", "Calculate only"),
        ["Progress"] = ("Calcul en cours…", "Calculating…"),
        ["Cancel"] = ("Annuler", "Cancel"),
        ["DigestLabel"] = ("Code {0} calculé", "Calculated {0} code"),
        ["Copy"] = ("Copier", "Copy"),
        ["Copied"] = ("Copié", "Copied"),
        ["Help"] = ("Aide", "Help"),
        ["About"] = ("À propos", "About"),
        ["GoodTitle"] = ("Le fichier correspond", "The file matches"),
        ["GoodDescription"] = ("Le code calculé est identique au code fourni. Cela ne garantit pas que le fichier soit sans danger : vérifiez aussi la fiabilité de sa provenance.", "The calculated code matches the supplied code. This does not guarantee that the file is safe: check the source as well."),
        ["BadTitle"] = ("Les codes sont différents", "The codes do not match"),
        ["BadDescription"] = ("Le fichier ne correspond pas au code indiqué. Vérifiez l'algorithme, le code et la provenance du téléchargement avant d'ouvrir le fichier.", "The file does not match the supplied code. Check the algorithm, the code, and the source before opening the file."),
        ["OnlyTitle"] = ("Code calculé", "Code calculated"),
        ["OnlyDescription"] = ("Vous pouvez copier ce code pour le comparer à une référence publiée par une source fiable.", "Copy this code to compare it with a reference from a trusted source."),
        ["ErrorTitle"] = ("Lecture impossible", "Unable to read file"),
        ["ErrorDescription"] = ("Vérifiez que le fichier existe et que vous pouvez le lire, puis réessayez.", "Make sure the file exists and can be read, then try again."),
        ["ChangedDescription"] = ("Le fichier a changé pendant le calcul. Fermez les programmes susceptibles de le modifier et recommencez.", "The file changed during calculation. Close programs that might modify it and try again."),
        ["CancelledTitle"] = ("Calcul annulé", "Calculation cancelled"),
        ["CancelledDescription"] = ("Votre fichier n'a pas été modifié.", "Your file was not modified."),
        ["ClipboardError"] = ("Le presse-papiers n'est pas accessible. Réessayez ou collez manuellement.", "The clipboard is unavailable. Try again or paste manually."),
        ["InputErrorTitle"] = ("Fichier non accepté", "File not accepted"),
        ["InputErrorDescription"] = ("Choisissez un seul fichier, et non un dossier.", "Choose one file, not a folder."),
        ["FileSize"] = ("Taille : {0}", "Size: {0}"),
        ["FileDialogTitle"] = ("Choisir un fichier", "Choose a file"),
        ["AllFiles"] = ("Tous les fichiers", "All files"),
        ["HelpTitle"] = ("Comment vérifier un fichier", "How to check a file"),
        ["HelpText"] = ("1. Choisissez le fichier à vérifier. Vous pouvez le glisser dans la fenêtre ou cliquer sur « Choisir un fichier ».\n\n2. Sur le site de téléchargement, recherchez le code de vérification (souvent appelé SHA-256) et copiez-le.\n\n3. Collez ce code dans HashCheck, puis cliquez sur « Vérifier le fichier ».\n\nSi le site utilise un autre algorithme, choisissez-le dans le menu « Algorithme ». Les versions de Windows plus anciennes ne prennent pas toujours en charge SHA-3.\n\nVous pouvez également cliquer sur « Calculer seulement » pour obtenir le code de votre fichier sans comparaison.\n\nImportant : une correspondance confirme que le fichier possède la même empreinte que la référence fournie. Elle ne remplace pas une analyse antivirus et ne prouve pas l'authenticité du site.", "1. Choose the file to check. Drag it into the window or click “Choose a file”.\n\n2. On the download website, find its checksum (often labelled SHA-256) and copy it.\n\n3. Paste the code into HashCheck, then click “Check file”.\n\nIf the website uses another algorithm, choose it from “Algorithm”. Older Windows versions may not support SHA-3.\n\nYou can also click “Calculate only” to obtain a code without comparing it.\n\nImportant: a match only confirms that the file has the same digest as the supplied reference. It does not replace antivirus scanning or authenticate the website."),
        ["AboutTitle"] = ("À propos de HashCheck", "About HashCheck"),
        ["AboutText"] = ("HashCheck · Version 0.2.2\n\nConception et développement : Alex Morgan\n\nHashCheck est un utilitaire de contrôle d’intégrité destiné à rendre la vérification des fichiers accessible à tous. Il calcule une empreinte numérique et, lorsque vous fournissez un code de référence, en vérifie la correspondance.\n\nLe traitement est réalisé sur votre appareil. L'application ne nécessite ni compte ni connexion, n'enregistre pas d'historique et ne transmet pas les fichiers. Les fichiers analysés ne sont pas modifiés.\n\nAlgorithmes : SHA-256, SHA-512, SHA3-256 et SHA3-512 (selon compatibilité Windows), ainsi que MD5, SHA-1 et CRC32 pour les besoins de compatibilité.\n\nLe contrôle d'intégrité ne remplace ni un antivirus ni une vérification de l'authenticité de la source.\n\n© 2026 Alex Morgan.", "HashCheck · Version 0.2.2\n\nDesigned and developed by Alex Morgan\n\nHashCheck is a file integrity utility created to make checksum verification accessible to everyone. It calculates a file's digital digest and, when you provide a reference code, checks whether they match.\n\nAll processing takes place on your device. The application requires no account or internet connection, keeps no file history, and does not upload files. Files are never modified.\n\nAlgorithms: SHA-256, SHA-512, SHA3-256 and SHA3-512 (depending on Windows support), plus MD5, SHA-1 and CRC32 for compatibility.\n\nAn integrity check does not replace antivirus scanning or verification of the source's authenticity.\n\n© 2026 Alex Morgan."),
        ["DialogClose"] = ("Fermer", "Close"),
    };
}
