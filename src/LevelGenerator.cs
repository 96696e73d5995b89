/*
 * Builds a width-by-height grid of wall and free cells, then creates an obstacle or grass prefab
 * for each cell under parent. Inner columns are filled at random, and the edge columns, a fixed
 * central block and a few random columns are cleared. correctMap opens walls so free runs connect
 * from column to column, and thinOut then clears walls at a rate set by complexity. The static
 * getters use the instance set in Awake.
 */
using Modules;
using UnityEngine;
using System.Collections.Generic;

public class LevelGenerator : MonoBehaviour
{
	static LevelGenerator instance = null;

	public Transform parent;

	public GameObject grass;
	public GameObject[] obstacles;

	[SerializeField]
	private int width = 30;
	[SerializeField]
	private int height = 11;

	[SerializeField]
	private int numFreeLines = 3;

	/// <summary>
	/// This is the one cell that gets no prefab; it lies inside the fixed free block of columns 13
	/// to 16 and rows 4 to 6, so width and height must be large enough to hold them.
	/// </summary>
	private int freeCellsI = 14, freeCellsJ = 5;
	private int[] grassCellsI = new int[4] { 13, 14, 15, 16 }, grassCellsJ = new int[3] { 4, 5, 6 };

	private Cell[,] cells;

	static bool _InitState;

	public static bool InitState
	{
		get { return _InitState; }
	}

	void Awake()
	{
		instance = this;
		_InitState = true;
	}

	void OnDestroy()
	{
		_InitState = false;
	}

	public static Cell[,] GetCells()
	{
		return instance.cells;
	}

	public static int GetWidth()
	{
		return instance.width;
	}

    public static int GetHeight()
    {
        return instance.height;
    }

	Cell[,] getCells()
	{
		return this.cells;
	}

	int getWidth()
	{
		return this.width;
	}

	int getHeight()
	{
		return this.height;
	}

    float complexity = 0.35f;
	public void init(float complexity)
	{
        this.complexity = complexity;
		initCells();

		// The first and last columns are always fully free.
		setFreeColumn(0);

		for (int i = 1; i < width - 1; i++)
		{
			randomFillColumn(i);
		}

		setFreeColumn(width - 1);
		setFreeCells();
		setFreeLines();

		for (int i = 1; i < width; i++)
		{
			correctMap(i);
		}

		thinOut();

		drawMap();
	}

	void thinOut()
	{
		for (int i = 0; i < width; i++)
		{
			for (int j = 0; j < height; j++)
			{
				// Only walls become free here, so the passages made by correctMap stay open; at
				// the starting complexity of 0.35, about 65% of walls are cleared.
				if (cells[i, j].isWall && Random.value > complexity)
				{
					cells[i, j].setFreeState();
				}
			}
		}
	}

	void setFreeLines()
	{
		List<int> freeColumns = new List<int>();
		List<int> columns = new List<int>();

		if (numFreeLines > width)
			numFreeLines = width;

		for (int i = 0; i < width; i++)
		{
			columns.Add(i);
		}

		for (int i = 0; i < numFreeLines; i++)
		{
			// Picking without replacement from the remaining indices gives distinct columns;
			// numFreeLines is clamped to width first.
			int randomIndex = Random.Range(0, columns.Count);
			freeColumns.Add(columns[randomIndex]);
			columns.RemoveAt(randomIndex);
		}

		for (int i = 0; i < freeColumns.Count; i++)
		{
			int index = freeColumns[i];
			setFreeColumn(index);
		}
	}

	void setFreeColumn(int indexColumn)
	{
		for (int i = 0; i < height; i++)
		{
			cells[indexColumn, i].setFreeState();
		}
	}

	void initCells()
	{
		cells = new Cell[width, height];


		for (int i = 0; i < width; i++)
		{
			for (int j = 0; j < height; j++)
				cells[i, j] = new Cell(i, j);
		}
	}

