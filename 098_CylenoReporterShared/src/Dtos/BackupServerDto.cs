/*
 * Immutable record of one server: a key, a name and an EntityType, each set once by the
 * constructor and read back through getter-only properties.
 */
using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Dtos
{
    public class BackupServerDto
    {
        private string _key;
        private string _name;
        private EntityType _type;

        public BackupServerDto(string key, string name, EntityType type)
        {
            _key = key;
            _name = name;
            _type = type;
        }

        public string Key => _key;

        public string Name => _name;
        
        public EntityType Type => _type;
    }
}
