using System.Collections.Generic;
using Modules;
using UnityEngine;

/// <summary>
/// The level's grid: what each cell holds (registered by the level's elements), the moving
/// obstacles, the field's borders, and the cells that thorns may grow on. A cell that holds
/// nothing, or only passable things, is free.
/// </summary>
public class LevelDataController
{
	private static readonly Dictionary<long, List<string>> cells = new Dictionary<long, List<string>>();
	private static readonly List<IGameElement> dynamicalObstacles = new List<IGameElement>();
	private static readonly HashSet<long> grassNotForEnergy = new HashSet<long>();
	private static readonly HashSet<long> exceptionsThorn = new HashSet<long>();
	private static readonly List<Point> freeForThorn = new List<Point>();

	public static float LeftBorder;
	public static float RightBorder;
	public static float TopPointBorder;
	public static float DownPointBorder;

	/// <summary>
	/// What a walker may enter, and what a pushed box may enter.
	/// </summary>
	private static readonly HashSet<string> PASSABLE_WALKER = new HashSet<string>
	{
		GameElementsList.FREE, GameElementsList.GRASS, GameElementsList.GRASS_BLOCK_BOX_MOVING, GameElementsList.COIN,
		GameElementsList.ENERGY, GameElementsList.POWERUP, GameElementsList.RESOURCE, GameElementsList.HEDGE_HIDE,
		GameElementsList.HEDGE_BUTTON, GameElementsList.SAND, GameElementsList.THORNS
	};
	private static readonly HashSet<string> PASSABLE_BOX = new HashSet<string>
	{
		GameElementsList.FREE, GameElementsList.GRASS, GameElementsList.WATER, GameElementsList.MUD,
		GameElementsList.FALL, GameElementsList.HEDGE_HIDE, GameElementsList.HEDGE_BUTTON, GameElementsList.LASER,
		GameElementsList.SAND
	};
	private static readonly HashSet<string> FREE_OR_GRASS = new HashSet<string>
	{
		GameElementsList.FREE, GameElementsList.GRASS, GameElementsList.GRASS_BLOCK_BOX_MOVING
	};

	/// <summary>
	/// Forgets the previous level; the game calls it before a level is built.
	/// </summary>
	internal static void Clear()
	{
		cells.Clear();
		dynamicalObstacles.Clear();
		grassNotForEnergy.Clear();
		exceptionsThorn.Clear();
		freeForThorn.Clear();
		LeftBorder = RightBorder = TopPointBorder = DownPointBorder = 0;
	}

	private static long Key(Point p)
	{
		return ((long)p.x << 32) ^ (uint)p.z;
	}

	private static Point PointOf(long key)
	{
		return new Point((int)(key >> 32), (int)key);
	}

	public static void RegisterCell(Point point, string type)
	{
		if (point == null)
		{
			return;
		}
		List<string> content;
		if (!cells.TryGetValue(Key(point), out content))
		{
			content = new List<string>();
			cells.Add(Key(point), content);
			UpdateBorders(point, cells.Count == 1);
		}
		// A hedge's raised and lowered registrations replace each other.
		if (type == GameElementsList.HEDGE || type == GameElementsList.HEDGE_HIDE)
		{
			content.Remove(type == GameElementsList.HEDGE ? GameElementsList.HEDGE_HIDE : GameElementsList.HEDGE);
		}
		content.Add(type);
	}

	/// <summary>
	/// Takes one registration of that type off the cell; the cell stays part of the field.
	/// </summary>
	public static void SetFreeCell(Point point, string type)
	{
		List<string> content;
		if (point != null && cells.TryGetValue(Key(point), out content))
		{
			content.Remove(type);
		}
	}

	private static void UpdateBorders(Point p, bool first)
	{
		if (first)
		{
			LeftBorder = RightBorder = p.x;
			TopPointBorder = DownPointBorder = p.z;
			return;
		}
		LeftBorder = Mathf.Min(LeftBorder, p.x);
		RightBorder = Mathf.Max(RightBorder, p.x);
		DownPointBorder = Mathf.Min(DownPointBorder, p.z);
		TopPointBorder = Mathf.Max(TopPointBorder, p.z);
	}

