// Not a Unity API: lets the tests stand for a new run of the player (PlayerPrefs.Reload), and the
// terminal of the Launcher touch the screen (Input.Touch).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]
[assembly: InternalsVisibleTo("Launcher")]
