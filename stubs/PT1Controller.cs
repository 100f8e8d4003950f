// Stand-in for the PT1 recorder's controller: keeps the schedule and prints what would reach the tuner.
using System;
using System.Collections.Generic;
using System.IO;

public class ScheduleEntry {
	public string id;
	public DateTime startDateTime;
	public uint length;
	public string descript;
	public string title;
	public string channel;
}

public class PT1Controller : IDisposable {
	private Dictionary<string, string> channels = new Dictionary<string, string>();
	private List<ScheduleEntry> schedule = new List<ScheduleEntry>();

	public void Initialize() {
		foreach (string line in File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Channels.txt"))) {
			string[] pair = line.Split('=');
			channels[pair[0]] = pair[1];
		}
	}
	public string GetChannel(string station) {
		string channel;
		return channels.TryGetValue(station, out channel) ? channel : null;
	}
	public void AddSchedule(ScheduleEntry entry) {
		Console.WriteLine("add " + entry.id + " ch" + entry.channel + " " + entry.startDateTime.ToString("yyyy'/'MM'/'dd HH':'mm") + " " + entry.length + "min " + entry.title);
		schedule.Add(entry);
	}
	public ScheduleEntry FindSchedule(Predicate<ScheduleEntry> match) {
		return schedule.Find(match);
	}
	public void RemoveSchedule(ScheduleEntry entry) {
		Console.WriteLine("remove " + entry.id);
		schedule.Remove(entry);
	}
	public void Dispose() {
		schedule.Clear();
	}
}
