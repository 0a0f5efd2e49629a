/*
 * Wraps one image and ImageAnimator. Play registers for frame callbacks; each callback advances
 * the image's frame under a lock and raises FrameChanged. Stop unregisters and rewinds to a chosen
 * frame. Setting Img stops any running animation, resetting the old image to frame 0, before the
 * images are swapped. StateChanged fires only when the running state actually flips.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace Global.GUIHelp
{
    /// <summary>
    /// Steps the frames of an animated image with ImageAnimator and reports each new frame.
    /// </summary>
    public class GifHelp
    {
        private Image _img;

        public event EventHandler FrameChanged;

        public event EventHandler StateChanged;

        public bool IsRunning { get; private set; }

        public Image Img
        {
            get { return _img; }
            set
            {
                // Stopping first on the old image, at frame 0, ends its callbacks before it is
                // replaced.
                Stop(0);
                _img = value;
            }
        }

        public bool CanAnimate
        {
            get { return _img != null && ImageAnimator.CanAnimate(_img); }
        }

        public void Play()
        {
            if (IsRunning || !CanAnimate)
            {
                return;
            }

            ImageAnimator.Animate(_img, OnFrameChanged);
            IsRunning = true;
            StateChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Stops the animation and shows the given frame.
        /// </summary>
        public void Stop(int frameIndex)
        {
            if (!IsRunning)
            {
                return;
            }

            ImageAnimator.StopAnimate(_img, OnFrameChanged);
            IsRunning = false;
            // Locking on the image keeps this frame change apart from UpdateFrames in
            // OnFrameChanged, which ImageAnimator may call from another thread.
            lock (_img)
            {
                // The frame is chosen along the image's first frame dimension, and an index
                // outside its frames throws.
                _img.SelectActiveFrame(new FrameDimension(_img.FrameDimensionsList[0]), frameIndex);
            }
            StateChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnFrameChanged(object sender, EventArgs e)
        {
            lock (_img)
            {
                ImageAnimator.UpdateFrames(_img);
            }
            FrameChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
