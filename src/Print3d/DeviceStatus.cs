namespace Print3d {
	public enum DeviceStatus {
		Unknown,
		Idle,
		Busy,
		Offline,
		Error
	}
}
