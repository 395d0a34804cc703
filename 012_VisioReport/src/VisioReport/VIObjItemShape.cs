namespace VisioReport
{
    /// <summary>The shape types of virtual machines (the VisioObjInfo types that pick their stencil masters).</summary>
    public static class VIObjItemShape
    {
        public const string virtual_machine = "VirtualMachine";
        public const string running_vm = "RunningVM";
        public const string ProblemVM = "ProblemVM";
        public const string VirtualCenterPoweredOff = "VirtualCenterPoweredOff";
        public const string VirtualCenterPoweredOn = "VirtualCenterPoweredOn";
        public const string VirtualMachineNoNetwork = "VirtualMachineNoNetwork";
    }
}
