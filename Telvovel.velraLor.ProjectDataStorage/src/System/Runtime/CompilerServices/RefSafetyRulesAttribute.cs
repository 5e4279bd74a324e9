using System;

using SysAttributeTargets = System.AttributeTargets;

namespace System.Runtime.CompilerServices;

//-------------------------------------------------------------------------------

/// <summary>
/// Used by C# compiler to indicate <see langword="ref"/>-safety rules version,
/// which clarifies some rules pertaining to <see langword="ref"/> fields.
/// </summary>
/// <seealso href="https://github.com/dotnet/roslyn/blob/version2/docs/specs/span-safety.md#rules-by-language-version"/>
[AttributeUsage(
    SysAttributeTargets.Module, AllowMultiple=false, Inherited=false)]
internal sealed class RefSafetyRulesAttribute : Attribute
{ // RefSafetyRulesAttribute.

  /// <summary>
  /// Initializes an instance of a
  /// <see cref="RefSafetyRulesAttribute"/>.
  /// </summary>
  /// <param name="a">an arbitrary value.</param>
  public RefSafetyRulesAttribute(
      int a)
  {
    // The compiler supplies this value from the language version it uses; the attribute stores it
    // without checking it, so any integer is accepted. AttributeUsage allows one instance per
    // module and no inheritance.
    Version = a;
  } // RefSafetyRulesAttribute.

  /// <summary>Gets the version of the attribute.</summary>
  public int Version { get; }

} // RefSafetyRulesAttribute.

//===============================================================================
