/*
 * Grid node for the wave search: it keeps its two indices, a wall flag that starts set until
 * setFreeState clears it, and the distance and parent link the search writes, with way -1 meaning
 * not reached; Copy carries all four into a new cell.
 */
using System;
using Modules;


public class Cell {
	private int _i;
	private int _j;
	private Boolean _isWall = true;

	public Cell parent;
	public int way = -1;


	public Cell(int _i, int _j)
	{
		this._i = _i;
		this._j = _j;
	}

	public int i
	{
		get
		{
			return _i;
		}
	}

	public int j
	{
		get
		{
			return _j;
		}
	}

	public Boolean isWall
	{
		get
		{
			return _isWall;
		}
	}

	private Point point
	{
		get
		{
			return new Point(_i, _j);
		}
	}

	public bool close
	{
		get
		{
			return this.isWall;
		}
	}

	public static Cell Copy(Cell _cell)
	{
		return new Cell(_cell.i, _cell.j)
		       {
		       	_isWall = _cell.isWall,
				way = _cell.way,
				parent = _cell.parent
		       };
	}

	public void setFreeState()
	{
		_isWall = false;
	}

    public void setWallState()
    {
        this._isWall = true;
    }
}
