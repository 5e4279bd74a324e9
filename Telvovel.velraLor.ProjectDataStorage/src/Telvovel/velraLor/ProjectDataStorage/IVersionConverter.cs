/*
 * Declares a COM-visible dual interface for converting data into the specification returned by
 * DestDataSpecification, with CanConvert as a test and progress reported through an event with
 * plain EventArgs.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ProjectDataStorage;

//-------------------------------------------------------------------------------

[Guid("7FCDAA50-F803-4AE5-BAA6-E42BF632AB60")]
[InterfaceType(ComInterfaceType.InterfaceIsDual)]
[ComVisible(true)]
public interface IVersionConverter
{ // IVersionConverter.

  IReadOnlyDataSpecification DestDataSpecification { get; }

  event EventHandler<EventArgs> ProgressReport;

  bool CanConvert(
      IReadOnlyDataSpecification other);

  /// <summary>
  /// Source and destination are given as file path strings, not as streams.
  /// </summary>
  void Convert(
      string sourceFilespec,
      string destFilespec);

} // IVersionConverter.

//===============================================================================
