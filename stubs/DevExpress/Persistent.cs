// Stand-in for the vendor's business class library (DevExpress.Persistent.Base and .BaseImpl): the
// attributes and base classes this program's persistent classes use, and only their called members.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;

namespace DevExpress.Persistent.Base {
	/// <summary>Puts a class in the navigation of the main window.</summary>
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DefaultClassOptionsAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class VisibleInListViewAttribute : Attribute {
		/// <summary>
		/// This stub drops the flag, so no view reads it; the vendor's attribute keeps it for the
		/// views' models.
		/// </summary>
		public VisibleInListViewAttribute(bool visible) { }
	}
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class VisibleInLookupListViewAttribute : Attribute {
		public VisibleInLookupListViewAttribute(bool visible) { }
	}
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class DataSourceCriteriaAttribute : Attribute {
		/// <summary>
		/// This stub drops the criteria text, so lookups are not filtered; the vendor's attribute
		/// applies it to the objects a lookup offers.
		/// </summary>
		public DataSourceCriteriaAttribute(string criteria) { }
	}
	public enum ImageEditorMode { PictureEdit }
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ImageEditorAttribute : Attribute {
		public ImageEditorMode ListViewImageEditorMode { get; set; }
		public ImageEditorMode DetailViewImageEditorMode { get; set; }
		public int ListViewImageEditorCustomHeight { get; set; }
	}
}

namespace DevExpress.Persistent.Base.General {
	/// <summary>A calendar event; list views of such classes get a scheduler.</summary>
	public interface IEvent { }
}

namespace DevExpress.Persistent.BaseImpl {
	public class BaseObject : PersistentBase {
		Guid oid;
		public BaseObject(Session session) : base(session) { }
		[Key]
		public Guid Oid {
			get { return oid; }
			set { oid = value; }
		}
		internal override object Key { get { return oid; } }
		/// <summary>
		/// This stub uses a random Guid; the vendor's BaseObject takes its key from
		/// XpoDefault.NewGuid when the object is constructed.
		/// </summary>
		internal override void InitKey() { oid = Guid.NewGuid(); }

		/// <summary>Fills "#name#" tokens with the named properties' values (any case); unknown ones stay empty.</summary>
		internal static string Format(object obj, string format) {
			return Regex.Replace(format ?? string.Empty, "#(\\w+)#", m => Convert.ToString(obj.GetType()
				.GetProperty(m.Groups[1].Value, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)?.GetValue(obj, null)));
		}
	}

	public class Address : BaseObject {
		string street, city, stateProvince, zipPostal, country;
		public Address(Session session) : base(session) { }
		public static string FullAddressFormat { get; set; } = "#street#, #city#, #stateprovince# #zippostal#, #country#";
		public string Street { get { return street; } set { SetPropertyValue("Street", ref street, value); } }
		public string City { get { return city; } set { SetPropertyValue("City", ref city, value); } }
		public string StateProvince { get { return stateProvince; } set { SetPropertyValue("StateProvince", ref stateProvince, value); } }
		public string ZipPostal { get { return zipPostal; } set { SetPropertyValue("ZipPostal", ref zipPostal, value); } }
		public string Country { get { return country; } set { SetPropertyValue("Country", ref country, value); } }
		public string FullAddress { get { return Format(this, FullAddressFormat); } }
	}

	public abstract class Party : BaseObject {
		Address address1, address2;
		protected Party(Session session) : base(session) { }
		public Address Address1 { get { return address1; } set { SetPropertyValue("Address1", ref address1, value); } }
		public Address Address2 { get { return address2; } set { SetPropertyValue("Address2", ref address2, value); } }
		[Association("Party-PhoneNumbers"), Aggregated]
		public XPCollection<PhoneNumber> PhoneNumbers { get { return GetCollection<PhoneNumber>("PhoneNumbers"); } }
		public virtual string DisplayName { get { return ToString(); } }
	}

	/// <summary>
	/// This stub keeps only the first and last names; the vendor's Person also has a middle name, a
	/// birthday and an email, among others.
	/// </summary>
	public class Person : Party {
		string firstName, lastName;
		public Person(Session session) : base(session) { }
		public static string FullNameFormat { get; set; } = "#firstname# #lastname#";
		public string FirstName { get { return firstName; } set { SetPropertyValue("FirstName", ref firstName, value); } }
		public string LastName { get { return lastName; } set { SetPropertyValue("LastName", ref lastName, value); } }
		public string FullName { get { return Format(this, FullNameFormat); } }
	}

