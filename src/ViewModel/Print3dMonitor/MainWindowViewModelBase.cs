/*
 * Declares, as abstract read-only properties, what the main monitor window shows. It holds two job
 * collections, one for build jobs and one for preprocessing jobs, along with the printer's
 * identity and status and the print queue's state. Each queue state flag is paired with a reason
 * string.
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight;
using Print3d;
using Print3dViewModel;

namespace Print3dMonitor {
	public abstract class MainWindowViewModelBase : ViewModelBase {
		public abstract JobCollectionViewModelBase BuildJobs { get; }
		public abstract JobCollectionViewModelBase PreprocessJobs { get; }

		public abstract string PrinterName { get; }
		public abstract string PrinterDescription { get; }
		public abstract string PrinterLocation { get; }
		public abstract string PrinterType { get; }
		public abstract string PrinterAddress { get; }
		public abstract string PrinterStatus { get; }
		/// <summary>
		/// Gives the printer status as a DeviceStatus value, alongside the text forms in
		/// PrinterStatus and PrinterStatusMessage.
		/// </summary>
		public abstract DeviceStatus PrinterStatusId { get; }
		public abstract string PrinterStatusMessage { get; }
		public abstract IEnumerable<PrinterProperty> PrinterProperties { get; }

		public abstract bool IsQueuePaused { get; }
		public abstract bool IsQueueOffline { get; }
		public abstract string QueueOfflineReason { get; }
		public abstract bool IsQueueError { get; }
		public abstract string QueueErrorReason { get; }
		public abstract bool IsQueueUnavailable { get; }
		public abstract string QueueUnavailableReason { get; }
	}
}
