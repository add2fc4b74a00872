/*
 * Mutable float x,y pair used for both map coordinates and pixel coordinates. It offers conversion
 * to a Cross, label strings for each coordinate and a truncated System.Drawing.Point. Its setters
 * let callers shift points in place, as label placement does.
 */
namespace evsazaCreator
{
    class MyPoint
    {
        private float x;
        private float y;
        #region Constructor
        public MyPoint()
        
        {
            this.x = 0.0f;
            this.y = 0.0f;
        }
        public MyPoint(float x,float y)
        
        {
            this.x = x;
            this.y = y;
        }
       #endregion
        #region Properities
        public float X
        {
            get { return x; }
            set { x = value; }
        }
        public float Y
        {
            get { return y; }
            set { y = value; }
        }
        #endregion
        /// <summary>
        /// Converts native coordinates of Point to pixel coordinates depending on BitMap Size parameters
        /// </summary>
        /// <param name="pixelWidth"></param>
        /// <param name="widthRatio"></param>
        /// <param name="heightRatio"></param>
        /// <param name="lowerLeft"></param>
        /// <returns></returns>
        public MyPoint toPixel(int pixelWidth, float widthRatio, float heightRatio,MyPoint lowerLeft)
        {

            // Scales the offset from lowerLeft by the two ratios, with no y flip and no margin.
            // Example: (150,60) with lowerLeft (100,50) and both ratios 2 gives (100,20).
            var retP = new MyPoint((x - lowerLeft.X) * widthRatio, (y - lowerLeft.Y) * heightRatio);
            return retP;
        }

        public Cross toCross(int crs)
        {
            return new Cross(this,crs);
        }

        public string toString()
        {
            return string.Format("\n{0}, {1}",x,y);
        }
        public string Xs
        {
            // float.ToString uses the current culture, so the decimal separator of grid labels
            // follows the system setting.
            get { return x.ToString(); }
        }
        public string Ys
        {
            get { return y.ToString(); }
        }

        public System.Drawing.Point AsPoint()
        {
            // The int casts truncate toward zero, so 12.9 becomes 12 and -0.5 becomes 0.
            return new System.Drawing.Point((int)x, (int)y);
        }
    }
}
