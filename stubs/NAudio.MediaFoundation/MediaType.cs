// Part of a small working replacement of NAudio's Media Foundation classes (namespace NAudio.MediaFoundation),
// written for this project: the output media type MediaFoundationEncoder.SelectMediaType gives and the encoder takes;
// its caller only passes it on, so it only holds the sample rate, channels and bit rate.
namespace NAudio.MediaFoundation
{
    public sealed class MediaType
    {
        internal MediaType(int sampleRate, int channels, int bitRate)
        {
            SampleRate = sampleRate;
            Channels = channels;
            BitRate = bitRate;
        }

        internal int SampleRate { get; }
        internal int Channels { get; }
        /// <summary>Bits per second; 0 leaves it to lame.</summary>
        internal int BitRate { get; }
    }
}
