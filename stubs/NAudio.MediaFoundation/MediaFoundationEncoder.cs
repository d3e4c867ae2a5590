// Part of a small working replacement of NAudio's Media Foundation classes (namespace NAudio.MediaFoundation),
// written for this project, with only the members its callers call (RecordingService:
// MediaFoundationEncoder.SelectMediaType(subtype, waveFormat, bitRate), new MediaFoundationEncoder(mediaType),
// Encode(outputFile, reader), Dispose). The MP3 encoding is handed to Debian's `lame` program, found on the PATH.
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using NAudio.Codecs;
using NAudio.Wave;

namespace NAudio.MediaFoundation
{
    public class MediaFoundationEncoder : IDisposable
    {
        private readonly MediaType mediaType;

        /// <summary>The MP3 output type for outputFormat at desiredBitRate (bits per second; 0 leaves it to lame);
        /// null for another subtype than MP3.</summary>
        public static MediaType SelectMediaType(Guid audioSubtype, WaveFormat outputFormat, int desiredBitRate)
        {
            return audioSubtype == AudioSubtypes.MFAudioFormat_MP3 ? new MediaType(outputFormat.SampleRate, outputFormat.Channels, desiredBitRate) : null;
        }

        public MediaFoundationEncoder(MediaType mediaType)
        {
            this.mediaType = mediaType ?? throw new ArgumentNullException(nameof(mediaType));
        }

        /// <summary>Encodes the reader's WAV file to an MP3 file at outputFile with `lame`, waiting for it; throws if
        /// lame can't be started or fails. PCM and float WAVs go to lame as they are; A-law and mu-law WAVs (as
        /// OrkAudio can store them) are first decoded to a temporary 16-bit PCM WAV; other encodings (e.g. GSM 6.10)
        /// throw NotSupportedException. '\\' in a path is read as the directory separator.</summary>
        public void Encode(string outputFile, MediaFoundationReader reader)
        {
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
                + (mediaType.BitRate > 0 ? " -b " + mediaType.BitRate / 1000 : "")
                + " --resample " + (mediaType.SampleRate / 1000.0).ToString(CultureInfo.InvariantCulture)
                + " " + Quote(input) + " " + Quote(output);
            var startInfo = new ProcessStartInfo("lame", args) { UseShellExecute = false, RedirectStandardError = true };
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
                string stderr = process.StandardError.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0 || !File.Exists(output))
                    throw new InvalidOperationException("lame failed (exit code " + process.ExitCode + ") encoding '" + input
                        + "' to '" + output + "': " + stderr.Trim());
            }
        }

        // One argument for ProcessStartInfo.Arguments: Mono on Unix splits the command line like a POSIX shell.
        private static string Quote(string arg)
        {
            return "'" + arg.Replace("'", "'\\''") + "'";
        }
    }
}
