// Stand-in for the NLocalizer library, which no package registry here serves: it reads the
// Languages/*.lang files beside the program and sets their texts on a form and on static strings.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace NLocalizer
{
    /// <summary>
    /// Applies the current language of Translation to forms and to the static strings of the
    /// classes that a language file names.
    /// </summary>
    public static class Translator
    {
        private const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static Translation Translation { get; } = new Translation(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages"));

        /// <summary>
        /// Sets the texts of the control's own section on its components ("component.Property") and
        /// on itself ("Property"), and those of sections naming other, non-control classes of the
        /// control's assembly on their static members.
        /// </summary>
        public static void Translate(Control control)
        {
            if (!Translation.Exists(Translation.CurrentLanguage)) return;

            Type controlType = control.GetType();
            foreach (KeyValuePair<string, Dictionary<string, string>> section in Translation[Translation.CurrentLanguage])
            {
                Type type = controlType.Name == section.Key ? controlType : controlType.Assembly.GetTypes().FirstOrDefault(t => t.Name == section.Key && !typeof(Control).IsAssignableFrom(t));
                if (type == null) continue;

                object target = type == controlType ? control : null;
                foreach (KeyValuePair<string, string> text in section.Value)
                {
                    int dot = text.Key.IndexOf('.');
                    if (dot < 0)
                    {
                        SetMember(type, target, text.Key, text.Value);
                        continue;
                    }

                    object component = type.GetField(text.Key.Substring(0, dot), Members)?.GetValue(target);
                    if (component != null)
                    {
                        SetMember(component.GetType(), component, text.Key.Substring(dot + 1), text.Value);
                    }
                }
            }
        }

        private static void SetMember(Type type, object target, string name, string value)
        {
            PropertyInfo property = type.GetProperty(name, Members);
            if (property != null)
            {
                property.SetValue(target, value);
                return;
            }
            type.GetField(name, Members)?.SetValue(target, value);
        }
    }
}
