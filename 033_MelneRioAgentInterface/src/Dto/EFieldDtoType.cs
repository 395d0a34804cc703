/*
 * Defines two field kinds numbered from 1, so the default value 0 matches neither of them.
 */
namespace MelneRio.Agent.Interface.Dto
{
    public enum EFieldDtoType
    {
        Plain = 1,
        Array = 2
    }
}
