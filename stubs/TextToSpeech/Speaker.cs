// Stand-in for the speech device wrapper (System.Speech and WinMM), compiled in its place when UseSpeechStub is true.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using TELTATRA.Announcer.Runtime.DataRepository.Models;

namespace TELTATRA.Announcer.Runtime.TextToSpeech
{
    /// <summary>
    /// The speech device over espeak-ng: its voices are espeak-ng's languages; its one output device writes each
    /// utterance as a wave file, with its text beside it (a .txt of the same name), into the folder that
    /// ANNOUNCER_SPEECH_OUT names (a temporary folder when unset).
    /// </summary>
    public class Speaker
    {
        public IList<string> GetOutputDevices() => new List<string> { "espeak-ng wave files" };

        public IList<string> GetVoices() =>
            Run("--voices").Split('\n').Skip(1)
                .Select(l => l.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                .Where(c => c.Length > 1).Select(c => c[1]).ToList();

        /// <summary> Rate r speaks 175 + 10 r words a minute; volume v is espeak-ng's amplitude v. </summary>
        public void Speak(string text, AudioSettings settings)
        {
            var folder = Environment.GetEnvironmentVariable("ANNOUNCER_SPEECH_OUT");
            if (string.IsNullOrEmpty(folder)) folder = Path.Combine(Path.GetTempPath(), "announcer-speech");
            Directory.CreateDirectory(folder);

            var file = Path.Combine(folder, DateTime.Now.ToString("yyyyMMdd-HHmmss-fffffff"));
            File.WriteAllText(file + ".txt", SayAsReplacer.Apply(text));
            Run($"-v \"{settings.Voice}\" -s {175 + 10 * settings.Rate} -a {settings.Volume} -w \"{file}.wav\" -f \"{file}.txt\"");
        }

        private static string Run(string arguments)
        {
            using (var process = Process.Start(new ProcessStartInfo("espeak-ng", arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                var output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();

                if (process.ExitCode != 0) throw new InvalidOperationException("espeak-ng failed: " + arguments);
                return output;
            }
        }
    }
}
