/*
 * Stores reservations as ScheduleEntry objects in a controller that the constructor creates and
 * initializes and that Close disposes. Reservations are identified by uniqueID alone. Making one
 * fails if the TV station has no channel, and changing one moves only its start time. Recordings
 * use a ".ts" extension, no subdirectory and no profile types.
 */
using System;
using magicAnime;

namespace PT1Sched {
	public class PT1Sched : Scheduler {
		private PT1Controller PT1Controller = null;

		public PT1Sched() {
			PT1Controller = new PT1Controller();
			// Every reservation method below reads this controller, so it has to be initialized
			// before any of them runs.
			PT1Controller.Initialize();
		}
		public override void Close() {
			PT1Controller.Dispose();
			// After Close the field is null, so Close has to be the last call made on this
			// instance.
			PT1Controller = null;
			base.Close();
		}

		public override Scheduler.AbilityFlag Ability {
			get { return (Scheduler.AbilityFlag)49; }
		}

		public override string Extension {
			get { return ".ts"; }
		}
		
		public override string Folder {
			get { return base.Folder; }
		}
		
		public override string Name {
			get { return "PT1 スケジューラ"; }
		}

		public override bool SubDirectory {
			get { return false; }
		}
		
		public override Type ProfilePageType {
			get { return null; }
		}

		public override Type ProfileType {
			get { return null; }
		}

		public override void Flush() {
		}

		public override void MakeReservation(string title, string uniqueID, string tvStation, DateTime dateTime, int minute, string Descript, uint groupCode, Profile param) {
			ScheduleEntry scheduleEntry = new ScheduleEntry();
			scheduleEntry.id = uniqueID;
			scheduleEntry.startDateTime = dateTime;
			scheduleEntry.length = (uint)minute;
			scheduleEntry.descript = Descript;
			scheduleEntry.title = title;
			scheduleEntry.channel = PT1Controller.GetChannel(tvStation);
			// An unknown station ends the call here with an exception, before anything is added to
			// the controller.
			if (scheduleEntry.channel == null) {
				throw new Exception("登録されていないテレビ局です。 - " + tvStation);
			}
			PT1Controller.AddSchedule(scheduleEntry);
		}

		public override void ChangeReservation(string title, string uniqueID, DateTime newDateTime, uint groupCode, Profile param) {
			// Matching uses only the id, so the title, groupCode and param arguments do not affect
			// which entry is found.
			ScheduleEntry scheduleEntry = PT1Controller.FindSchedule(delegate(ScheduleEntry entry) { return entry.id == uniqueID; });
			if (scheduleEntry != null) {
				// The entry is taken out before its start time is edited and is added back
				// afterwards. Its length, title and channel stay the same.
				PT1Controller.RemoveSchedule(scheduleEntry);
				scheduleEntry.startDateTime = newDateTime;
				PT1Controller.AddSchedule(scheduleEntry);
			} else {
				throw new Exception("変更前の予約が存在しません。");
			}
		}

		public override void CancelReservation(string title, string uniqueID) {
			ScheduleEntry scheduleEntry = PT1Controller.FindSchedule(delegate(ScheduleEntry entry) { return entry.id == uniqueID; });
			// A missing id is silently ignored here, whereas ChangeReservation throws for the same
			// case.
			if (scheduleEntry != null) {
				PT1Controller.RemoveSchedule(scheduleEntry);
			}
		}

		public override bool ExistReservation(string title, string uniqueID) {
			return PT1Controller.FindSchedule(delegate(ScheduleEntry entry) { return entry.id == uniqueID; }) != null;
		}
	}
}
