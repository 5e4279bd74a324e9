/*
 * Read-only grid cell: zero-based column and row, plus its value.
 */
using System.Dynamic;

namespace Telvovel.velraLor.DataStructures
{
    public interface IGridCollectionEntry<T>
    {
        int Column { get; }
        int Row { get; }
        T Value { get; }
    }
}
