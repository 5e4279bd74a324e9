using System;

namespace Microsoft.CodeAnalysis;

//-------------------------------------------------------------------------------

/// <summary>
/// Indicates that the compiler can emit the attributed type to multiple
/// assemblies.
/// </summary>
internal sealed class EmbeddedAttribute : Attribute
{ // EmbeddedAttribute.

  /// <summary>Creates an instance of <see cref="EmbeddedAttribute"/>.</summary>
  public EmbeddedAttribute()
  {
  } // EmbeddedAttribute.

} // EmbeddedAttribute.

//===============================================================================
