/*
 * Dual COM interface that the store calls back whenever progress is made.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ProjectDataStorage
{
    [ComVisible(true)]
    [Guid("B1C99F84-AA95-41B5-868E-62BAC8FAC263")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IProjectDataStoreProgressReporter
    {
        void ProgressMadeCallback();
    }
}
