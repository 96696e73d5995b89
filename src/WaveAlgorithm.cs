/*
 * Finds the first step of a shortest four-way path between two grid cells by breadth-first waves
 * on a private copy of the level grid. Each search call clears the distances, marks the start 0,
 * and expands one layer per recursive call. Each newly reached cell gets its parent's distance
 * plus one and a parent link, until the target is among the new cells. The parent chain is then
 * walked back to the cell next to the start, which is returned; if the wave runs out first, the
 * result is null.
 */
using UnityEngine;
using System.Collections;
using Modules;

public class WaveAlgorithm : MonoBehaviour {
    private Cell[,] cells;
    private int iNeed;
    private int jNeed;

    private int countCellSearching = 0;
    private bool searchingComplete = false;

    private int countInWidth = 10;
    private int countInHeight = 10;

    private Point targetCell;

    private Cell resultNextCell;

    public WaveAlgorithm () {
       
    }

    void Start () {
        this.initCells();
    }

    private void initCells () {
        this.countInWidth = LevelGenerator.GetWidth();
        this.countInHeight = LevelGenerator.GetHeight();
        var _cells = LevelGenerator.GetCells();
        this.cells = new Cell[this.countInWidth, this.countInHeight];
        for (int i = 0; i < this.countInWidth; i++) {
            for (int j = 0; j < this.countInHeight; j++) {
                // Copies keep the search's distance and parent writes out of the generator's
                // cells.
                this.cells[i, j] = Cell.Copy(_cells[i, j]);
            }
        }
    }

    public Cell search (Point currentCell, Point needCell) {
        this.targetCell = needCell;
        this.searchingComplete = false;
        // A rival enabled during play searches before this component's Start has run.
        if (this.cells == null) {
            this.initCells();
        }

        // Distances and parents left from the previous call would make cells look already reached.
        this.clearCells();
        // Cells are indexed [x, z]. A start equal to the target is never among the newly reached
        // cells, so that search returns null.
        this.cells[currentCell.x, currentCell.z].way = 0;

        this.iNeed = needCell.x;
        this.jNeed = needCell.z;

        this.resultNextCell = null;

        ArrayList idsForWaveArr = new ArrayList ();
        idsForWaveArr.Add (currentCell);
        this.search (idsForWaveArr);

        return resultNextCell;
    }

    private void clearCells () {
        for (int i = 0; i < this.countInWidth; i++) {
            for (int j = 0; j < this.countInHeight; j++) {
                this.cells[i, j].way = -1;
                this.cells[i, j].parent = null;
            }
        }
    }

    private void renderingWay (Cell currentCell) {
        Cell _cell = currentCell;

        if (_cell.parent == null) {
            resultNextCell = _cell;
        }
        
        // Example: for start S and path S, A, B, T, the walk passes T, B and A, each with a
        // parent, and stops at S, so A is returned.
        for (; _cell != null; _cell = _cell.parent) {
            if (_cell.parent != null) {
               resultNextCell = _cell;
            }
        }
    }

    private void search (ArrayList idsForWaveArr) {
        if (this.searchingComplete)
            return;
        
        this.countCellSearching++;

        var neighboringCells = selectNeighboringCells (idsForWaveArr);
        var needCells = isNeedCells (ref neighboringCells);
        // The whole new layer is checked before expanding, so the target is caught at its shortest
        // distance.
        if (needCells != null) {
            this.searchingComplete = true;
            renderingWay (needCells);
        } else {
            if (neighboringCells.Count != 0) {
                searchNeighboringCells (neighboringCells);
            }
        }
    }

    private void searchNeighboringCells (ArrayList neighboringCells) {
        ArrayList idsForWaveArr = new ArrayList ();
        foreach (Cell item in neighboringCells) {
            idsForWaveArr.Add(new Point(item.i, item.j));
        }
        search (idsForWaveArr);
    }

    private Cell isNeedCells (ref ArrayList neighboringCells) {
        foreach (Cell item in neighboringCells) {
            if (item == this.cells[this.iNeed, this.jNeed]) {
                return item;
            }
        }

        return null;
    }

    private void calculateWay (Cell parentCell, ref ArrayList neighboringCells, int beginIndex) {
        for (int j = beginIndex; j != neighboringCells.Count; j++) {
            Cell cell = (Cell) neighboringCells[j];
            if (cell.way == -1)  {
                cell.way = parentCell.way + 1;
                cell.parent = parentCell;
            } else {
                // A cell already numbered, in an earlier layer or by an earlier parent in this
                // layer, leaves the list. The first parent's number and link stand, and the next
                // layer holds only new cells.
                neighboringCells.Remove(cell);
                j--;
            }
        }
    }

    private ArrayList selectNeighboringCells (ArrayList idsForWaveArr) {
        ArrayList neighboringCells = new ArrayList ();
        foreach (Point baseItem in idsForWaveArr) {
            int x = baseItem.x;
            int z = baseItem.z;

            // Only entries from this index on belong to the current base cell, so calculateWay
            // numbers just those.
            int beginIndex = neighboringCells.Count;
            
            // The order z-1, x+1, z+1, x-1 decides which parent a cell gets when two cells reach
            // it in the same layer.
            if (this.isCell (x, z - 1)) {
                neighboringCells.Add (cells[x, z - 1]);
            }
            if (this.isCell (x + 1, z)) {
                neighboringCells.Add (cells[x + 1, z]);
            }
            if (this.isCell (x, z + 1)) {
                neighboringCells.Add (cells[x, z + 1]);
            }
            if (this.isCell (x - 1, z)) {
                neighboringCells.Add (cells[x - 1, z]);
            }

            calculateWay (this.cells[x, z], ref neighboringCells, beginIndex);
        }
        return neighboringCells;
    }

    private bool isCell (int i, int j) {
        if (i >= 0 && j >= 0 && i < this.countInWidth && j < this.countInHeight) {
            // The target may be a wall and still be entered, so a closed cell holding the goal is
            // reachable.
            if (this.cells[i, j].close == false || (i == this.targetCell.x && j == this.targetCell.z))
                return true;
        }
        return false;
    }
}
