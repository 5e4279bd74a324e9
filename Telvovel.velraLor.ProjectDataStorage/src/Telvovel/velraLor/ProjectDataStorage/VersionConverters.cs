/*
 * COM-visible registry of version converters, kept in registration order. ProjectDataStore asks
 * FindMatch for one step at a time while a project's data specification differs from the
 * application's.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Telvovel.velraLor.ProjectDataStorage.Exceptions;

namespace Telvovel.velraLor.ProjectDataStorage;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("0845BBF4-838C-41A4-BE1A-5AEE055E07BA")]
[ComVisible(true)]
public class VersionConverters {
	private readonly List<IVersionConverter> versionConverters;

	private List<IVersionConverter> Converters => versionConverters;

	/// <summary>
	/// Duplicates are kept, and any exception is rethrown through FormatForVB6.
	/// </summary>
	public void RegisterVersionConverter(IVersionConverter versionConverter) {
		try {
			Converters.Add(versionConverter);
		} catch (Exception ex) {
			throw ExceptionExtensions.FormatForVB6(ex);
		}
	}

	public void UnregisterVersionConverter(IVersionConverter versionConverter) {
		try {
			// Removing a converter that was never registered leaves the list unchanged.
			Converters.Remove(versionConverter);
		} catch (Exception ex) {
			throw ExceptionExtensions.FormatForVB6(ex);
		}
	}

	internal IVersionConverter FindMatch(IReadOnlyDataSpecification sourceDataSpecification) {
		IEnumerable<IVersionConverter> matches = Converters.Where(v => v.CanConvert(sourceDataSpecification));
		if (!matches.Any()) {
			throw new NoConverterFoundException($"There is no converter registered to convert a project from [{sourceDataSpecification}]");
		}
		// When several converters accept the same specification, the earliest registered one wins.
		return matches.First();
	}

	/// <summary>
	/// Unlike FindMatch, this reports a missing match as false instead of throwing.
	/// </summary>
	public bool CanConvert(IReadOnlyDataSpecification sourceDataSpecification) {
		return Converters.Any(v => v.CanConvert(sourceDataSpecification));
	}

	public override string ToString() {
		return string.Join(Environment.NewLine, Converters.Select(v => v.ToString()));
	}

	public VersionConverters() {
		versionConverters = new List<IVersionConverter>();
	}
}
