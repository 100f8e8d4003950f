/*
 * Drives PT1Sched.PT1Sched through the Scheduler base class and checks the results two ways: by
 * calling ExistReservation and by reading the add lines captured from Console output. The first
 * test sends Console.Out to a StringWriter before the scheduler is created, so every line it
 * prints is kept. The second test checks the exception messages for an unknown station and for an
 * unknown id.
 */
using System;
using System.IO;
using magicAnime;
using Xunit;

public class PT1SchedTests {
	[Fact]
	public void ReservationsReachTheController() {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Scheduler scheduler = new PT1Sched.PT1Sched();
		scheduler.MakeReservation("A", "a1", "TOKYO MX", new DateTime(2026, 12, 20, 1, 30, 0), 30, "d", 0, null);
		scheduler.MakeReservation("B", "b1", "NHK総合", new DateTime(2026, 12, 20, 2, 0, 0), 60, "d", 0, null);
		scheduler.ChangeReservation("A", "a1", new DateTime(2026, 12, 27, 1, 45, 0), 0, null);
		scheduler.CancelReservation("B", "b1");
		Assert.True(scheduler.ExistReservation("A", "a1"));
		Assert.False(scheduler.ExistReservation("B", "b1"));
		scheduler.Close();
		string lines = output.ToString();
		// The expected channel numbers assume the station table maps TOKYO MX to 16 and NHK総合 to
		// 27.
		Assert.Contains("add a1 ch16 2026/12/20 01:30 30min A", lines);
		Assert.Contains("add b1 ch27", lines);
		Assert.Contains("add a1 ch16 2026/12/27 01:45", lines);
	}

	[Fact]
	public void UnknownStationsAndIdsAreRefusedOrIgnored() {
		Scheduler scheduler = new PT1Sched.PT1Sched();
		Exception error = Assert.Throws<Exception>(() => scheduler.MakeReservation("A", "a1", "Nowhere TV", DateTime.Now, 30, "d", 0, null));
		Assert.Equal("登録されていないテレビ局です。 - Nowhere TV", error.Message);
		error = Assert.Throws<Exception>(() => scheduler.ChangeReservation("A", "a1", DateTime.Now, 0, null));
		Assert.Equal("変更前の予約が存在しません。", error.Message);
		// Cancelling an id that was never made is expected to return without throwing.
		scheduler.CancelReservation("A", "a1");
	}
}
