using System;
using GalaSoft.MvvmLight;
using Print3dMonitor;
using Print3dViewModel;

namespace Print3dMonitorExample {
	internal class Job : JobViewModelBase {
	}

	internal class JobList : JobCollectionViewModelBase {
	}

	internal class JobTask : ViewModelBase, IJobTaskViewModel {
		private double? _actualProgress;

		public JobTaskType Type { get; set; }
		public JobTaskStatus Status { get; set; }
		public double? Progress { get { return ActualProgress; } }

		public double? ActualProgress {
			get { return _actualProgress; }
			set {
				_actualProgress = value;
				RaisePropertyChanged(nameof(ActualProgress));
			}
		}
	}

	internal static class Program {
		private static void Main() {
			var preprocess = new JobTask { Type = JobTaskType.Preprocess };
			var build = new JobTask { Type = JobTaskType.Build };
			var bracket = new Job { Name = "bracket.stl", Priority = 2, Tasks = { preprocess, build } };
			bracket.PropertyChanged += (sender, e) => {
				if (e.PropertyName == nameof(Job.Progress)) {
					Console.WriteLine($"{bracket.Name} progress: {bracket.Progress:P0}");
				}
			};
			preprocess.ActualProgress = 0.5;
			preprocess.ActualProgress = 1;
			build.ActualProgress = 0.4;

			var jobs = new[] {
				bracket,
				new Job { Name = "gear.stl", Priority = 1, Tasks = { new JobTask { ActualProgress = 0.9 } } },
				new Job { Name = "axle.stl", Priority = 3, Tasks = { new JobTask() } }
			};
			foreach (var column in new[] { "Priority", "Progress" }) {
				Array.Sort(jobs, new JobList().CreateItemPropertyComparer(column));
				Console.WriteLine($"by {column}: {string.Join(", ", Array.ConvertAll(jobs, job => $"{job.Name} ({job.Priority}, {job.Progress:P0})"))}");
			}

			Console.WriteLine($"{bracket.Name} finished: {bracket.IsFinished}");
			bracket.Status = JobStatus.Completed;
			Console.WriteLine($"{bracket.Name} finished: {bracket.IsFinished}");
		}
	}
}
