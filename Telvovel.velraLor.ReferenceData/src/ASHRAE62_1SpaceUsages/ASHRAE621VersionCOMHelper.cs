/*
 * Exposes the 62.1 version list and version descriptions to COM clients by passing both calls
 * straight to the static Versions class.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Telvovel.velraLor.ReferenceData.ASHRAE62_1SpaceUsages
{
    [System.Runtime.InteropServices.ComVisible(true)]
    [System.Runtime.InteropServices.Guid("012B7A9A-BDA2-40B4-BBE8-AA89F6587CD8")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ASHRAE621VersionCOMHelper
    {
        /// <summary>
        /// Returns the non-generic IEnumerable view so COM callers can enumerate it without
        /// generics.
        /// </summary>
        public IEnumerable AllVersions()
        {
            return Versions.AllVersions;
        }

        public string Description(VersionOf62_1 v)
        {
            return Versions.Description(v);
        }
    }
}
