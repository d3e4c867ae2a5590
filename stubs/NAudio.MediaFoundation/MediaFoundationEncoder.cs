// Part of a small working replacement of NAudio's Media Foundation classes (namespace NAudio.MediaFoundation),
// written for this project, with only the members its callers call (RecordingService:
// MediaFoundationEncoder.SelectMediaType(subtype, waveFormat, bitRate), new MediaFoundationEncoder(mediaType),
// Encode(outputFile, reader), Dispose). The MP3 encoding is handed to Debian's `lame` program, found on the PATH.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using NAudio.Codecs;
using NAudio.Wave;

namespace NAudio.MediaFoundation
{
    public class MediaFoundationEncoder : IDisposable
    {
        // The sample rates MP3 has, and the bit rates (kbit/s) each group of them allows.
        private static readonly int[] Mpeg1Rates = { 32000, 44100, 48000 };
        private static readonly int[] Mpeg2Rates = { 16000, 22050, 24000 };
        private static readonly int[] Mpeg25Rates = { 8000, 11025, 12000 };
        private static readonly int[] Mpeg1BitRates = { 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 };
        private static readonly int[] Mpeg2BitRates = { 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160 };
        private static readonly int[] Mpeg25BitRates = { 8, 16, 24, 32, 40, 48, 56, 64 };

        private readonly MediaType mediaType;
        private bool disposed;

        /// <summary>The MP3 output type for inputFormat: the lowest MP3 sample rate not below the input's, the
        /// input's channels (1 or 2), and the allowed bit rate closest to desiredBitRate (bits per second; so 0 gives
        /// the lowest, 32 kbit/s at 44.1 kHz). Null when there is none: another subtype than MP3, more than two
        /// channels, or an input rate above 48 kHz.</summary>
        public static MediaType SelectMediaType(Guid audioSubtype, WaveFormat inputFormat, int desiredBitRate)
        {
            if (inputFormat == null) throw new ArgumentNullException(nameof(inputFormat));
            if (audioSubtype != AudioSubtypes.MFAudioFormat_MP3) return null;
            if (inputFormat.Channels < 1 || inputFormat.Channels > 2) return null;

            int sampleRate = 0;
            int[] bitRates = null;
            foreach (var group in new[] { Tuple.Create(Mpeg25Rates, Mpeg25BitRates), Tuple.Create(Mpeg2Rates, Mpeg2BitRates), Tuple.Create(Mpeg1Rates, Mpeg1BitRates) })
            {
                foreach (int rate in group.Item1)
                {
                    if (sampleRate == 0 && rate >= inputFormat.SampleRate)
                    {
                        sampleRate = rate;
                        bitRates = group.Item2;
                    }
                }
            }
            if (sampleRate == 0) return null;

            int bitRate = bitRates[0] * 1000;
            foreach (int kbps in bitRates)
            {
                if (Math.Abs(kbps * 1000L - desiredBitRate) < Math.Abs(bitRate - (long)desiredBitRate)) bitRate = kbps * 1000;
            }
            return new MediaType(audioSubtype, sampleRate, inputFormat.Channels, bitRate);
        }

        public MediaFoundationEncoder(MediaType mediaType)
        {
            this.mediaType = mediaType ?? throw new ArgumentNullException(nameof(mediaType));
        }

