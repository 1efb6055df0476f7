// Stand-in for NGUI's UISpriteAnimation (global namespace): plays the frames of its sprite's atlas
// whose names start with namePrefix. The atlases are art and absent, so there are no frames to show:
// it keeps its playing state only.
using UnityEngine;

public class UISpriteAnimation : MonoBehaviour
{
    public bool isPlaying { get; private set; } = true;

    public void Play()
    {
        this.isPlaying = true;
    }

    public void Pause()
    {
        this.isPlaying = false;
    }

    public void ResetToBeginning()
    {
        this.isPlaying = true;
    }
}
