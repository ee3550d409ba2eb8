// Part of the NLocalizer stand-in (see Translator.cs).
using System.Collections.Generic;
using System.IO;

namespace NLocalizer
{
    /// <summary>
    /// Every language found, by name (the .lang file's name), with the language in use.
    /// </summary>
    public class Translation : Dictionary<string, TranslationClasses>
    {
        public string CurrentLanguage { get; set; }

        /// <summary>
        /// Reads each .lang file of the folder: "[ClassName]" starts a section, "key=text" lines
        /// fill it, and "\n" in a text stands for a new line.
        /// </summary>
        public Translation(string folder)
        {
            if (!Directory.Exists(folder)) return;

            foreach (string file in Directory.GetFiles(folder, "*.lang"))
            {
                TranslationClasses classes = new TranslationClasses();
                Dictionary<string, string> texts = null;
                foreach (string line in File.ReadAllLines(file))
                {
                    string trimmed = line.Trim();
                    int equals = trimmed.IndexOf('=');
                    if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
                    {
                        texts = new Dictionary<string, string>();
                        classes[trimmed.Substring(1, trimmed.Length - 2)] = texts;
                    }
                    else if (texts != null && equals > 0)
                    {
                        texts[trimmed.Substring(0, equals).Trim()] = trimmed.Substring(equals + 1).Trim().Replace("\\n", "\n");
                    }
                }
                this[Path.GetFileNameWithoutExtension(file)] = classes;
            }
        }

        public bool Exists(string language)
        {
            return language != null && ContainsKey(language);
        }
    }

    /// <summary>
    /// One language's texts: class name -> member path -> text.
    /// </summary>
    public class TranslationClasses : Dictionary<string, Dictionary<string, string>>
    {
    }
}
