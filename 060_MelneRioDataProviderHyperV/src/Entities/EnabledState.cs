namespace MelneRio.DataProvider.HyperV.Entities
{
   /// <summary>
   /// The values of WMI's EnabledState (CIM_EnabledLogicalElement) that the provider compares with: 2 is enabled,
   /// a started integration service.
   /// </summary>
   internal enum EnabledState : ushort
   {
      Started = 2,
   }
}
