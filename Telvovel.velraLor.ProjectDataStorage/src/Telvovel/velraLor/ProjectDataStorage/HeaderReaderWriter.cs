/*
 * Reads and writes a header object of any type as header.json in a working folder, using the same
 * Json.NET settings in both directions.
 */
using System.IO;
using Telvovel.velraLor.ProjectDataStorage.Exceptions;
using Newtonsoft.Json;

namespace Telvovel.velraLor.ProjectDataStorage;

internal static class HeaderReaderWriter<HeaderType> {
	public static HeaderType ReadFromJSONStream(Stream headerStream) {
		JsonSerializer jsonSerializer = JsonSerializer.Create(Settings);
		using StreamReader textReader = new StreamReader(headerStream);
		using JsonTextReader reader = new JsonTextReader(textReader);
		// A JSON null literal deserializes to null and is reported as invalid container contents.
		// Disposing the reader also closes headerStream.
		return jsonSerializer.Deserialize<HeaderType>(reader) ?? throw new ContainerContentsInvalid("Could not deserialize header");
	}

	public static HeaderType ReadFromJSON(string workingDir) {
		using FileStream headerStream = new FileStream(Path.Combine(workingDir, HeaderConstants.Filename), FileMode.Open);
		return ReadFromJSONStream(headerStream);
	}

	public static void WriteToJSON(HeaderType header, string workingDir) {
		string path = Path.Combine(workingDir, HeaderConstants.Filename);
		JsonSerializer jsonSerializer = JsonSerializer.Create(Settings);
		using StreamWriter textWriter = File.CreateText(path);
		using JsonTextWriter writer = new JsonTextWriter(textWriter);
		jsonSerializer.Serialize(writer, header);
	}

	/// <summary>
	/// A new settings object is built for each call. An unknown JSON property makes deserialization
	/// throw, and dates are handled as UTC.
	/// </summary>
	private static JsonSerializerSettings Settings {
		get {
			return new JsonSerializerSettings {
				Formatting = Formatting.Indented,
				MissingMemberHandling = MissingMemberHandling.Error,
				DateTimeZoneHandling = DateTimeZoneHandling.Utc,
				DateParseHandling = DateParseHandling.DateTime
			};
		}
	}
}
