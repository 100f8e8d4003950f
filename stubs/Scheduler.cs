// Stand-in for the magicAnime recording manager's scheduler plug-in base class.
using System;

namespace magicAnime {
	public abstract class Scheduler {
		[Flags]
		public enum AbilityFlag { MakeReservation = 0x01, ChangeReservation = 0x02, CancelReservation = 0x10, ExistReservation = 0x20 }
		public class Profile {
		}
		public abstract AbilityFlag Ability { get; }
		public abstract string Extension { get; }
		public virtual string Folder {
			get { return null; }
		}
		public abstract string Name { get; }
		public abstract bool SubDirectory { get; }
		public abstract Type ProfilePageType { get; }
		public abstract Type ProfileType { get; }
		public virtual void Close() {
		}
		public abstract void Flush();
		public abstract void MakeReservation(string title, string uniqueID, string tvStation, DateTime dateTime, int minute, string Descript, uint groupCode, Profile param);
		public abstract void ChangeReservation(string title, string uniqueID, DateTime newDateTime, uint groupCode, Profile param);
		public abstract void CancelReservation(string title, string uniqueID);
		public abstract bool ExistReservation(string title, string uniqueID);
	}
}
