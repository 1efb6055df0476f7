// Stand-in for the JPGEncoder Unity script (a JPEG encoder of a Texture2D, not served by any
// registry): encodes the texture as a baseline JPEG at the given quality through StbImageWriteSharp.
// The Texture2D stand-in keeps no pixels, so the picture is the texture's size in mid grey.
using System.IO;
using StbImageWriteSharp;
using UnityEngine;

public class JPGEncoder
{
    private readonly int width;
    private readonly int height;
    private readonly int quality;
    private byte[] bytes;

    public JPGEncoder(Texture2D texture, float quality)
    {
        this.width = Mathf.Max(1, texture.width);
        this.height = Mathf.Max(1, texture.height);
        this.quality = Mathf.Clamp(Mathf.RoundToInt(quality), 1, 100);
    }

    public void doEncoding()
    {
        byte[] pixels = new byte[this.width * this.height * 3];
        for (int i = 0; i < pixels.Length; ++i)
        {
            pixels[i] = 128;
        }
        using (MemoryStream stream = new MemoryStream())
        {
            new ImageWriter().WriteJpg(pixels, this.width, this.height, ColorComponents.RedGreenBlue, stream, this.quality);
            this.bytes = stream.ToArray();
        }
    }

    /// <summary>The JPEG data once doEncoding has run; empty before.</summary>
    public byte[] GetBytes()
    {
        return this.bytes ?? new byte[0];
    }
}
