// Part of a small working replacement of NAudio's Media Foundation classes (namespace NAudio.MediaFoundation),
// written for this project, with only the members its callers call (RecordingService: AudioSubtypes.MFAudioFormat_MP3).
using System;

namespace NAudio.MediaFoundation
{
    public static class AudioSubtypes
    {
        /// <summary>Media Foundation's MP3 audio subtype: WAVE_FORMAT_MPEGLAYER3 (0x0055) in the audio base GUID.</summary>
        public static readonly Guid MFAudioFormat_MP3 = new Guid("00000055-0000-0010-8000-00AA00389B71");
    }
}
