namespace Print3dViewModel {
	public enum JobStatus {
		Pending,
		Completed,
		Error,
		Canceled
	}
}
