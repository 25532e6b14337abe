// Stand-in for SharpDxf's LINE entity: a straight segment between two points.
namespace SharpDxf.Entities
{
    public class Line
    {
        public Vector3 StartPoint;
        public Vector3 EndPoint;

        public Line(Vector3 pStartPoint, Vector3 pEndPoint)
        {
            StartPoint = pStartPoint;
            EndPoint = pEndPoint;
        }
    }
}
