/*
 * Exposes the 90.1 version list, the lighting-method list and their descriptions to COM by
 * forwarding each call to the static EnergyStdVersions members, with sequences typed as
 * non-generic IEnumerable.
 */
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ReferenceData.ASHRAE90_1SpaceUsages
{ 
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    [Guid("86520B4D-8863-4C0F-B66C-BA6448982E05")]
    public class ASHRAE901VersionCOMHelper
    {
        public System.Collections.IEnumerable AllVersions()        { return EnergyStdVersions.AllVersions; }
        public string Description(VersionOf90_1 v, bool shortDescription = false) {return EnergyStdVersions.Description(v, shortDescription); }
        public System.Collections.IEnumerable AllLightingMethods() { return EnergyStdVersions.AllLightingMethods; }
        public string LightingMethodDescription(LightingMethod m) {return EnergyStdVersions.Description(m); }
    }
}
