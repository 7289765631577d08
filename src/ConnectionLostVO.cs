using Com.ElroRia.CasualUI;

/// <summary>
/// Properties of the connection-lost dialog: the dialog that was open when the connection failed, to open again on
/// reconnect (null if there was none).
/// </summary>
public class ConnectionLostVO : IUIPropertiesVO
{
	public ConnectionLostVO(OpenDialogVO busyDialogVo)
	{
		BusyDialogVo = busyDialogVo;
	}

	public OpenDialogVO BusyDialogVo { get; private set; }

	public string OpenSound { get; set; }
	public string CloseSound { get; set; }
}
