// Stand-in for SharpDxf's point type: drawing coordinates X, Y, Z.
namespace SharpDxf
{
    public struct Vector3
    {
        public double X;
        public double Y;
        public double Z;

        public Vector3(double pX, double pY, double pZ)
        {
            X = pX;
            Y = pY;
            Z = pZ;
        }
    }
}
