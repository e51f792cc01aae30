using System.Collections.Generic;
using UnityEngine;

namespace BraraNex
{
	/// <summary>
	/// Object pools keyed by prefab name. Spawned objects get renamed by the game, so the pool each
	/// instance belongs to is kept beside it.
	/// </summary>
	public class PoolManager : MonoBehaviour
	{
		public static PoolManager Pool;

		[SerializeField] private GameObject[] m_Prefabs;

		private Dictionary<string, List<GameObject>> m_Pools = new Dictionary<string, List<GameObject>>();
		private Dictionary<GameObject, string> m_PoolNames = new Dictionary<GameObject, string>();

		void Awake()
		{
			Pool = this;
		}

		public GameObject Spawn(string name)
		{
			List<GameObject> free;
			if (!m_Pools.TryGetValue(name, out free))
			{
				free = new List<GameObject>();
				m_Pools.Add(name, free);
			}

			GameObject go;
			if (free.Count > 0)
			{
				go = free[free.Count - 1];
				free.RemoveAt(free.Count - 1);
			}
			else
			{
				go = Instantiate(FindPrefab(name), transform);
				m_PoolNames[go] = name;
			}

			go.SetActive(true);
			return go;
		}

		public void Remove(GameObject go)
		{
			go.SetActive(false);
			go.transform.SetParent(transform);
			// A plat can be removed twice (recycled after its fall, then cleared with the level); it is
			// still handed out once.
			List<GameObject> free = m_Pools[m_PoolNames[go]];
			if (!free.Contains(go))
			{
				free.Add(go);
			}
		}

		private GameObject FindPrefab(string name)
		{
			for (int i = 0; i < m_Prefabs.Length; i++)
			{
				if (m_Prefabs[i].name == name)
				{
					return m_Prefabs[i];
				}
			}
			return null;
		}
	}
}
