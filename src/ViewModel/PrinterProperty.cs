namespace Print3dViewModel {
	public class PrinterProperty {
		public string Name { get; set; }

		public string Value { get; set; }
	}
}
