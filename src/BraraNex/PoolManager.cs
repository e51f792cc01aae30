using System.Collections.Generic;
using UnityEngine;

namespace BraraNex
{
	/// <summary>
	/// Object pools keyed by prefab name. Spawned objects get renamed by the game, so the pool each
	/// instance belongs to is remembered by the instance itself.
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

			GameObject go = null;
			while (go == null && free.Count > 0)
			{
				// Instances destroyed with their scene are skipped.
				go = free[free.Count - 1];
				free.RemoveAt(free.Count - 1);
			}

			if (go == null)
			{
				GameObject prefab = FindPrefab(name);
				if (prefab == null)
				{
					Debug.LogError("PoolManager: no prefab named " + name);
					return null;
				}
				go = Instantiate(prefab, transform);
				m_PoolNames[go] = name;
			}

			go.SetActive(true);
			return go;
		}

		public void Remove(GameObject go)
		{
			if (go == null)
			{
				return;
			}

			string name;
			if (!m_PoolNames.TryGetValue(go, out name))
			{
				// Not spawned by this pool.
				Destroy(go);
				return;
			}

			go.SetActive(false);
			go.transform.SetParent(transform);
			// A second Remove of the same instance must not hand it out twice.
			List<GameObject> free = m_Pools[name];
			if (!free.Contains(go))
			{
				free.Add(go);
			}
		}

		private GameObject FindPrefab(string name)
		{
			for (int i = 0; i < m_Prefabs.Length; i++)
			{
				if (m_Prefabs[i] != null && m_Prefabs[i].name == name)
				{
					return m_Prefabs[i];
				}
			}
			return null;
		}
	}
}
