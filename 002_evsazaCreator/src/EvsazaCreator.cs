using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Threading.Tasks;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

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
            Methods bcm = new Methods(xmin, ymin, xmax, ymax, gridsize, mapForDrawing.Width, crs, font, pad, direction);

            List<MyPoint> xpoints = bcm.getXpoints();
            List<MyPoint> ypoints = bcm.getYpoints();
            List<MyPoint> innerPoints = bcm.getInnerPoints();

            List<MyPoint> xpointsPixels = bcm.listToPixel(xpoints);
            List<MyPoint> ypointsPixels = bcm.listToPixel(ypoints);
            List<MyPoint> innerPointsPixels = bcm.listToPixel(innerPoints);
            List<Cross> crosses= bcm.getCrosses(innerPointsPixels);


            int width = mapForDrawing.Width;
            int height = mapForDrawing.Height;
            int wantHeight = (int)((ymax-ymin)/(xmax-xmin)*width);
            // Allows one pixel of rounding slack. For an extent of 1000 by 500 and a width of 800,
            // wantHeight is 400, so heights from 399 to 401 pass.
            int test = Math.Abs(mapForDrawing.Height - wantHeight);
            if(test>1)
            {
                string temp = ": map pixel height deviates from specifications" +
                      "\nExpected pixels: " + wantHeight + " Found: " + mapForDrawing.Height;
                throw new ArgumentException(TAG + temp);
            }
            // Ticks and labels use the height derived from the extent, not the bitmap's own
            // height, so the frame and the Methods pixel mapping stay consistent.
            height=(int)((ymax-ymin)/(xmax-xmin)*width);
            Bitmap myBitmap = new Bitmap(bcm.Offset+width, bcm.Offset+height);
            //add borders
            Graphics gfx = Graphics.FromImage(myBitmap);
            Pen pen = new Pen(Brushes.Black, 2.0f);
            // The map goes to the right of the left margin and leaves the bottom margin empty for
            // x labels. Its own size is given so that its resolution does not scale it.
            gfx.DrawImage(mapForDrawing, bcm.Offset, 0, mapForDrawing.Width, mapForDrawing.Height);
            gfx.SmoothingMode = SmoothingMode.HighQuality;
            gfx.InterpolationMode = InterpolationMode.HighQualityBicubic;
            Rectangle rect = new Rectangle(bcm.Offset, 0, width, height);
            gfx.DrawRectangle(pen, rect);
            

            
            //external points
            foreach (MyPoint temp in xpointsPixels)
            {
                MyPoint p = temp;
                // X ticks start on the bottom frame edge, because toPixel maps their ymin Y values
                // to pixelHeight, and they rise crs pixels into the map.
                Point a = new Point((int)p.X, (int)p.Y);
                Point b = new Point((int)p.X, ((int)p.Y) - crs);
                gfx.DrawLine(pen, a, b);
            }
            foreach (MyPoint temp in ypointsPixels)
            {
                MyPoint p = temp;
                // Y ticks start on the left frame edge, because an xmin X maps to Offset, and they
                // extend crs pixels right into the map.
                Point a = new Point((int)p.X, (int)p.Y);
                Point b = new Point((int)p.X + crs, (int)p.Y);
                gfx.DrawLine(pen, a, b);
            }
            //inner points
            foreach (Cross temp in crosses)
            {
                Point a = new Point((int)temp.left.X, (int)temp.left.Y);
                Point b = new Point((int)temp.right.X, (int)temp.right.Y);
                Point c = new Point((int)temp.up.X, (int)temp.up.Y);
                Point d = new Point((int)temp.down.X, (int)temp.down.Y);
                gfx.DrawLine(pen, c, d);
                gfx.DrawLine(pen, a, b);
            }

            //text
            if (direction == TextDirection.Parallel)//text parallel to axis
            {
                //xpoints
                foreach (MyPoint temp in xpointsPixels)
                {
                    var point = temp;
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
                foreach (var temp in ypointsPixels)
                {
                    var point = (MyPoint)temp;
                    var index = ypointsPixels.IndexOf(point);
                    var text = ypoints[index].Ys;
                    SizeF textSize = gfx.MeasureString(text, font);
                    //move point to match text
                    point.X -= ((float)textSize.Height / 2) + pad;
                    point.Y += (float)textSize.Width / 2;
                    // Stops the top of the rotated text from going above the image.
                    if (point.Y - textSize.Width < 0) point.Y = (float)textSize.Width;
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
                foreach (var temp in xpointsPixels)
                {
                    var point = (MyPoint)temp;
                    var index = xpointsPixels.IndexOf(point);
                    var text = xpoints[index].Xs;
                    var textSize = (SizeF)gfx.MeasureString(text, font);
                    // The rotated x label is centered on the tick, and its bottom sits a full text
                    // length below the frame.
                    point.X -= (float)textSize.Height / 2;
                    point.Y += (float)textSize.Width;
                    var gfxState = gfx.Save();
                    gfx.ResetTransform();
                    gfx.RotateTransform(-90);
                    gfx.TranslateTransform(point.X, point.Y, MatrixOrder.Append);
                    gfx.DrawString(text, font, Brushes.Black, 0, 0);
                    gfx.Restore(gfxState);
                }
                foreach (var temp in ypointsPixels)
                {
                    var point = (MyPoint)temp;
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
