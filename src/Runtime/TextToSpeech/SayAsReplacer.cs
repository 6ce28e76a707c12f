using System;
using System.Linq;
using System.Text.RegularExpressions;
using TELTATRA.Announcer.Runtime.DataRepository.Repositories;

namespace TELTATRA.Announcer.Runtime.TextToSpeech
{
    /// <summary> Applies the stored Say As entries to a text before it is spoken. </summary>
    public static class SayAsReplacer
    {
        /// <summary> Replaces each entry's Text (whole words, any case) with its SayAs words, in one pass, longest first. </summary>
        public static string Apply(string text)
        {
            var sayAs = (new SayAsDictionaryRepository().GetDefault()?.Entries)?
                .Where(e => !string.IsNullOrEmpty(e.Text))
                .GroupBy(e => e.Text, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.First().SayAs, StringComparer.OrdinalIgnoreCase);

            if (string.IsNullOrEmpty(text) || sayAs == null || sayAs.Count == 0) return text;

            var words = string.Join("|", sayAs.Keys.OrderByDescending(k => k.Length).Select(Regex.Escape));
            return Regex.Replace(text, $@"(?<!\w)(?:{words})(?!\w)", m => sayAs[m.Value], RegexOptions.IgnoreCase);
        }
    }
}