	public static void RegisterDynamicalObstacle(IGameElement element)
	{
		if (!dynamicalObstacles.Contains(element))
		{
			dynamicalObstacles.Add(element);
		}
	}

	public static void UnRegisterDynamicalObstacle(IGameElement element)
	{
		dynamicalObstacles.Remove(element);
	}

	public static void RegisterGrassNotForEnergy(Point point)
	{
		grassNotForEnergy.Add(Key(point));
	}

	public static void UnRegisterGrassNotForEnergy(Point point)
	{
		grassNotForEnergy.Remove(Key(point));
	}

	public static bool IsOutField(Point point)
	{
		return point == null || !cells.ContainsKey(Key(point));
	}

	private static bool Only(Point point, HashSet<string> allowed)
	{
		List<string> content;
		if (point == null || !cells.TryGetValue(Key(point), out content))
		{
			return false;
		}
		foreach (string type in content)
		{
			if (!allowed.Contains(type))
			{
				return false;
			}
		}
		return true;
	}

	private static bool OccupiedByObstacle(Point point)
	{
		foreach (IGameElement element in dynamicalObstacles)
		{
			if (element != null && element.gameObject.activeInHierarchy && element.GetPoint() == point)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Whether a pushed box (forBox) or a walker may enter the cell.
	/// </summary>
	public static bool AccessToMovePoint(Point point, bool forBox)
	{
		return Only(point, forBox ? PASSABLE_BOX : PASSABLE_WALKER) && !OccupiedByObstacle(point);
	}

	public static bool IsFreeOrGrassCell(Point point)
	{
		return Only(point, FREE_OR_GRASS);
	}

	/// <summary>
	/// A random empty cell of the field, away from the mower when awayFromMower; its grass must be
	/// cut, and it must not be kept from pickups.
	/// </summary>
	public static Vector3 GetRandomFreePos(bool awayFromMower)
	{
		Point mower = GrassCutter.GetPointGC();
		List<Point> free = new List<Point>();
		foreach (KeyValuePair<long, List<string>> cell in cells)
		{
			Point p = PointOf(cell.Key);
			if (cell.Value.Exists(t => t != GameElementsList.FREE) || grassNotForEnergy.Contains(cell.Key) || OccupiedByObstacle(p))
			{
				continue;
			}
			if (awayFromMower && mower != null && p == mower)
			{
				continue;
			}
			free.Add(p);
		}
		if (free.Count == 0)
		{
			return StartPoint.GetPosition();
		}
		Point chosen = free[Random.Range(0, free.Count)];
		return new Vector3(chosen.x, 0, chosen.z);
	}

	/// <summary>
	/// Gathers the cells thorns may grow on: free or grass cells that are not exceptions.
	/// </summary>
	public static void InitPosForThorn()
	{
		freeForThorn.Clear();
		foreach (long key in cells.Keys)
		{
			Point p = PointOf(key);
			if (!exceptionsThorn.Contains(key) && IsFreeOrGrassCell(p))
			{
				freeForThorn.Add(p);
			}
		}
	}

	public static void RegisterExceptionsThorn(Point point)
	{
		exceptionsThorn.Add(Key(point));
	}

	/// <summary>
	/// Takes a random cell out of the thorn cells; it comes back through ComebackPointFromThron.
	/// </summary>
	public static Vector3 GetRandomFreePosForThorn()
	{
		if (freeForThorn.Count == 0)
		{
			InitPosForThorn();
		}
		if (freeForThorn.Count == 0)
		{
			return StartPoint.GetPosition();
		}
		int index = Random.Range(0, freeForThorn.Count);
		Point p = freeForThorn[index];
		freeForThorn.RemoveAt(index);
		return new Vector3(p.x, 0, p.z);
	}

	public static void ComebackPointFromThron(Point point)
	{
		if (point != null && !freeForThorn.Contains(point))
		{
			freeForThorn.Add(point);
		}
	}
}
