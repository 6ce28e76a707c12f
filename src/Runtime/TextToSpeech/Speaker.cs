using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Speech.Synthesis;
using System.Threading;
using NAudio.Wave;
using TELTATRA.Announcer.Runtime.DataRepository.Models;

namespace TELTATRA.Announcer.Runtime.TextToSpeech
{
    /// <summary> The speech device: output devices (WinMM), installed voices and speaking (System.Speech). </summary>
    public class Speaker
    {
        /// <summary> The output devices' names, in device number order. </summary>
        public IList<string> GetOutputDevices()
        {
            var devices = new List<string>();
            var count = WaveInterop.waveOutGetNumDevs();

            for (var i = 0; i < count; i++)
            {
                WaveInterop.waveOutGetDevCaps((System.IntPtr)i, out var caps, Marshal.SizeOf(typeof(WaveOutCapabilities)));
                devices.Add(caps.ProductName);
            }

            return devices;
        }

        /// <summary> The names of the enabled installed voices. </summary>
        public IList<string> GetVoices()
        {
            using (var synthesizer = new SpeechSynthesizer())
            {
                return synthesizer.GetInstalledVoices().Where(v => v.Enabled).Select(v => v.VoiceInfo.Name).ToList();
            }
        }

        /// <summary> Speaks the text, Say As applied, on the settings' device (else the default one) until playback stops. </summary>
        public void Speak(string text, AudioSettings settings)
        {
            using (var synthesizer = new SpeechSynthesizer())
            using (var stream = new MemoryStream())
            {
                synthesizer.SelectVoice(settings.Voice);
                synthesizer.Rate = settings.Rate;
                synthesizer.Volume = settings.Volume;
                synthesizer.SetOutputToWaveStream(stream);
                synthesizer.Speak(SayAsReplacer.Apply(text));
                // Completes the wave header.
                synthesizer.SetOutputToNull();
                stream.Position = 0;

                using (var reader = new WaveFileReader(stream))
                using (var output = new WaveOutEvent { DeviceNumber = GetOutputDevices().IndexOf(settings.OutputDevice) })
                {
                    output.Init(reader);
                    output.Play();

                    while (output.PlaybackState == PlaybackState.Playing) Thread.Sleep(100);
                }
            }
        }
    }
}
