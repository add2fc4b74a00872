/*
 * Holds the center and four arm endpoints of a plus-shaped mark, each arm ending half the cross
 * size from the center along one axis.
 */
namespace evsazaCreator
{
    class Cross
    {
        public MyPoint up;
        public MyPoint down;
        public MyPoint left;
        public MyPoint right;
        public MyPoint center;
        public int crs; //cross size
        
        public Cross(MyPoint center,int crs)
        {
            this.center = center;
            this.crs = crs;
            // crs / 2 is integer division, so a cross size of 5 gives arms of 2 units.
            this.left = new MyPoint(center.X - (crs / 2), center.Y);
            this.right = new MyPoint(center.X + (crs / 2), center.Y);
            this.up = new MyPoint(center.X, center.Y + (crs / 2));
            this.down = new MyPoint(center.X, center.Y - (crs / 2));
        }




        
    }
}
