// Stand-in for XNA's video player: MonoGame's DesktopGL throws NotImplementedException from Video
// and VideoPlayer, and no served package plays video there. It is compiled into the game under the
// real names, so Game1 keeps its own calls. It decodes nothing: the video's duration and size come
// from Content/Video/Movie.xnb, and every frame is blank.
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace Microsoft.Xna.Framework.Media
{
    public sealed class Video
    {
        internal GraphicsDevice GraphicsDevice;
        internal TimeSpan Duration;
        internal int Width, Height;

        [ModuleInitializer]
        internal static void RegisterReader()
        {
            // Movie.xnb names MonoGame's reader; this one reads the same fields into this Video.
            ContentTypeReaderManager.AddTypeCreator("Microsoft.Xna.Framework.Content.VideoReader", () => new Reader());
        }

        sealed class Reader : ContentTypeReader<Video>
        {
            protected override Video Read(ContentReader input, Video existingInstance)
            {
                input.ReadObject<string>();  // the video file, which is not decoded
                var video = new Video { Duration = TimeSpan.FromMilliseconds(input.ReadObject<int>()) };
                video.Width = input.ReadObject<int>();
                video.Height = input.ReadObject<int>();
                input.ReadObject<float>();   // frames per second
                input.ReadObject<int>();     // soundtrack type
                video.GraphicsDevice = ((IGraphicsDeviceService)input.ContentManager.ServiceProvider.GetService(typeof(IGraphicsDeviceService))).GraphicsDevice;
                return video;
            }
        }
    }

    public sealed class VideoPlayer : IDisposable
    {
        readonly Stopwatch clock = new Stopwatch();
        Video video;
        Texture2D frame;

        public bool IsLooped { get; set; }

        public MediaState State
        {
            get { return clock.IsRunning && (IsLooped || clock.Elapsed < video.Duration) ? MediaState.Playing : MediaState.Stopped; }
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
            if (frame == null)
                frame = new Texture2D(video.GraphicsDevice, video.Width, video.Height);
            return frame;
        }

        public void Dispose()
        {
            frame?.Dispose();
            frame = null;
        }
    }
}
