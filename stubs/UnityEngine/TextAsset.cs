// Stand-in for UnityEngine.TextAsset (Unity engine): the text or bytes of a file in a bundle.
using System.Text;

namespace UnityEngine
{
    public partial class TextAsset : Object
    {
        private readonly byte[] data;

        public TextAsset(string text)
        {
            this.data = Encoding.UTF8.GetBytes(text);
        }

        public TextAsset(byte[] data)
        {
            this.data = data;
        }

        public string text => Encoding.UTF8.GetString(this.data);

        public byte[] bytes => this.data;
    }
}
