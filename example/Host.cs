// Does the magicAnime host's part; reads make, change, cancel and exist lines (see README).
#:project ../src/PT1Sched.csproj
#:property Nullable=disable
using magicAnime;

Scheduler scheduler = new PT1Sched.PT1Sched();
Console.WriteLine(scheduler.Name + " " + scheduler.Ability + " " + scheduler.Extension);
string line;
while ((line = Console.ReadLine()) != null) {
	// A line such as make|A|a1|TOKYO MX|2026-12-20 01:30|30|d splits into seven fields. Too few
	// fields or a date or number that cannot be parsed throws, and the catch prints the message
	// and reads on. An unknown first word is ignored.
	string[] fields = line.Split('|');
	try {
		if (fields[0] == "make") {
			scheduler.MakeReservation(fields[1], fields[2], fields[3], DateTime.Parse(fields[4]), int.Parse(fields[5]), fields[6], 0, null);
		} else if (fields[0] == "change") {
			scheduler.ChangeReservation(fields[1], fields[2], DateTime.Parse(fields[3]), 0, null);
		} else if (fields[0] == "cancel") {
			scheduler.CancelReservation(fields[1], fields[2]);
		} else if (fields[0] == "exist") {
			Console.WriteLine(scheduler.ExistReservation(fields[1], fields[2]));
		}
	} catch (Exception e) {
		Console.WriteLine(e.Message);
	}
}
// Reached only when ReadLine gives null at the end of input.
scheduler.Close();
