using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using Dalrilia.Common;

namespace Dalrilia.DataAccessLayer
{
    /// <summary>
    /// Labels for node types, enum values and fixed texts. The English label of an enum value is
    /// its name split into words ("ManuallyEntered" -> "Manually Entered"); a text key is its own
    /// English label; any other object gives its ToString(). GetLocalizedLabel translates the
    /// English label into CurrentLanguage when a translation was registered, else returns it.
    /// </summary>
    public static class Localization
    {
        private static readonly ConcurrentDictionary<string, ConcurrentDictionary<string, string>> TRANSLATIONS =
            new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        private static readonly ConcurrentDictionary<string, string> WORDS = new ConcurrentDictionary<string, string>();

        /// <summary>Language code labels are translated into; null or "en": English.</summary>
        public static string CurrentLanguage { get; set; }

        /// <summary>Adds translations (English label -> text) for a language.</summary>
        public static void AddTranslations(string language, IDictionary<string, string> translations)
        {
            var table = TRANSLATIONS.GetOrAdd(language ?? "", l => new ConcurrentDictionary<string, string>(StringComparer.Ordinal));
            foreach (var pair in translations)
                table[pair.Key] = pair.Value;
        }

        /// <summary>
        /// The label of key in the current language. fallbackOrLanguage is returned when key gives
        /// no label (null or empty).
        /// </summary>
        public static string GetLocalizedLabel(object key, string fallbackOrLanguage = null)
        {
            string english = GetEnglishLabel(key);
            if (string.IsNullOrEmpty(english))
                return fallbackOrLanguage ?? english;

            ConcurrentDictionary<string, string> table;
            string translated;
            string language = CurrentLanguage;
            if (!string.IsNullOrEmpty(language) && TRANSLATIONS.TryGetValue(language, out table)
                && table.TryGetValue(english, out translated) && !string.IsNullOrEmpty(translated))
                return translated;
            return english;
        }

        public static string GetEnglishLabel(object key)
        {
            if (key == null)
                return null;
            string text = key as string;
            if (text != null)
                return text;
            if (key is Enum)
                return WORDS.GetOrAdd(key.ToString(), SplitWords);
            return key.ToString();
        }

        /// <summary>"PLDepreciationItem" -> "PL Depreciation Item", "Base12" -> "Base 12", "A_B" -> "A B".</summary>
        internal static string SplitWords(string name)
        {
            var sb = new StringBuilder(name.Length + 8);
            for (int i = 0; i < name.Length; i++)
            {
                char c = name[i];
                if (c == '_')
                {
                    if (sb.Length > 0 && sb[sb.Length - 1] != ' ') sb.Append(' ');
                    continue;
                }
                if (i > 0 && sb.Length > 0 && sb[sb.Length - 1] != ' ')
                {
                    char p = name[i - 1];
                    bool next = i + 1 < name.Length && char.IsLower(name[i + 1]);
                    if ((char.IsUpper(c) && (char.IsLower(p) || char.IsDigit(p)))
                        || (char.IsUpper(c) && char.IsUpper(p) && next)
                        || (char.IsDigit(c) && char.IsLetter(p))
                        || (char.IsLetter(c) && char.IsDigit(p) && char.IsUpper(c)))
                        sb.Append(' ');
                }
                sb.Append(c);
            }
            return sb.ToString();
        }
    }

    public static class LocalizationExtensions
    {
        /// <summary>The localized label of a node type (Forecast.ForecastType uses it).</summary>
        public static string GetLocalizedLabel(this NodeType nodeType)
        {
            return Localization.GetLocalizedLabel(nodeType);
        }
    }
}
