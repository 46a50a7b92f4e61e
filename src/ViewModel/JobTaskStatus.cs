namespace Print3dViewModel {
	public enum JobTaskStatus {
		Pending,
		Completed,
		Error,
		Canceled
	}
}
