// Stand-in for PathologicalGames' PoolManager: the spawn pools of the loaded scene by name.
using System.Collections.Generic;

namespace PathologicalGames
{
	public static class PoolManager
	{
		public static Dictionary<string, SpawnPool> Pools = new Dictionary<string, SpawnPool>();
	}
}
