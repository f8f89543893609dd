// Stand-in: MonoGame 3.8.1 DesktopGL has no Video or VideoPlayer. Only the members CutSceneIntro
// uses; a "played" video shows no frames and reports Stopped once its Duration has passed. A
// video's .xnb (a placeholder) holds only its length, which VideoReader reads.
using System;
using System.Diagnostics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Media
{
    /// <summary>
    /// A clip with a length only; there is no picture or sound.
    /// </summary>
    public sealed class Video
    {
        public TimeSpan Duration { get; set; }
    }

    /// <summary>
    /// Plays a Video by timing it: Playing from Play until the clip's Duration has passed or Stop,
    /// then Stopped. GetTexture has no frame to give and returns null.
    /// </summary>
    public sealed class VideoPlayer
    {
        readonly Stopwatch clock = new Stopwatch();
        Video video;

        public bool IsLooped { get; set; }

        public float Volume { get; set; }

        public MediaState State
        {
            get
            {
                if (video == null || !clock.IsRunning)
                    return MediaState.Stopped;
                if (!IsLooped && clock.Elapsed >= video.Duration)
                    return MediaState.Stopped;
                return MediaState.Playing;
            }
        }

        public void Play(Video video)
        {
            this.video = video;
            clock.Restart();
        }

        public void Stop()
        {
            clock.Reset();
        }

        public Texture2D GetTexture()
        {
            return null;
        }
    }
}

namespace Microsoft.Xna.Framework.Content
{
    /// <summary>
    /// Reads a video's .xnb: its length in milliseconds.
    /// </summary>
    public sealed class VideoReader : ContentTypeReader<Microsoft.Xna.Framework.Media.Video>
    {
        protected override Microsoft.Xna.Framework.Media.Video Read(ContentReader input, Microsoft.Xna.Framework.Media.Video existingInstance)
        {
            return new Microsoft.Xna.Framework.Media.Video { Duration = TimeSpan.FromMilliseconds(input.ReadInt32()) };
        }
    }
}
