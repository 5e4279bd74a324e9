/*
 * Holds an application identifier and data version as a mutable pair that COM callers can use. Two
 * specifications are equal when both strings match, whatever IReadOnlyDataSpecification class
 * holds the other pair, and CopyFrom overwrites both values in place.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ProjectDataStorage;

[Guid("8BD5A98E-0D1F-423E-A8CA-AC3670C4F7C2")]
[ClassInterface(ClassInterfaceType.AutoDual)]
[ComVisible(true)]
public class DataSpecification : IReadOnlyDataSpecification, IEquatable<IReadOnlyDataSpecification> {
	/// <summary>
	/// There is no initializer, so both values stay null until they are set.
	/// </summary>
	private string applicationIdentifier;

	private string applicationDataVersion;

	public string ApplicationIdentifier {
		get {
			return applicationIdentifier;
		}
		set {
			applicationIdentifier = value;
		}
	}

	public string ApplicationDataVersion {
		get {
			return applicationDataVersion;
		}
		set {
			applicationDataVersion = value;
		}
	}

	public override bool Equals(object obj) {
		// Any IReadOnlyDataSpecification implementation can compare equal, not only this class.
		return obj is IReadOnlyDataSpecification other && Equals(other);
	}

	/// <summary>
	/// Overwrites this instance rather than replacing it, so every holder of the reference sees the
	/// new values.
	/// </summary>
	public void CopyFrom(IReadOnlyDataSpecification other) {
		ApplicationIdentifier = other.ApplicationIdentifier;
		ApplicationDataVersion = other.ApplicationDataVersion;
	}

	[ComVisible(false)]
	public bool Equals(IReadOnlyDataSpecification other) {
		// String == is ordinal and case-sensitive, so "A" and "a" differ, while two null values
		// compare equal.
		return other != null && ApplicationIdentifier == other.ApplicationIdentifier && ApplicationDataVersion == other.ApplicationDataVersion;
	}

	/// <summary>
	/// Uses the same two fields as Equals so hashing stays consistent with it.
	/// </summary>
	public override int GetHashCode() {
		return HashCode.Combine(ApplicationIdentifier, ApplicationDataVersion);
	}

	public override string ToString() {
		return ApplicationIdentifier + "--" + ApplicationDataVersion;
	}
}
