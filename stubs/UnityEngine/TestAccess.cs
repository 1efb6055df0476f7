// Not a Unity API: lets the tests stand for a new run of the player (PlayerPrefs.Reload).
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Tests")]
