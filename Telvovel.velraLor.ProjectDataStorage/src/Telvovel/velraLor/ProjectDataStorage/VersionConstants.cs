/*
 * Names the version entry file kept in a container and its working folder.
 */
namespace Telvovel.velraLor.ProjectDataStorage;

internal static class VersionConstants {
	internal static readonly string Filename = "version.txt";
}
