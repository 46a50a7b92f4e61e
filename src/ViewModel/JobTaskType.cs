namespace Print3dViewModel {
	public enum JobTaskType {
		Preprocess,
		Upload,
		Build
	}
}
