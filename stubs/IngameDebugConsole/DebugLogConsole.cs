// Stand-in for the In-game Debug Console plug-in (IngameDebugConsole): keeps the commands registered
// with it; the player shows no console to type them in.
using System.Collections.Generic;

namespace IngameDebugConsole
{
    public static class DebugLogConsole
    {
        private static readonly Dictionary<string, (string description, string methodName, object instance)> commands =
                new Dictionary<string, (string, string, object)>();

        public static void AddCommandInstance(string command, string description, string methodName, object instance)
        {
            commands[command] = (description, methodName, instance);
        }
    }
}
