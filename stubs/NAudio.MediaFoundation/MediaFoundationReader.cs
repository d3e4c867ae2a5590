// Part of a small working replacement of NAudio's Media Foundation classes (namespace NAudio.MediaFoundation),
// written for this project, with only the members its callers call (RecordingService: new MediaFoundationReader(path),
// Dispose). Instead of Media Foundation it opens the WAV file with NAudio.Core's WaveFileReader (which checks that it
// is a WAV and gives its format) and keeps the file's path for MediaFoundationEncoder.
using System;
using System.IO;
using NAudio.Wave;

namespace NAudio.MediaFoundation
{
    public class MediaFoundationReader : IDisposable
    {
        private WaveFileReader waveReader;

        public MediaFoundationReader(string file)
        {
            if (file == null) throw new ArgumentNullException(nameof(file));
            FileName = LocalPath(file);
            waveReader = new WaveFileReader(FileName);
        }

        internal string FileName { get; }

        // Media Foundation takes Windows paths: here '\' is read as the directory separator.
        internal static string LocalPath(string path)
        {
            return Path.GetFullPath(path.Replace('\\', Path.DirectorySeparatorChar));
        }

        internal WaveFileReader WaveReader
        {
            get
            {
                if (waveReader == null) throw new ObjectDisposedException(nameof(MediaFoundationReader));
                return waveReader;
            }
        }

        public void Dispose()
        {
            waveReader?.Dispose();
            waveReader = null;
        }
    }
}
