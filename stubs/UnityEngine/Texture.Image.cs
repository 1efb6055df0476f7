// Stand-in for UnityEngine.Texture2D and Material (Unity engine), image data and texture tiling:
// a loaded PNG gives the texture its size; nothing is decoded or drawn.
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Texture2D
    {
        /// <summary>Takes PNG or JPEG data; a PNG's header sets the size. False for other data.</summary>
        public bool LoadImage(byte[] data)
        {
            bool png = data != null && data.Length >= 24 && data[0] == 0x89 && data[1] == 'P' && data[2] == 'N' && data[3] == 'G';
            bool jpeg = data != null && data.Length >= 3 && data[0] == 0xFF && data[1] == 0xD8 && data[2] == 0xFF;
            if (png)
            {
                this.width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
                this.height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            }
            return png || jpeg;
        }
    }

    public partial class Material
    {
        private readonly Dictionary<string, Vector2> textureScales = new Dictionary<string, Vector2>();

        public void SetTextureScale(string name, Vector2 value)
        {
            this.textureScales[name] = value;
        }
    }
}
