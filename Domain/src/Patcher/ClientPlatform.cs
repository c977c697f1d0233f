namespace Domain.Patcher
{
	public enum ClientPlatform
	{
		/// <summary>
		/// Values are explicit, so members can be reordered without renumbering them.
		/// </summary>
		Win64 = 0,
		Win32 = 1,
		OSX = 2,
		Linux = 3,
		// Names the protobuf model (ProtoModel) uses for these values.
		pbPlatformWord_unity = Win64,
		pbIOSx86 = Win32,
		pbIOSArm = OSX,
		pbAndroidDevice = Linux,
	}
}
