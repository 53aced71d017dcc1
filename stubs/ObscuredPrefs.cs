// Replaces the Anti-Cheat Toolkit (CodeStage.AntiCheat) and UnityEncryption that UseRedPotion imports: ObscuredPrefs keeps
// its ints in memory only, never in playerprefs.txt. A purchase such as "ChemistPack" answers unpaid (0) unless a test sets it.
using System.Collections.Generic;

namespace CodeStage.AntiCheat.Storage
{
    public static class ObscuredPrefs
    {
        static readonly Dictionary<string, int> store = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return store.TryGetValue(key, out int value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            store[key] = value;
        }
    }
}

namespace CodeStage.AntiCheat.ObscuredTypes { }
namespace CodeStage.AntiCheat.Detectors { }
namespace CodeStage.AntiCheat.Common { }
namespace CodeStage.AntiCheat.Utils { }
namespace UnityEncryption { }
