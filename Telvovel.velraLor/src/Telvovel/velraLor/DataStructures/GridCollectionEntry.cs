namespace Telvovel.velraLor.DataStructures
{
    /// <summary>
    /// One cell of a GridCollection with its zero-based column and row.
    /// </summary>
    public class GridCollectionEntry<T> : IGridCollectionEntry<T>
    {
        public GridCollectionEntry(int column, int row, T value)
        {
            this.Column = column;
            this.Row = row;
            this.Value = value;
        }

        public int Column { get; }
        public int Row { get; }
        public T Value { get; }

        public override string ToString()
        {
            return $"[{this.Column}, {this.Row}] {this.Value}";
        }
    }
}
