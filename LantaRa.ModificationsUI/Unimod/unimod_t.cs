using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Unimod
{
    /// <summary>Where a modification may sit (the position values of the public Unimod schema).</summary>
    public enum position_t { Anywhere, AnyNterm, AnyCterm, ProteinNterm, ProteinCterm }

    /// <summary>One site a modification applies to.</summary>
    public struct specificity_t
    {
        public position_t position;
        public string site;
    }

    /// <summary>One modification of the Unimod list.</summary>
    public struct mod_t
    {
        public string title;
        public specificity_t[] specificity;
    }

    /// <summary>The modifications of a Unimod XML file (schema unimod_2).</summary>
    public struct unimod_t
    {
        static readonly XNamespace umod = "http://www.unimod.org/xmlns/schema/unimod_2";

        public mod_t[] modifications;

        /// <summary>
        /// Reads the modifications of <paramref name="path"/> into <paramref name="target"/>. A missing or empty
        /// file gives an empty list, so the dialogs still open.
        /// </summary>
        public static void LoadFromFile(string path, ref unimod_t target)
        {
            target.modifications = new mod_t[0];
            if (!File.Exists(path) || new FileInfo(path).Length == 0)
                return;

            target.modifications = XDocument.Load(path).Descendants(umod + "mod").Select(mod => new mod_t
            {
                title = (string)mod.Attribute("title"),
                specificity = mod.Elements(umod + "specificity").Select(spec => new specificity_t
                {
                    site = (string)spec.Attribute("site"),
                    // "Any N-term" -> AnyNterm
                    position = (position_t)Enum.Parse(typeof(position_t), ((string)spec.Attribute("position")).Replace(" ", "").Replace("-", ""), true)
                }).ToArray()
            }).ToArray();
        }
    }
}
