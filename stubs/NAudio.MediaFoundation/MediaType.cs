// Part of a small working replacement of NAudio's Media Foundation classes (namespace NAudio.MediaFoundation),
// written for this project: the output media type MediaFoundationEncoder.SelectMediaType gives and the encoder takes;
// its caller only passes it on, so it only holds the subtype, sample rate, channels and bit rate.
using System;

namespace NAudio.MediaFoundation
{
    public sealed class MediaType
    {
        internal MediaType(Guid subtype, int sampleRate, int channels, int bitRate)
        {
            Subtype = subtype;
            SampleRate = sampleRate;
            Channels = channels;
            BitRate = bitRate;
        }

        internal Guid Subtype { get; }
        internal int SampleRate { get; }
        internal int Channels { get; }
        /// <summary>Bits per second.</summary>
        internal int BitRate { get; }
    }
}