	public class PhoneNumber : BaseObject {
		string number;
		Party party;
		public PhoneNumber(Session session) : base(session) { }
		public string Number { get { return number; } set { SetPropertyValue("Number", ref number, value); } }
		[Association("Party-PhoneNumbers")]
		public Party Party { get { return party; } set { SetPropertyValue("Party", ref party, value); } }
	}

	public class Resource : BaseObject {
		string caption;
		public Resource(Session session) : base(session) { }
		public string Caption { get { return caption; } set { SetPropertyValue("Caption", ref caption, value); } }
	}

	public class Event : BaseObject, DevExpress.Persistent.Base.General.IEvent {
		string subject, description, location;
		DateTime startOn, endOn;
		bool allDay;
		int status;
		public Event(Session session) : base(session) { }
		public string Subject { get { return subject; } set { SetPropertyValue("Subject", ref subject, value); } }
		public string Description { get { return description; } set { SetPropertyValue("Description", ref description, value); } }
		public string Location { get { return location; } set { SetPropertyValue("Location", ref location, value); } }
		public DateTime StartOn { get { return startOn; } set { SetPropertyValue("StartOn", ref startOn, value); } }
		public DateTime EndOn { get { return endOn; } set { SetPropertyValue("EndOn", ref endOn, value); } }
		public bool AllDay { get { return allDay; } set { SetPropertyValue("AllDay", ref allDay, value); } }
		public int Status { get { return status; } set { SetPropertyValue("Status", ref status, value); } }
		[Association("Event-Resource")]
		public XPCollection<Resource> Resources { get { return GetCollection<Resource>("Resources"); } }
	}

	/// <summary>A change of one property of an object, written on commit by the audit trail module.</summary>
	public class AuditDataItemPersistent : BaseObject {
		Guid auditedObjectOid;
		string propertyName, oldValue, newValue;
		DateTime modifiedOn;
		public AuditDataItemPersistent(Session session) : base(session) { }
		public Guid AuditedObjectOid { get { return auditedObjectOid; } set { SetPropertyValue("AuditedObjectOid", ref auditedObjectOid, value); } }
		public string PropertyName { get { return propertyName; } set { SetPropertyValue("PropertyName", ref propertyName, value); } }
		public string OldValue { get { return oldValue; } set { SetPropertyValue("OldValue", ref oldValue, value); } }
		public string NewValue { get { return newValue; } set { SetPropertyValue("NewValue", ref newValue, value); } }
		public DateTime ModifiedOn { get { return modifiedOn; } set { SetPropertyValue("ModifiedOn", ref modifiedOn, value); } }
	}

	public class AuditedObjectWeakReference {
		/// <summary>The records kept for the object.</summary>
		public static IList<AuditDataItemPersistent> GetAuditTrail(Session session, BaseObject obj) {
			return new XPCollection<AuditDataItemPersistent>(session, new BinaryOperator("AuditedObjectOid", obj.Oid)).ToList();
		}
	}
}

namespace DevExpress.ExpressApp.AuditTrail {
	using DevExpress.Persistent.BaseImpl;

	/// <summary>Once set up, every commit to the application's store records the changed properties of the objects it saves.</summary>
	public sealed class AuditTrailModule : ModuleBase {
		/// <summary>
		/// Here auditing is a hook on the in-memory data layer's commit; the vendor's module
		/// records changes through its audit trail service on the sessions.
		/// </summary>
		public override void Setup(XafApplication application) {
			((MemoryDataLayer)XpoDefault.GetDataLayer(application.ConnectionString, Xpo.DB.AutoCreateOption.DatabaseAndSchema)).Committing = Write;
		}

		/// <summary>Compares each saved object with its stored row (a new object with its type's defaults).</summary>
		static void Write(Session session, List<PersistentBase> objects) {
			foreach (BaseObject obj in objects.OfType<BaseObject>().Where(o => !(o is AuditDataItemPersistent)))
				foreach (PropertyInfo p in Meta.Properties(obj.GetType())) {
					object old = session.IsStored(obj) ? session.StoredValue(obj, p.Name) : p.PropertyType.IsValueType ? Activator.CreateInstance(p.PropertyType) : null;
					if (old is MemoryDataLayer.Ref) old = session.Load(((MemoryDataLayer.Ref)old).Key);
					object now = p.GetValue(obj, null);
					if (!Equals(old, now))
						new AuditDataItemPersistent(session) { AuditedObjectOid = obj.Oid, PropertyName = p.Name, OldValue = Convert.ToString(old), NewValue = Convert.ToString(now), ModifiedOn = DateTime.Now }.Save();
				}
		}
	}
}
