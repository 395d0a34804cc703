/*
 * Holds a single integer, current_version, which is either set after the parameterless constructor
 * or passed to the one-argument constructor, with no validation.
 */
namespace DBReporter.DataObjects.BusinessView
{
    public class DatabaseVersionRow
    {
        private int _current_version;

        public int current_version
        {
            get
            {
                return _current_version;
            }
            set
            {
                _current_version = value;
            }
        }

        public DatabaseVersionRow()
        {
        }

        public DatabaseVersionRow(int _current_version)
        {
            current_version = _current_version;
        }
    }
}
