namespace SelvoVio;

/// <summary>
/// The WCF transfer mode (System.ServiceModel.TransferMode as a number) of the suite's SOAP clients,
/// under the common key; 0 (buffered) when unset.
/// </summary>
public partial class CommonSettings
{
	public static int WcfTransferMode => NativeMethods.Get(get_common_handle(), WcfTransferModeDefault);
}
