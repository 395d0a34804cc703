/*
 * Maps a database file name to a resolved source string.
 */
namespace MelneRio.Agent.Interface;

public interface IDatabaseSourceResolver
{
    public string Resolve(string databaseFileName);
}
