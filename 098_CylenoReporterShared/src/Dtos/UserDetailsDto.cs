/*
 * Read-only user record of a numeric id, a name and a SID, each set once through the constructor.
 */
namespace Cyleno.Reporter.Shared.Dtos
{
    public class UserDetailsDto
    {
        public UserDetailsDto(int id, string name, string sid)
        {
            Id = id;
            Name = name;
            Sid = sid;
        }

        public int Id { get; }
        
        public string Name { get; }
        
        public string Sid { get; }
    }
}