        /// <summary>Encodes the reader's WAV file to an MP3 file at outputFile (replaced if it exists) with `lame`,
        /// waiting for it; throws if lame can't be started or fails. PCM and IEEE-float WAVs go to lame as they are;
        /// A-law and mu-law WAVs are first decoded to a temporary 16-bit PCM WAV; other encodings (e.g. GSM 6.10)
        /// throw NotSupportedException. '\\' in a path is read as the directory separator.</summary>
        public void Encode(string outputFile, MediaFoundationReader reader)
        {
            if (disposed) throw new ObjectDisposedException(nameof(MediaFoundationEncoder));
            if (outputFile == null) throw new ArgumentNullException(nameof(outputFile));
            if (reader == null) throw new ArgumentNullException(nameof(reader));

            string output = MediaFoundationReader.LocalPath(outputFile);
            WaveFileReader wave = reader.WaveReader;
            string input = reader.FileName;
            string tempFile = null;
            try
            {
                switch (wave.WaveFormat.Encoding)
                {
                    case WaveFormatEncoding.Pcm:
                    case WaveFormatEncoding.IeeeFloat:
                    case WaveFormatEncoding.Extensible:
                        break;
                    case WaveFormatEncoding.ALaw:
                    case WaveFormatEncoding.MuLaw:
                        tempFile = Path.Combine(Path.GetTempPath(), "mf-" + Guid.NewGuid().ToString("N") + ".wav");
                        DecodeLaw(wave, tempFile);
                        input = tempFile;
                        break;
                    default:
                        throw new NotSupportedException("Cannot encode '" + reader.FileName + "' to MP3: its WAV encoding "
                            + wave.WaveFormat.Encoding + " is not read here (PCM, IEEE float, A-law and mu-law are).");
                }
                RunLame(input, output);
            }
            finally
            {
                if (tempFile != null) File.Delete(tempFile);
            }
        }

        public void Dispose()
        {
            disposed = true;
        }

        private static void DecodeLaw(WaveFileReader wave, string pcmFile)
        {
            bool aLaw = wave.WaveFormat.Encoding == WaveFormatEncoding.ALaw;
            wave.Position = 0;
            using (var writer = new WaveFileWriter(pcmFile, new WaveFormat(wave.WaveFormat.SampleRate, 16, wave.WaveFormat.Channels)))
            {
                var buffer = new byte[8192];
                var samples = new short[buffer.Length];
                int read;
                while ((read = wave.Read(buffer, 0, buffer.Length)) > 0)
                {
                    for (int i = 0; i < read; i++)
                        samples[i] = aLaw ? ALawDecoder.ALawToLinearSample(buffer[i]) : MuLawDecoder.MuLawToLinearSample(buffer[i]);
                    writer.WriteSamples(samples, 0, read);
                }
            }
        }

        private void RunLame(string input, string output)
        {
            string args = "--quiet -m " + (mediaType.Channels == 1 ? "m" : "j")
                + " -b " + (mediaType.BitRate / 1000).ToString(CultureInfo.InvariantCulture)
                + " --resample " + (mediaType.SampleRate / 1000.0).ToString(CultureInfo.InvariantCulture)
                + " " + Quote(input) + " " + Quote(output);
            var startInfo = new ProcessStartInfo("lame", args)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            Process process;
            try
            {
                process = Process.Start(startInfo);
            }
            catch (Win32Exception e)
            {
                throw new InvalidOperationException("Cannot start the MP3 encoder `lame` (Debian's package lame): " + e.Message, e);
            }
            using (process)
            {
                var stdout = process.StandardOutput.ReadToEndAsync();
                string stderr = process.StandardError.ReadToEnd();
                process.WaitForExit();
                stdout.Wait();
                if (process.ExitCode != 0 || !File.Exists(output))
                    throw new InvalidOperationException("lame failed (exit code " + process.ExitCode + ") encoding '" + input
                        + "' to '" + output + "': " + (stderr + stdout.Result).Trim());
            }
        }

        // One argument for ProcessStartInfo.Arguments: Mono on Unix splits the command line like a POSIX shell (single
        // quotes keep everything literally, backslashes included); Windows splits it by its C runtime's rules.
        private static string Quote(string arg)
        {
            if (Path.DirectorySeparatorChar == '/')
                return "'" + arg.Replace("'", "'\\''") + "'";
            var quoted = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char c in arg)
            {
                if (c == '\\') { backslashes++; continue; }
                quoted.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes).Append(c);
                backslashes = 0;
            }
            return quoted.Append('\\', backslashes * 2).Append('"').ToString();
        }
    }
}
