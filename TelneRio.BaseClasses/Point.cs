/*
 * A 2D point whose % operator gives Euclidean distance, used for route costs; points are equal by
 * exact coordinates and ordered by distance from the origin.
 */
using System;
using System.Xml.Serialization;
namespace TelneRio.BaseClasses
{
    public class Point : IEquatable<Point>, IComparable<Point>
    {
        [XmlAttribute]
        public double X { get; set; }
        [XmlAttribute]
        public double Y { get; set; }

        public override string ToString()
        {
            return string.Format("X={0},Y={1}",
                X, Y);
        }
        public static double operator %(Point p1, Point p2)
        {
            var a = p1.X - p2.X;
            var b = p1.Y - p2.Y;

            return Math.Sqrt((a * a) + (b * b)); //Euclidiana
        }

        public double Distancia(Point other)
        {
            return this % other;
        }

        public bool Equals(Point other)
        {
            // Exact floating-point comparison with no tolerance.
            return X == other.X && Y == other.Y;
        }

        public int CompareTo(Point other)
        {
            // Radii are scaled by 100 before rounding, so radii closer than 0.005 compare equal;
            // e.g. this=(3,4), other=(0,1) gives 100-500=-400, so the farther point sorts first.
            var angOther = (other % new Point { X = 0, Y = 0 }) * 100;
            var angThis = (this % new Point { X = 0, Y = 0 }) * 100;

            return Convert.ToInt32(angOther - angThis);
        }
    }
}
