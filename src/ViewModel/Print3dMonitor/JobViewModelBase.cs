/*
 * Holds the shared display state of one print job, with change notifications on priority, name,
 * status and progress. The job's progress is derived from its tasks: the constructor wires task
 * property changes and collection changes to a recalculation that averages the tasks'
 * ActualProgress values. IsFinished is computed from Status, so the Status setter also announces
 * it.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.ComponentModel;
using GalaSoft.MvvmLight;
using Print3dViewModel;

namespace Print3dMonitor {
	public abstract class JobViewModelBase : ViewModelBase {
		private int _priority;
		private string _name;
		private JobStatus _status;
		private double? _progress;

		/// <summary>
		/// Readonly, so the handlers attached in the constructor stay on the one collection exposed
		/// through Tasks.
		/// </summary>
		private readonly ObservableCollection<IJobTaskViewModel> _tasks = new ObservableCollection<IJobTaskViewModel>();

		protected JobViewModelBase() {
			SetupProgressMonitoring();
		}

		public int Priority {
			get { return _priority; }
			set {
				_priority = value;
				RaisePropertyChanged(nameof(Priority));
			}
		}

		public string Name {
			get { return _name; }
			set {
				_name = value;
				RaisePropertyChanged(nameof(Name));
			}
		}

		public string FilePath { get; set; }

		public string OutputDirectory { get; set; }

		public string Submitter { get; set; }

		public DateTime SubmitTime { get; set; }

		public string SubmitLocation { get; set; }

		public ICollection<IJobTaskViewModel> Tasks { get { return _tasks; } }

		public DateTime? PreprocessStartTime { get; set; }

		public DateTime? PreprocessEndTime { get; set; }

		public TimeSpan? PreprocessDuration { get; set; }

		public DateTime? UploadEndTime { get; set; }

		public bool IsVisibleRemotely { get; set; }

		public string UploadLocation { get; set; }

		public JobStatus Status {
			get { return _status; }
			set {
				_status = value;
				RaisePropertyChanged(nameof(Status));
				// IsFinished has no field of its own, so bindings learn that it changed only
				// through this extra notification.
				RaisePropertyChanged(nameof(IsFinished));
			}
		}

		public bool IsFinished {
			get {
				switch (Status) {
					case JobStatus.Completed:
					case JobStatus.Error:
					case JobStatus.Canceled:
						return true;
					default:
						return false;
				}
			}
		}

		/// <summary>
		/// Recomputed from the tasks whenever they change, so a value set here directly is replaced
		/// at the next task update.
		/// </summary>
		public double? Progress {
			get { return _progress; }
			set {
				_progress = value;
				RaisePropertyChanged(nameof(Progress));
			}
		}

		/// <summary>
		/// Registers a recalculation for changes of either progress property on the tasks and for
		/// tasks being added or removed.
		/// </summary>
		private void SetupProgressMonitoring() {
			ViewModelHelper.ExecuteOnItemPropertyChanged<INotifyPropertyChanged>(
				item => UpdateProgress(),
				_tasks,
				nameof(IJobTaskViewModel.Progress));

			ViewModelHelper.ExecuteOnItemPropertyChanged<INotifyPropertyChanged>(
				item => UpdateProgress(),
				_tasks,
				nameof(IJobTaskViewModel.ActualProgress));

			_tasks.CollectionChanged += (sender, e) => UpdateProgress();
		}

		/// <summary>
		/// Sums the non-null ActualProgress values but divides by the count of all tasks. For
		/// example, tasks at 0.5, null and 1.0 give 1.5 / 3 = 0.5. If no task reports a value,
		/// Progress becomes null.
		/// </summary>
		private void UpdateProgress() {
			double? progress = null;

			foreach (var task in _tasks) {
				var actualProgress = task.ActualProgress;

				if (actualProgress == null) {
					continue;
				}

				if (progress != null) {
					progress += actualProgress;
				} else {
					progress = actualProgress;
				}
			}

			if (progress != null) {
				progress /= _tasks.Count;
			}

			Progress = progress;
		}
	}
}
