// Stands in for the Unity engine: its value types.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public override string ToString()
        {
            return $"({x:F2}, {y:F2}, {z:F2})";
        }
    }

    public struct Rect
    {
        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float x { get; set; }
        public float y { get; set; }
        public float width { get; set; }
        public float height { get; set; }

        public override string ToString()
        {
            return $"(x:{x:F2}, y:{y:F2}, width:{width:F2}, height:{height:F2})";
        }
    }

    public struct Color
    {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white => new Color(1, 1, 1, 1);

        public static Color black => new Color(0, 0, 0, 1);

        /// <summary>
        /// Compares exactly, field by field, unlike Unity, whose Color == treats nearly equal
        /// colours as equal.
        /// </summary>
        public static bool operator ==(Color left, Color right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Color left, Color right)
        {
            return !left.Equals(right);
        }

        public override bool Equals(object other)
        {
            return other is Color c && c.r == r && c.g == g && c.b == b && c.a == a;
        }

        public override int GetHashCode()
        {
            return (r, g, b, a).GetHashCode();
        }

        public override string ToString()
        {
            return $"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})";
        }
    }
}
