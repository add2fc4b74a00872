/*
 * Maps a rectangular extent in map units onto a bitmap of a given pixel width, produces the grid
 * values along both axes and their interior intersections, and converts them to pixel points. The
 * constructor validates its inputs first, then derives the pixel height from the extent's aspect
 * ratio and the per-unit scale factors, and finally computes a left margin, Offset, from the
 * measured label text. toPixel shifts every x by that margin and flips y so larger values sit
 * higher. ResizeImage is a standalone helper that uses none of this state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace evsazaCreator
{
    class GridGeometry
    {
        private const string TAG = "BitMapCreator Methods";
        private float xmin;
        private float ymin;
        private float xmax;
        private float ymax;
        private float gridsize;
        private int pixelWidth;
        private int crs;
        private Font font;
        private int pad;//padding for text
        /// <summary>
        /// Pixels per map unit on each axis; toPixel multiplies distances from xmin and ymin by
        /// these.
        /// </summary>
        private float cx;
        private float cy;
        /// <summary>
        /// Width in pixels of the label margin left of the map; toPixel adds it to every x.
        /// </summary>
        private int offset;
        private TextDirection direction;

        #region Properities
        public int Offset
        {
            get { return offset; }
            set { offset = value; }
        }
        #endregion
        private int pixelHeight;
        public GridGeometry(float xmin,float ymin,float xmax,float ymax,float gridsize,int pixelWidth , int crs,Font font, int pad,TextDirection direction)
        {
            this.xmin = xmin;
            this.xmax = xmax;
            this.ymax = ymax;
            this.ymin = ymin;
            this.gridsize = gridsize;
            this.pixelWidth = pixelWidth;
            this.crs = crs;
            this.font = font;
            this.pad = pad;
            this.direction = direction;
            // Validation runs before the divisions below, so xmax - xmin and ymax - ymin are known
            // to be positive there.
            this.testExceptions();
            // Example: extent 0..1000 by 0..500 at width 800 gives pixelHeight 400, and cx and cy
            // are both 0.8.
            this.pixelHeight = (int)((ymax - ymin)/(xmax - xmin) * pixelWidth);
            this.cx = this.pixelWidth / (this.xmax - this.xmin);
            this.cy = this.pixelHeight / (this.ymax - this.ymin);
            // Must come last, because it calls getXpoints, getYpoints and the font, pad and
            // direction fields.
            this.setOffset();
        }

        /// <summary>
        /// Throws ArgumentException in case of wrong parameter constellations
        /// </summary>
        private void testExceptions()
        {

            // Only the first failing check is reported. A crs or pad of zero passes, since only
            // negative values are rejected.
            string exceptionText = "";
            if (this.xmin >= this.xmax) 
            {
                exceptionText = "BitMapCreator Methods Error:xmin >= xmax";
            }
            else if (this.ymin >= this.ymax){
                exceptionText = "BitMapCreator Methods Error: ymin >= ymax";
            }
            else if (this.crs < 0){
                exceptionText = "BitMapCreator Methods: size of cross cannot be negative or zero";
            }
            else if (this.pad<0)
            {
                exceptionText = "BitMapCreator Methods: padding cannot be negative or zero";
            }
            else if (this.gridsize <= 0)
            {
                exceptionText = "BitMapCreator Methods: gridsize cannot be negative or zero";
            }
            else if (this.font==null)
            {
                exceptionText = "BitMapCreator Methods: font object is null";
            }
            if (!string.IsNullOrEmpty(exceptionText)) throw new ArgumentException(exceptionText);
        }

        /// <summary>
        /// Converts coordinates of x,y point to coordinates of pixel
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public MyPoint toPixel(MyPoint p)
        {

            // A coordinate equal to the extent's minimum is mapped to the frame edge: x goes to
            // Offset and y goes to pixelHeight. Axis points carry that minimum in their unused
            // coordinate, so they land on the left or bottom edge.
            int x=0;
            int y = 0;
            // Exact float equality with xmin picks the edge case. Example with the extent above
            // and Offset 30: point (250, 100) gives x = 30 + 200 = 230 and y = 400 - 80 = 320. The
            // int casts truncate each distance.
            if (!(p.X==this.xmin))
            {
                x = Offset+(int)((p.X - this.xmin) * cx);
            }
            else
            {
                x = Offset;
            }

            if (!(p.Y==this.ymin))
            {
                // Pixel rows grow downward, so the distance is subtracted from the bottom row to
                // put larger y values higher.
                y = this.pixelHeight - (int)((p.Y - this.ymin) * cy);
            }
            else
            {
                y = this.pixelHeight;
            }
            
            return new MyPoint(x, y);
        }

        public void setOffset()
        {
            // Only the larger of the two maximum values is measured as text, and its string sets
            // the margin. An axis without grid values counts as 0.
            var maxX = this.getXpoints().Select(p => p.X).DefaultIfEmpty().Max();
            var maxY = this.getYpoints().Select(p => p.Y).DefaultIfEmpty().Max();
            var maxString = maxX > maxY ? maxX.ToString() : maxY.ToString();
            // Gives the pixel size of the string drawn in this font.
            var size = TextRenderer.MeasureText(maxString, font);
            // In Vertical mode y labels are drawn unrotated, so their width fills the margin. In
            // Parallel mode they are rotated by -90 degrees, so their height does.
            if (this.direction == TextDirection.Vertical)
            {
                Offset = size.Width + pad;
            }
            else
            {
                Offset = size.Height + pad;
            }
        }

        /// <summary>
        /// Returns list of datapoints with x axis values, all y values are ymin
        /// </summary>
        /// <returns></returns>
        public List<MyPoint> getXpoints()
        {
            List<MyPoint> temp = new List<MyPoint>();
            //convert to float or decimal for different system compability 
            float currentPoint = (float)Math.Ceiling(xmin / gridsize) * gridsize;
            do
            {
                if(currentPoint!=xmin) temp.Add(new MyPoint(currentPoint, ymin));
                currentPoint = currentPoint + gridsize;
            }
            while (currentPoint<xmax);
            return temp;

        }
        public List<MyPoint> getYpoints()
        {
            List<MyPoint> temp = new List<MyPoint>();
            //convert to float or decimal for different system compability 
            float currentPoint = (float)Math.Ceiling(ymin / gridsize) * gridsize;
            do
            {
                // Each y point carries xmin as its X, so toPixel places it on the left frame edge.
                if(currentPoint!=ymin)temp.Add(new MyPoint(xmin, currentPoint));
                currentPoint = currentPoint + gridsize;
            }
            while (currentPoint < ymax);
            return temp;
        }
        public List<MyPoint> getInnerPoints()
        {
            // Repeats the axis sequences of getXpoints and getYpoints without the fixed
            // coordinate, then returns every x,y pair in x-major order. Example: x values 200 and
            // 300 with y value 100 give (200,100) then (300,100).
            List<float> xpoints=new List<float>();
            List<float> ypoints = new List<float>();
            float currentX = (float)Math.Ceiling(xmin / gridsize) * gridsize;
            float currentY = (float)Math.Ceiling(ymin / gridsize) * gridsize;
            do
            {
                if (currentX != xmin) xpoints.Add(currentX);
                currentX = currentX + gridsize;
            }
            while (currentX < xmax);

            do
            {
                if (currentY != ymin) ypoints.Add(currentY);
                currentY = currentY + gridsize;
            }
            while (currentY < ymax);
            List<MyPoint> retList = new List<MyPoint>();
            foreach (var x in xpoints)
            {
                foreach( var y in ypoints)
                {
                    retList.Add(new MyPoint(x, y));
                }
                
            }
            return retList;
        }
        /// <summary>
        /// Creates a cross around each point in pixel
        /// </summary>
        /// <param name="innerPointsPixels"></param>
        /// <returns></returns>
        public List<Cross> getCrosses(List<MyPoint> innerPointsPixels)
        {
            List<Cross> retList = new List<Cross>();
            foreach (var t in innerPointsPixels)
            {
                // Each pixel point becomes the center of a Cross with arms of crs / 2.
                retList.Add(t.toCross(crs));
            }
            return retList;
        }
        /// <summary>
        /// Keeps input order, so index i of the result is the pixel form of index i of the input.
        /// The label drawing pairs pixel points with their source values by this index.
        /// </summary>
        public List<MyPoint> listToPixel(List<MyPoint> pointList)
        {
            List<MyPoint> retList = new List<MyPoint>();
            foreach (MyPoint t in pointList) retList.Add(this.toPixel(t));
            return retList;
        }

        /// <summary>
        /// Draws the whole image scaled into a new bitmap of the given size and copies the source's
        /// DPI. SourceCopy overwrites pixels instead of blending them. The TileFlipXY wrap mode
        /// mirrors edge pixels during bicubic sampling, so borders do not fade toward transparent.
        /// The caller owns the returned bitmap.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new ImageAttributes())
                {
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;
        }

    }
}
