/*
 * Names the header entry that is read and written in the container's working folder.
 */
namespace Telvovel.velraLor.ProjectDataStorage;

internal static class HeaderConstants {
	internal static readonly string Filename = "header.json";
}
