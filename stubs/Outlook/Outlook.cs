// Stand-in for the mail client's object model (Microsoft.Office.Interop.Outlook): one calendar for
// the process, as one mail client for the user, with the members the event export calls.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Outlook {
	/// <summary>
	/// Any folder kind gives the calendar in this stub, whereas Outlook returns the default folder
	/// that was asked for.
	/// </summary>
	public enum OlDefaultFolders { olFolderCalendar = 9 }
	public enum OlItemType { olAppointmentItem = 1 }
	public enum OlMeetingStatus { olNonMeeting = 0, olMeeting = 1, olMeetingReceived = 3, olMeetingCanceled = 5 }

	public interface Application {
		NameSpace Session { get; }
	}
	public class ApplicationClass : Application {
		static readonly NameSpace session = new NameSpace();
		public NameSpace Session { get { return session; } }
	}

	public class NameSpace {
		readonly MAPIFolder calendar;
		internal NameSpace() { calendar = new MAPIFolder(this); }
		public MAPIFolder GetDefaultFolder(OlDefaultFolders folder) { return calendar; }
		/// <summary>Throws for an id the calendar doesn't keep.</summary>
		public object GetItemFromID(string entryID, object storeID) {
			AppointmentItem item;
			if (entryID == null || !calendar.Items.Saved.TryGetValue(entryID, out item)) throw new ArgumentException("The item could not be found: " + entryID);
			return item;
		}
	}

	public class MAPIFolder {
		internal MAPIFolder(NameSpace session) {
			Session = session;
			Items = new Items();
		}
		public NameSpace Session { get; }
		public Items Items { get; }
	}

	public class Items : IEnumerable<AppointmentItem> {
		internal readonly Dictionary<string, AppointmentItem> Saved = new Dictionary<string, AppointmentItem>();
		public object Add(OlItemType type) { return new AppointmentItem(this); }
		public int Count { get { return Saved.Count; } }
		public IEnumerator<AppointmentItem> GetEnumerator() { return Saved.Values.GetEnumerator(); }
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class AppointmentItem {
		readonly Items folder;
		internal AppointmentItem(Items folder) { this.folder = folder; }
		public DateTime Start { get; set; }
		public DateTime End { get; set; }
		public bool AllDayEvent { get; set; }
		public string Subject { get; set; }
		public string Body { get; set; }
		public string Location { get; set; }
		public string Resources { get; set; }
		public OlMeetingStatus MeetingStatus { get; set; }
		public string EntryID { get; private set; }
		/// <summary>A new item gets its EntryID and is kept in the calendar.</summary>
		public void Save() {
			if (EntryID == null) EntryID = Guid.NewGuid().ToString("N").ToUpperInvariant();
			folder.Saved[EntryID] = this;
		}
	}
}
