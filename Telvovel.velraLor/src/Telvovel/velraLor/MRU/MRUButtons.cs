/*
 * COM-visible button choices numbered from zero, with None as the first value.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.MRU
{
    [Guid("F5CA19D8-4FC2-4036-B486-3E60A0E7AFC9"), ComVisible(true)]

    public enum MRUButtons
    {
        None, Open, New, Browse, Cancel, Help
    }
}
