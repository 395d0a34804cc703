/*
 * Row change markers and session outcome codes; an unset value of either enum is zero, meaning
 * Deleted or Processing.
 */
namespace DataSets {
    public enum RowModifier {
        
        Deleted = 0,
        
        Added = 1,
        
        Changed = 2,
        
        Unchanged = 3,
    }
    
    public enum SessionStatuses {
        
        Processing = 0,
        
        Failed = 1,
        
        Warning = 2,
        
        Success = 3,
        
        Cancelled = 4,
    }
}
