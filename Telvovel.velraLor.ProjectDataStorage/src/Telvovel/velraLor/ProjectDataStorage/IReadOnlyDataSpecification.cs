/*
 * Declares a COM-visible dual interface that exposes an application identifier and data version as
 * read-only strings, and inherits typed equality from IEquatable.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ProjectDataStorage;

//-------------------------------------------------------------------------------

[Guid("8BD5A98E-0D1F-423E-A8CA-AC3670C4F7C1")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
[ComVisible(true)]
public interface IReadOnlyDataSpecification :
    IEquatable<IReadOnlyDataSpecification>
{ // IReadOnlyDataSpecification.

  /// <summary>
  /// Kept as a string, so the interface itself implies no numeric ordering of versions.
  /// </summary>
  string ApplicationDataVersion { get; }

  string ApplicationIdentifier { get; }

} // IReadOnlyDataSpecification.

//===============================================================================
