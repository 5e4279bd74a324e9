/*
 * Read-only grid: dimensions, positioned entries and a column-then-row indexer, on top of a
 * read-only collection.
 */
using System.Collections;
using System.Collections.Generic;

namespace Telvovel.velraLor.DataStructures
{
    public interface IReadonlyGridCollection<T> : IReadOnlyCollection<T>
    {
        int ColumnCount { get; }
        int RowCount { get; }
        IEnumerable<IGridCollectionEntry<T>> Entries { get; }
        T this[int column, int row] { get; }
    }
}
