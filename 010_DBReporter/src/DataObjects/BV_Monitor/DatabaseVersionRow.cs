/*
 * Wraps a single integer current_version, with a parameterless constructor that leaves it 0 and
 * one that sets it. It does not derive from BaseDataObject.
 */
namespace DBReporter.DataObjects.BV_Monitor
{
    public class DatabaseVersionRow
    {
        private int _current_version;
        
            
        public int current_version
        {
            get { return _current_version; }
            set { _current_version = value; }
        }
        
        public DatabaseVersionRow(){}
        
        public DatabaseVersionRow(int _current_version)
        {
            this.current_version = _current_version;
        }
    }
}
