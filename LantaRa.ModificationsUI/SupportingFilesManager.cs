using System;
using System.IO;

namespace LantaRa.ModificationsUI
{
    /// <summary>The paths of the data files, which ship in the SupportingFiles folder beside the program.</summary>
    public static class SupportingFilesManager
    {
        static string Folder => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SupportingFiles");

        public static string GetUnimodXML() => Path.Combine(Folder, "unimod.xml");

        public static string GetGlycanDBDirectory() => Path.Combine(Folder, "GlycanDB");

        public static string GetModificationsFileParameterZoomedImage() => Path.Combine(Folder, "ModificationsFileParameterZoomed.png");

        public static string GetGlycansFileParameterZoomedImage() => Path.Combine(Folder, "GlycansFileParameterZoomed.png");
    }
}
