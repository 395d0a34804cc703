/*
 * Immutable description of a concurrency group to deploy: an integer id, a name and a concurrency
 * grade.
 */
namespace MelneRio.Collector.Flesh;

public class ConcurrencyGroupResource
{
    public int Id
    {
        get;
    } = -1;

    public ConcurrencyGroupResource(int id, string name, int grade)
    {
        Id = id;
        Name = name;
        ConcurrencyGrade = grade;
    }

    public string Name
    {
        get;
    }

    public int ConcurrencyGrade
    {
        get;
    }
}
