/*
 * Header record stored as JSON: the data specification plus a last-modified time.
 */
using System;

namespace Telvovel.velraLor.ProjectDataStorage;

public class HeaderData {
	private DataSpecification dataSpecification;

	private DateTime lastModified;

	public DataSpecification DataSpecification {
		get {
			return dataSpecification;
		}
		set {
			dataSpecification = value;
		}
	}

	public DateTime LastModified {
		get {
			return lastModified;
		}
		set {
			lastModified = value;
		}
	}

	public override string ToString() {
		return $"(ApplicationIdentifier, ApplicationVersion, Last Modified) = ({DataSpecification}, {LastModified})";
	}

	/// <summary>
	/// Starts with an empty specification, so DataSpecification is not null before deserialization
	/// fills it.
	/// </summary>
	public HeaderData() {
		dataSpecification = new DataSpecification();
	}
}
