using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace evsazaCreator
{
    public enum TextDirection{Parallel=1,Vertical}

    public class EvsazaCreator
    {
        private const int PIXEL_DEVIATION = 4;
        private const string TAG = "EvsazaCreator";

        /// <summary>
        /// Returns a new bitmap with a label margin of Offset pixels on the left and bottom. The
        /// input map is drawn unscaled at (Offset, 0).
        /// </summary>
        public Bitmap createEvsaza(float xmin,float ymin,float xmax,float ymax,float gridsize,Bitmap mapForDrawing,int crs,Font font,int pad,TextDirection direction)
        {
            if (mapForDrawing == null) throw new ArgumentException("EvsazaCreator: map object is null");
            GridGeometry grid = new GridGeometry(xmin, ymin, xmax, ymax, gridsize, mapForDrawing.Width, crs, font, pad, direction);

            List<MyPoint> xpoints = grid.getXpoints();
            List<MyPoint> ypoints = grid.getYpoints();
            List<MyPoint> innerPoints = grid.getInnerPoints();

            List<MyPoint> xpointsPixels = grid.listToPixel(xpoints);
            List<MyPoint> ypointsPixels = grid.listToPixel(ypoints);
            List<MyPoint> innerPointsPixels = grid.listToPixel(innerPoints);
            List<Cross> crosses= grid.getCrosses(innerPointsPixels);


            int width = mapForDrawing.Width;
            int height = mapForDrawing.Height;
            int wantHeight = (int)((ymax-ymin)/(xmax-xmin)*width);
            // Allows one pixel of rounding slack. For an extent of 1000 by 500 and a width of 800,
            // wantHeight is 400, so heights from 399 to 401 pass.
            if(Math.Abs(mapForDrawing.Height - wantHeight)>1)
            {
                throw new ArgumentException(TAG + ": map pixel height deviates from specifications" +
                      "\nExpected pixels: " + wantHeight + " Found: " + mapForDrawing.Height);
            }
            // Ticks and labels use the height derived from the extent, not the bitmap's own
            // height, so the frame and the GridGeometry pixel mapping stay consistent.
            height=wantHeight;
            Bitmap myBitmap = new Bitmap(grid.Offset+width, grid.Offset+height);
            //add borders
            Graphics gfx = Graphics.FromImage(myBitmap);
            Pen pen = new Pen(Brushes.Black, 2.0f);
            // The map goes to the right of the left margin and leaves the bottom margin empty for
            // x labels. Its own size is given so that its resolution does not scale it.
            gfx.DrawImage(mapForDrawing, grid.Offset, 0, mapForDrawing.Width, mapForDrawing.Height);
            gfx.SmoothingMode = SmoothingMode.HighQuality;
            gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
            Rectangle rect = new Rectangle(grid.Offset, 0, width, height);
            gfx.DrawRectangle(pen, rect);
            

            
            //external points
            foreach (MyPoint p in xpointsPixels)
            {
                // X ticks start on the bottom frame edge, because toPixel maps their ymin Y values
                // to pixelHeight, and they rise crs pixels into the map.
                Point a = new Point((int)p.X, (int)p.Y);
                Point b = new Point((int)p.X, ((int)p.Y) - crs);
                gfx.DrawLine(pen, a, b);
            }
            foreach (MyPoint p in ypointsPixels)
            {
                // Y ticks start on the left frame edge, because an xmin X maps to Offset, and they
                // extend crs pixels right into the map.
                Point a = new Point((int)p.X, (int)p.Y);
                Point b = new Point((int)p.X + crs, (int)p.Y);
                gfx.DrawLine(pen, a, b);
            }
            //inner points
            foreach (Cross cross in crosses)
            {
                Point a = new Point((int)cross.left.X, (int)cross.left.Y);
                Point b = new Point((int)cross.right.X, (int)cross.right.Y);
                Point c = new Point((int)cross.up.X, (int)cross.up.Y);
                Point d = new Point((int)cross.down.X, (int)cross.down.Y);
                gfx.DrawLine(pen, c, d);
                gfx.DrawLine(pen, a, b);
            }

            //text
            if (direction == TextDirection.Parallel)//text parallel to axis
            {
                //xpoints
                foreach (MyPoint point in xpointsPixels)
                {
                    // IndexOf finds this same object, since MyPoint does not override Equals. That
                    // keeps the pixel list and the value list aligned by position.
                    var index = xpointsPixels.IndexOf(point);
                    var text = xpoints[index].Xs;
                    SizeF textSize = gfx.MeasureString(text, font);
                    //move point to match text
                    var myp = point.AsPoint();
                    // Centers the label horizontally under its tick and places it pad pixels below
                    // the frame.
                    myp.X -= (int)textSize.Width / 2;
                    myp.Y = height + pad;
                    //if text is wider than image it gets cuted off
                    if (myp.X + textSize.Width > myBitmap.Width) myp.X=(int)(myBitmap.Width-textSize.Width);
                    gfx.DrawString(text, font, Brushes.Black, myp.X, myp.Y);
                }
                //ypoints
                foreach (var point in ypointsPixels)
                {
                    var index = ypointsPixels.IndexOf(point);
                    var text = ypoints[index].Ys;
                    SizeF textSize = gfx.MeasureString(text, font);
                    //move point to match text
                    point.X -= (textSize.Height / 2) + pad;
                    point.Y += textSize.Width / 2;
                    // Stops the top of the rotated text from going above the image.
                    if (point.Y - textSize.Width < 0) point.Y = textSize.Width;
                    var gfxState = gfx.Save();
                    gfx.ResetTransform();
                    // The rotation is applied first and the translation is appended, so the text
                    // rotates about its own origin and then moves to the point.
                    gfx.RotateTransform(-90);
                    gfx.TranslateTransform(point.X, point.Y, MatrixOrder.Append);
                    gfx.DrawString(text, font, Brushes.Black, 0, 0);
                    gfx.Restore(gfxState);
                }
            }


            else //if text direction Vertical
            {
                foreach (var point in xpointsPixels)
                {
                    var index = xpointsPixels.IndexOf(point);
                    var text = xpoints[index].Xs;
                    var textSize = gfx.MeasureString(text, font);
                    // The rotated x label is centered on the tick, and its bottom sits a full text
                    // length below the frame.
                    point.X -= textSize.Height / 2;
                    point.Y += textSize.Width;
                    var gfxState = gfx.Save();
                    gfx.ResetTransform();
                    gfx.RotateTransform(-90);
                    gfx.TranslateTransform(point.X, point.Y, MatrixOrder.Append);
                    gfx.DrawString(text, font, Brushes.Black, 0, 0);
                    gfx.Restore(gfxState);
                }
                foreach (var point in ypointsPixels)
                {
                    var index = ypointsPixels.IndexOf(point);
                    var text = ypoints[index].Ys;
                    SizeF textSize = gfx.MeasureString(text, font);
                    //move point to match text
                    var pf = point.AsPoint();
                    // Right-aligns the y label against the frame edge and centers it vertically on
                    // the tick.
                    pf.X -= (int)textSize.Width;
                    pf.Y -= (int)textSize.Height / 2;
                    gfx.DrawString(text, font, Brushes.Black, pf);
                }

            }

            pen.Dispose();
            gfx.Dispose();
            return myBitmap;
        }

    }
}
