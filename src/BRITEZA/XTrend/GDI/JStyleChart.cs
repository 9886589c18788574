/*
 * Double-buffers a chart control: Draw renders background and chart content into a cached bitmap,
 * installs a copy of it as BackgroundImage, then calls DrawActiveObjects to draw overlays on top.
 * Each overlay redraw first copies the clean cache back over BackgroundImage, so overlays never
 * build up, then paints the result onto the control. Subclasses override OnDraw for the chart and
 * OnDrawActiveObjects for overlays; printing goes through OnPrinting and draws the chart without
 * overlays.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static BRITEZA.XTrend.Common.Custom;

namespace BRITEZA.XTrend.GDI
{
    public class JStyleChart : BRITEZA.XTrend.Controls.JUserControl
    {

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Rebuilds the cache at the new size; Draw skips the work while width or height is
            // zero.
            Draw();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            try
            {
                base.OnPaint(e);
            }
            catch (System.InvalidOperationException)
            {
                // After an InvalidOperationException the paint is retried once; if it fails again
                // this paint is skipped.
                try
                {
                    base.OnPaint(e);
                }
                catch (System.InvalidOperationException)
                {
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same single retry on InvalidOperationException as OnPaint.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            try
            {
                base.OnPaintBackground(e);
            }
            catch (System.InvalidOperationException)
            {
                try
                {
                    base.OnPaintBackground(e);
                }
                catch (System.InvalidOperationException)
                {
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private Image cacheImage = null;
        public virtual void Draw()
        {
            // Calls from other threads are marshalled with Invoke, so the bitmap and
            // BackgroundImage are only touched on the thread that owns the control.
            if (this.InvokeRequired)
            {
                this.Invoke(new DrawDelegate(Draw));
            }
            else
            {
                if (this.Width > 0 && this.Height > 0)
                {
                    if (cacheImage == null)
                    {
                        cacheImage = new Bitmap(this.Width, this.Height);
                    }
                    else
                    {
                        // The cache is reused while the size matches and replaced otherwise, so it
                        // always has the control's size when drawn into.
                        if (!cacheImage.Size.Equals(this.Size))
                        {
                            cacheImage.Dispose();
                            cacheImage = new Bitmap(this.Width, this.Height);
                        }
                    }
                    OnDrawToBitmap((Bitmap)cacheImage);


                    if (this.BackgroundImage != null)
                        this.BackgroundImage.Dispose();

                    // BackgroundImage is a separate clone; the cache stays free of overlays and
                    // serves as the clean base for DrawActiveObjects.
                    this.BackgroundImage = (Image)(cacheImage.Clone());

                    DrawActiveObjects();
                }
            }
        }
        private delegate void DrawDelegate();
        private bool retryingActiveObjects = false;
        public void DrawActiveObjects()
        {
            try
            {
                // Before the first Draw there is no BackgroundImage and nothing is drawn.
                if (this.BackgroundImage != null)
                {
                    using (Graphics g = Graphics.FromImage(this.BackgroundImage))
                    {
                        // Restoring the clean cache erases the previous overlay before the new one
                        // is drawn.
                        g.DrawImage(cacheImage, 0, 0);
                        OnDrawActiveObjects(g);
                    }

                    // Painted straight onto the control instead of waiting for a paint message, so
                    // overlays follow the mouse at once.
                    using (Graphics g = this.CreateGraphics())
                    {
                        g.DrawImage(this.BackgroundImage, 0, 0);
                    }
                }
            }
            catch (System.InvalidOperationException)
            {
                // The flag allows one retry: an InvalidOperationException inside the retry is
                // caught here without calling again.
                if (!retryingActiveObjects)
                {
                    retryingActiveObjects = true;
                    try
                    {
                        this.DrawActiveObjects();
                    }
                    finally
                    {
                        retryingActiveObjects = false;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        public virtual void Draw(float x, float y, float wScale, float hScale, System.Drawing.Graphics g)
        {
            // Bounds scale the control's size: a 400 by 300 control with both scales 0.5 gives a
            // 200 by 150 area at x, y.
            RectangleF bounds = new RectangleF(x, y, this.Width * wScale, this.Height * hScale);
            this.OnPrinting(bounds, g);
        }

        protected override void OnDrawToBitmap(Bitmap bmp)
        {
            using (Graphics g = Graphics.FromImage(bmp))
            {
                OnDrawBackground(g);
                OnDraw(g.VisibleClipBounds, g);
            }
        }

        protected virtual void OnDrawBackground(Graphics g)
        {
            g.Clear(BRITEZA.XTrend.Common.Custom.Style.BackColor);
        }

        protected virtual void OnDraw(RectangleF bounds, Graphics g)
        {
        }

        protected virtual void OnDrawActiveObjects(Graphics g)
        {
        }

        protected override void OnPrinting(RectangleF bounds, Graphics g)
        {
            using (Brush b = new SolidBrush(BRITEZA.XTrend.Common.Custom.Style.BackColor))
            {
                g.FillRectangle(b, bounds);
            }

            OnDraw(bounds, g);
        }
        #region Component Designer generated code

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Taking focus on mouse entry lets key handlers, such as Escape in subclasses, receive
            // keys without a click.
            this.Focus();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // JStyleChart
            // 
            this.Name = "JStyleChart";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
