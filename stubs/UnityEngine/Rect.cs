// Stand-in for UnityEngine.Rect (Unity engine): real values.
namespace UnityEngine
{
    public partial struct Rect
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public Rect(Vector2 position, Vector2 size) : this(position.x, position.y, size.x, size.y)
        {
        }

        public static Rect zero => new Rect(0f, 0f, 0f, 0f);

        public Vector2 position
        {
            get { return new Vector2(this.x, this.y); }
            set { this.x = value.x; this.y = value.y; }
        }

        public Vector2 size
        {
            get { return new Vector2(this.width, this.height); }
            set { this.width = value.x; this.height = value.y; }
        }

        /// <summary>
        /// Read-only here, and so are xMin, yMin, xMax and yMax below; in Unity all of these can
        /// also be set, which moves the rect or one of its edges.
        /// </summary>
        public Vector2 center => new Vector2(this.x + this.width / 2f, this.y + this.height / 2f);

        public float xMin => this.x;
        public float yMin => this.y;
        public float xMax => this.x + this.width;
        public float yMax => this.y + this.height;

        public bool Contains(Vector2 point)
        {
            return point.x >= this.xMin && point.x < this.xMax && point.y >= this.yMin && point.y < this.yMax;
        }

        public bool Overlaps(Rect other)
        {
            return other.xMax > this.xMin && other.xMin < this.xMax && other.yMax > this.yMin && other.yMin < this.yMax;
        }

        public override string ToString() => $"(x:{this.x:F2}, y:{this.y:F2}, width:{this.width:F2}, height:{this.height:F2})";
    }
}
