/*
 * Holds an identifier and version pair exposed to COM and compares it by value: two instances are
 * equal when both strings match exactly. Hashing and ToString follow the same pair.
 */
using System;
using System.Runtime.InteropServices;

namespace Telvovel.velraLor.ProjectDataStorage;

[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("C364FA7C-9A46-4ED4-859B-CE78B30FEACC")]
[ComVisible(true)]
public class ApplicationVersion {
	private string identifier = "";

	private string version = "";

	public string Identifier {
		get {
			return identifier;
		}
		set {
			identifier = value;
		}
	}

	public string Version {
		get {
			return version;
		}
		set {
			version = value;
		}
	}

	public ApplicationVersion() {
	}

	public ApplicationVersion(string identifier, string version) {
		Identifier = identifier;
		Version = version;
	}

	public ApplicationVersion(ApplicationVersion other) {
		Identifier = other.Identifier;
		Version = other.Version;
	}

	public override bool Equals(object obj) {
		return obj is ApplicationVersion other && other.Identifier == Identifier && other.Version == Version;
	}

	public static bool operator ==(ApplicationVersion a, ApplicationVersion b) {
		// A null left side is equal only to a null right side; otherwise Equals decides, and it
		// returns false for null.
		return a?.Equals(b) ?? ((object)b == null);
	}

	public static bool operator !=(ApplicationVersion a, ApplicationVersion b) {
		return !(a == b);
	}

	public override int GetHashCode() {
		// Equal instances give the same ToString, so they hash alike; for example ("Editor",
		// "2.1") hashes "Editor-2.1".
		return ToString().GetHashCode();
	}

	public override string ToString() {
		return Identifier + "-" + Version;
	}
}
