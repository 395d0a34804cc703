/*
 * Pairs an inherited ID with a name whose setter rejects more than 100 characters. The full
 * constructor goes through that setter, so an overlong or null name throws before construction
 * finishes.
 */
namespace DBReporter.DataObjects.BV_Monitor
{
    public class ApprovalTypeRow : BaseDataObject
    {
        private string _name;
        
            
        public string Name
        {
            get { return _name; }
            set { 
				if (value.Length > 100)	{
					throw new System.Exception("Name length should be less than 100"); 
				}
				
				_name = value; 
			}
        }
        
        public ApprovalTypeRow(){}
        
        public ApprovalTypeRow(int _id, string _name)
        {
            this.ID = _id;
            this.Name = _name;
        }
    }
}
