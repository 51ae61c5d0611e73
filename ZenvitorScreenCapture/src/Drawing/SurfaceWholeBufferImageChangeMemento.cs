using System;
using System.Drawing;

namespace Zenvitor.ScreenCapture.Drawing
{
	/// <summary>
	/// An undo step that holds the surface's whole buffer image as it was when the step was
	/// created.
	/// </summary>
	internal class SurfaceWholeBufferImageChangeMemento : IMemento, IDisposable
	{
		private Image wholeImage;

        private PinSurface surface;

        public SurfaceWholeBufferImageChangeMemento(PinSurface surface)
        {
            this.surface = surface;
            this.wholeImage = surface.WholeBufferImage;
        }

		/// <summary>
        /// Disposes resources
        /// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
        /// The Dispose which is called by IDisposable
        /// </summary>
		/// <param name="disposing"></param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Skips disposal while the surface still shows this image, so the live buffer is
				// never disposed.
				if (wholeImage != null && !wholeImage.Equals(this.surface.WholeBufferImage))
				{
					// Dispose managed resources here (these are the objects implementing IDisposable)
					wholeImage.Dispose();
					wholeImage = null;
				}
				surface = null;
			}
		}

		public bool Merge(IMemento otherMemento)
		{
			// Never merged, so each image change is its own undo step.
			return false;
		}

		/// <summary>
		/// Captures the current image as the redo step before swapping, then returns that step.
		/// </summary>
		public IMemento Restore()
		{
			// Before
            SurfaceWholeBufferImageChangeMemento oldState = new SurfaceWholeBufferImageChangeMemento(this.surface);
            this.surface.WholeBufferImage = wholeImage;
			// Redraw!
			this.surface.Invalidate();
			return oldState;
		}
	}
}
