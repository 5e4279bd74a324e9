/*
 * Read-only cell exposing separately typed column, row and cell information.
 */
namespace Telvovel.velraLor.DataStructures
{
    public interface IColumnRowCollectionCell<TColInfo, TRowInfo, TCellInfo>
    {
        TColInfo Column { get; }
        TRowInfo Row { get; }
        TCellInfo Cell { get; }

    }
}
