/*
 * Describes one task of a job: its type, its status and two progress values.
 */
using Print3dViewModel;

namespace Print3dMonitor {
	public interface IJobTaskViewModel {
		JobTaskType Type { get; }
		JobTaskStatus Status { get; }
		double? Progress { get; }
		double? ActualProgress { get; }
	}
}