	void randomFillColumn(int indexColumn)
	{
		var haveFreeState = false;
		for (int i = 0; i < height; i++)
		{
			if (Random.value > 0.5f)
			{
				cells[indexColumn, i].setFreeState();
				haveFreeState = true;
			}
			else
				cells[indexColumn, i].setWallState();
		}

		// A column that came out as all walls gets one random free cell, so every inner column has
		// at least one opening.
		if (haveFreeState == false)
		{
			var randomIndex = Random.Range(0, height);
			cells[indexColumn, randomIndex].setFreeState();
		}
	}

	void correctMap(int indexColumn)
	{
		int prevColumnIindex = indexColumn - 1;
		for (int j = 0; j < height; j++)
		{
			// A free cell facing a wall in this column needs a route. For example, if the previous
			// column is free at rows 2 to 4 and this column is walled at rows 2 to 4, no passage
			// exists, so row 2 here is opened; rows 3 and 4 then find row 2 and stay walls.
			if (!cells[prevColumnIindex, j].isWall && cells[indexColumn, j].isWall)
			{
				bool hasPassage = false;

				List<Cell> neighborCell = getNeighborsFreeCell(prevColumnIindex, j);
				foreach (Cell item in neighborCell)
				{
					if (!cells[indexColumn, item.j].isWall)
					{
						hasPassage = true;
						break;
					}
				}

				if (!hasPassage)
				{
					cells[indexColumn, j].setFreeState();

					for (int k = 1; k < indexColumn; k++)
					{
						correctMap(k);
					}
				}
			}
		}
	}

	List<Cell> getNeighborsFreeCell(int indexColumn, int curIndex)
	{
		List<Cell> listFreeCells = new List<Cell>();

		listFreeCells.Add(cells[indexColumn, curIndex]);

		// Gathers the unbroken vertical run of free cells above and below the starting cell in the
		// same column.
		for (int i = curIndex - 1; i >= 0 && !cells[indexColumn, i].isWall; i--)
		{
			listFreeCells.Add(cells[indexColumn, i]);
		}

		for (int j = curIndex + 1; j < height && !cells[indexColumn, j].isWall; j++)
		{
			listFreeCells.Add(cells[indexColumn, j]);
		}

		return listFreeCells;
	}

	void setFreeCells()
	{
		cells[freeCellsI, freeCellsJ].setFreeState();

		for (int i = 0; i < grassCellsI.Length; i++)
		{
			for (int j = 0; j < grassCellsJ.Length; j++)
			{
				int indexI = grassCellsI[i];
				int indexJ = grassCellsJ[j];

				if (indexI == freeCellsI && indexJ == freeCellsJ)
					continue;

				cells[indexI, indexJ].setFreeState();
			}
		}
	}

	void drawMap()
	{
		for (int i = 0; i < width; i++)
		{
			for (int j = 0; j < height; j++)
			{
				Cell cell = cells[i, j];

				// The fixed free cell gets no prefab at all.
				if (i == freeCellsI && j == freeCellsJ)
					continue;

				GameObject go = null;
				if (cell.isWall)
				{
					go = Instantiate(getObstacle());
				}
				else
				{
					go = Instantiate(grass);
				}

				go.transform.parent = parent;
				// The column index becomes local X and the row index becomes local Z; Y keeps the
				// prefab's own height.
				go.transform.localPosition = new Vector3(i, go.transform.localPosition.y, j);
			}
		}
	}

	GameObject getObstacle()
	{
		// The integer Random.Range excludes its upper bound, so every prefab can be chosen; at
		// least one obstacle must be assigned.
		return obstacles[Random.Range(0, obstacles.Length)];
	}

	bool ContainsInArr(int[] arr, int value)
	{
		for (int i = 0; i < arr.Length; i++)
		{
			if (arr[i].Equals(value))
				return true;
		}

		return false;
	}

	public static Point GetPoint()
	{
		return Point.GetPoint(instance.transform);
	}
}
