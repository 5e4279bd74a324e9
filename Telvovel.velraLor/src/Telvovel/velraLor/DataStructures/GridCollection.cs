/*
 * Stores a fixed-size two-dimensional grid in one flat list laid out row by row, so cell (column,
 * row) lives at column + row * ColumnCount. Every cell exists from construction and holds
 * default(T) until it is written, and the size never changes afterwards. The indexer checks bounds
 * and uses that same index. Constructors that take initial data pass it through AddRange, which
 * drops any item whose position falls outside the grid. Entries, rows and columns are rebuilt
 * lazily from the flat list on each enumeration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Telvovel.velraLor.DataStructures
{
    public class GridCollection<T> : IReadonlyGridCollection<T>
    {
        private List<T> entries;

        public GridCollection(int columns, int rows)
        {
            if (columns < 0) throw new ArgumentException("columns must be >= 0");
            if (rows < 0) throw new ArgumentException("rows must be >= 0");
            this.ColumnCount = columns;
            this.RowCount = rows;
            // The list starts with columns * rows default values, so Count is always the full cell
            // count and never grows.
            this.entries = new T[columns * rows].ToList();
        }

        /// <summary>
        /// Copies each of other's cells to the same coordinates here. Cells beyond this grid's size
        /// are dropped, and cells outside other's size keep default(T).
        /// </summary>
        public GridCollection(int columns, int rows, GridCollection<T> other) 
            : this(columns, rows)
        {
            AddRange(other);
        }

        /// <summary>
        /// Lays the items out row by row using this grid's column count, so a GridCollection passed
        /// as a plain IEnumerable is reflowed rather than copied cell for cell.
        /// </summary>
        public GridCollection(int columns, int rows, IEnumerable<T> other)
            : this(columns, rows)
        {
            AddRange(other);
        }

        public GridCollection(GridCollection<T> other)
            : this(other.ColumnCount, other.RowCount)
        {
            AddRange(other);
        }

        public int ColumnCount { get; private set; }
        public int RowCount { get; private set; }

        public IEnumerable<IGridCollectionEntry<T>> Entries
        {
            get { return this.AssignIndexes(this.entries); }
        }


        /// <summary>
        /// Inverts FindIndex: with 3 columns, index 7 becomes column 1, row 2.
        /// </summary>
        private IEnumerable<GridCollectionEntry<T>> AssignIndexes(IEnumerable<T> items)
        {
            return items.Select((item, index) => new GridCollectionEntry<T>(
                index % this.ColumnCount,
                index / this.ColumnCount,
                item));
        }

        private int FindIndex(int column, int row)
        {
            return column + row * this.ColumnCount;
        }
        public T this[int column, int row] 
        {
            get {
                // Without this check FindIndex would wrap: in a 3-column grid, column 3 of row 0
                // gives index 3, which is column 0 of row 1.
                CheckBounds(column, row);
                return this.entries[FindIndex(column, row)];
            }

            set {
                CheckBounds(column, row);
                this.entries[FindIndex(column, row)] = value;
            }
        }



        private void CheckBounds(int column, int row)
        {
            if(column >= this.ColumnCount || column < 0) throw new ArgumentOutOfRangeException($"column {column} out of bounds");
            if(row >= this.RowCount || row < 0) throw new ArgumentOutOfRangeException($"row {row} out of bounds");
        }




        public IEnumerable<IGridCollectionEntry<T>> GetColumn(int column)
        {
            return this.Entries.Where(e=>e.Column == column);
        }


        public IEnumerable<IGridCollectionEntry<T>> GetRow(int row)
        {
            return this.Entries.Where(e => e.Row == row);
        }


        /// <summary>
        /// Groups appear in order of first occurrence in the row-major Entries, so columns come out
        /// from 0 to ColumnCount-1, and each group is rebuilt by a fresh GetColumn scan. A grid
        /// with no rows yields no columns.
        /// </summary>
        public IEnumerable<IEnumerable<IGridCollectionEntry<T>>> Columns
        {
            get
            {
                return this.Entries.GroupBy(e => e.Column)
                    .Select(group =>
                    this.GetColumn(group.Key));
            }
        }


        /// <summary>
        /// Rows come out top to bottom, each one rescanned with GetRow.
        /// </summary>
        public IEnumerable<IEnumerable<IGridCollectionEntry<T>>> Rows
        {
            get
            {
                return this.Entries.GroupBy(e => e.Row) 
                    .Select(group => 
                    this.GetRow(group.Key));
            }
        }


        private void AddRange(GridCollection<T> other)
        {
            var inSpace = WithinBounds(other.Entries);
            this.AddRange(inSpace);
        }



        private void AddRange(IEnumerable<T> other)
        {
            // A grid with no columns has no cell for any item, and AssignIndexes would divide by
            // zero.
            if (this.ColumnCount == 0) return;
            var otherWithIndexes = this.AssignIndexes(other);
            // Only upper bounds are checked, because positions from AssignIndexes are never
            // negative. Example: a 2x2 grid given 5 items places four and drops the fifth, whose
            // index 4 maps to row 2.
            var inSpace = this.WithinBounds(otherWithIndexes);
            this.AddRange(inSpace);
        }



        private IEnumerable<IGridCollectionEntry<T>> WithinBounds(IEnumerable<IGridCollectionEntry<T>> entries)
        {
            return entries.Where(entry =>
            {
                return entry.Column < this.ColumnCount && entry.Row < this.RowCount;
            });
        }


        private void AddRange(IEnumerable<IGridCollectionEntry<T>> items)
        {
            foreach (var item in items)
            {
                this[item.Column, item.Row] = item.Value;
            }
        }


        /// <summary>
        /// Counts every cell, whether it has been written or not.
        /// </summary>
        public int Count
        {
            get { return this.entries.Count; }
        }

        /// <summary>
        /// Unwritten cells hold default(T), so searching for that value also finds them.
        /// </summary>
        public bool Contains(T item)
        {
            return this.entries.Contains(item);
        }

        /// <summary>
        /// Yields the raw values row by row, without coordinates.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            return this.entries.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return this.GetEnumerator();
        }

        public override string ToString()
        {
            return String.Join(Environment.NewLine, this.Entries);
        }
    }
}
