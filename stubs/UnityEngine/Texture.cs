// Stand-ins for UnityEngine.Texture, Texture2D, Font and Material (Unity engine): plain state,
// nothing drawn.
namespace UnityEngine
{
    public enum TextureFormat
    {
        ARGB32 = 5,
        RGBA32 = 4,
        RGB24 = 3,
    }

    public partial class Texture : Object
    {
        public virtual int width { get; set; }

        public virtual int height { get; set; }
    }

    public partial class Texture2D : Texture
    {
        public Texture2D(int width, int height)
        {
            this.width = width;
            this.height = height;
        }

        /// <summary>
        /// The format and mip chain arguments are ignored and not stored, while a Unity texture
        /// keeps its format and mipmap count.
        /// </summary>
        public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain) : this(width, height)
        {
        }
    }

    public partial class Font : Object
    {
        public Font()
        {
        }

        public Font(string name)
        {
            this.name = name;
        }
    }

    public partial class Shader : Object
    {
        /// <summary>
        /// Always gives a new shader with the asked name, while Unity's Shader.Find returns null
        /// for a shader it cannot find.
        /// </summary>
        public static Shader Find(string name)
        {
            return new Shader { name = name };
        }
    }

    public partial class Material : Object
    {
        public Shader shader;
        public Color color = Color.white;
        public Texture mainTexture;

        public Material(Shader shader)
        {
            this.shader = shader;
        }

        public Material(Material source)
        {
            this.shader = source.shader;
            this.color = source.color;
            this.mainTexture = source.mainTexture;
        }
    }
}
