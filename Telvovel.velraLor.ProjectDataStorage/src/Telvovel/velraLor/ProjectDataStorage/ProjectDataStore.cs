using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ProjectDataStorage;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("56983745-3506-4DFD-87E2-0D8B219A874C")]
[ComVisible(true)]
public partial class ProjectDataStore : IDisposable {}
