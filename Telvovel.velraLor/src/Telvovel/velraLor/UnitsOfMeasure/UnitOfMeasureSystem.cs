/*
 * COM-visible choice between English and metric units; English is zero and metric is one.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.UnitsOfMeasure
{
    [Guid("00C1ED0D-DB26-4717-910D-8E30DF07303A"), ComVisible(true)]

    public enum UnitOfMeasureSystem
    {
        UNITS_IN_ENGLISH, UNITS_IN_METRIC
    }
}
