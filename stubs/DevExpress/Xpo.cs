// Stand-in for the vendor's ORM (DevExpress.Xpo): one in-memory store per connection string for the
// life of the process, and sessions that load, track and commit persistent objects. Only the members
// this program calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo.DB {
	public enum AutoCreateOption { DatabaseAndSchema }
	public enum SortingDirection { Ascending }
}

namespace DevExpress.Xpo.Metadata {
	/// <summary>Marks an image property; the in-memory store keeps the image object itself.</summary>
	public class ImageValueConverter { }
}

namespace DevExpress.Xpo {
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class AssociationAttribute : Attribute {
		public AssociationAttribute(string name) { Name = name; }
		public string Name { get; }
		public bool UseAssociationNameAsIntermediateTableName { get; set; }
	}
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class AggregatedAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class KeyAttribute : Attribute { }
	[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class SizeAttribute : Attribute {
		public const int Unlimited = -1;
		public SizeAttribute(int size) { }
	}
	[AttributeUsage(AttributeTargets.Property)]
	public sealed class ValueConverterAttribute : Attribute {
		public ValueConverterAttribute(Type converterType) { }
	}

	public interface IDataLayer { }

	/// <summary>Rows by key; a reference to another object is kept as its key.</summary>
	internal class MemoryDataLayer : IDataLayer {
		internal sealed class Row { public Type Type; public Dictionary<string, object> Values = new Dictionary<string, object>(); }
		internal sealed class Ref { public object Key; }
		internal readonly Dictionary<object, Row> Rows = new Dictionary<object, Row>();
		/// <summary>Runs on each commit with the objects it is about to write.</summary>
		internal Action<Session, List<PersistentBase>> Committing;
		int lastIntKey;
		internal int NextIntKey() { return ++lastIntKey; }

		internal void Write(PersistentBase obj) {
			Row row = new Row { Type = obj.GetType() };
			Rows[obj.Key] = row;
			obj.DoSaving();
			foreach (PropertyInfo p in Meta.Properties(row.Type)) {
				object value = p.GetValue(obj, null);
				PersistentBase reference = value as PersistentBase;
				row.Values[p.Name] = reference == null ? value : ToRef(reference);
			}
			foreach (KeyValuePair<string, IList> owned in obj.OwnedLists())
				row.Values[owned.Key] = owned.Value.Cast<PersistentBase>().Select(o => ToRef(o).Key).ToList();
		}

		/// <summary>A new object that a stored one refers to is stored with it.</summary>
		Ref ToRef(PersistentBase obj) {
			if (!Rows.ContainsKey(obj.Key)) Write(obj);
			return new Ref { Key = obj.Key };
		}
	}

	internal static class Meta {
		/// <summary>The persistent members: public properties that can be read and written.</summary>
		internal static IEnumerable<PropertyInfo> Properties(Type type) {
			return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(p => p.CanRead && p.GetSetMethod() != null && p.GetIndexParameters().Length == 0);
		}
		internal static PropertyInfo KeyProperty(Type type) {
			return Properties(type).First(p => p.IsDefined(typeof(KeyAttribute), true));
		}
	}

	public static class XpoDefault {
		static readonly Dictionary<string, IDataLayer> layers = new Dictionary<string, IDataLayer>();
		public static IDataLayer DataLayer { get; set; }
		public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption autoCreateOption) {
			lock (layers) {
				IDataLayer layer;
				if (!layers.TryGetValue(connectionString ?? string.Empty, out layer)) {
					layer = new MemoryDataLayer();
					layers.Add(connectionString ?? string.Empty, layer);
				}
				return layer;
			}
		}
	}

	public class Session : IDisposable {
		readonly Dictionary<object, PersistentBase> objects = new Dictionary<object, PersistentBase>();
		readonly List<PersistentBase> saved = new List<PersistentBase>();
		internal readonly List<PersistentBase> Changed = new List<PersistentBase>();
		internal bool LoadingObject;

		public Session() : this(XpoDefault.DataLayer) { }
		public Session(IDataLayer layer) { DataLayer = layer; }
		public IDataLayer DataLayer { get; }
		MemoryDataLayer Store {
			get {
				Connect();
				return (MemoryDataLayer)DataLayer;
			}
		}

		/// <summary>Throws when the session has no data store to reach.</summary>
		public void Connect() {
			if (!(DataLayer is MemoryDataLayer)) throw new InvalidOperationException("The session has no data store.");
		}

		internal void Register(PersistentBase obj) { objects[obj.Key] = obj; }
		internal int NextIntKey() { return Store.NextIntKey(); }
		internal bool IsStored(PersistentBase obj) { return Store.Rows.ContainsKey(obj.Key); }
		internal object StoredValue(PersistentBase obj, string name) {
			MemoryDataLayer.Row row;
			object value;
			return Store.Rows.TryGetValue(obj.Key, out row) && row.Values.TryGetValue(name, out value) ? value : null;
		}

		internal PersistentBase Load(object key) {
			PersistentBase obj;
			if (key == null) return null;
			if (objects.TryGetValue(key, out obj)) return obj;
			MemoryDataLayer.Row row;
			if (!Store.Rows.TryGetValue(key, out row)) return null;
			LoadingObject = true;
			try { obj = (PersistentBase)Activator.CreateInstance(row.Type, this); }
			finally { LoadingObject = false; }
			obj.IsLoading = true;
			PropertyInfo keyProperty = Meta.KeyProperty(row.Type);
			keyProperty.SetValue(obj, key, null);
			objects[key] = obj;
			foreach (PropertyInfo p in Meta.Properties(row.Type)) {
				object value;
				if (p != keyProperty && row.Values.TryGetValue(p.Name, out value)) {
					MemoryDataLayer.Ref reference = value as MemoryDataLayer.Ref;
					p.SetValue(obj, reference == null ? value : Load(reference.Key), null);
				}
			}
			obj.IsLoading = false;
			return obj;
		}

		/// <summary>The stored objects of a type, then the session's own new ones.</summary>
		internal List<object> Query(Type type) {
			List<object> result = Store.Rows.Where(r => type.IsAssignableFrom(r.Value.Type)).Select(r => r.Key).ToList()
				.Select(key => (object)Load(key)).ToList();
			result.AddRange(objects.Values.Where(o => type.IsInstanceOfType(o) && !IsStored(o)).ToList());
			return result;
		}

		public T FindObject<T>(CriteriaOperator criteria) {
			return Query(typeof(T)).Where(o => ReferenceEquals(criteria, null) || criteria.Fit(o)).Cast<T>().FirstOrDefault();
		}

		public T GetObjectByKey<T>(object key) {
			return Load(key) is T found ? found : default(T);
		}

		internal void Save(PersistentBase obj) {
			if (!saved.Contains(obj)) saved.Add(obj);
		}

		/// <summary>Lets go of the session's objects.</summary>
		public void Dispose() {
			objects.Clear();
			saved.Clear();
			Changed.Clear();
		}

		/// <summary>Stores every object that was saved in this session.</summary>
		public virtual void CommitTransaction() {
			Store.Committing?.Invoke(this, saved.ToList());
			foreach (PersistentBase obj in saved.ToList()) {
				Store.Write(obj);
				Changed.Remove(obj);
			}
			saved.Clear();
		}
	}

	/// <summary>Saves every object changed in it on commit.</summary>
	public class UnitOfWork : Session {
		public UnitOfWork(IDataLayer layer) : base(layer) { }
		public void CommitChanges() {
			foreach (PersistentBase obj in Changed.ToList()) obj.Save();
			CommitTransaction();
		}
	}

	public abstract class PersistentBase {
		readonly Dictionary<string, object> collections = new Dictionary<string, object>();

		protected PersistentBase(Session session) {
			Session = session;
			if (!session.LoadingObject) {
				InitKey();
				session.Register(this);
				AfterConstruction();
			}
		}
		public Session Session { get; }
		/// <summary>True while the session sets a loaded object's stored values.</summary>
		public bool IsLoading { get; internal set; }
		internal abstract object Key { get; }
		internal abstract void InitKey();

		/// <summary>Runs for new objects only, not for loaded ones.</summary>
		public virtual void AfterConstruction() { }
		protected virtual void OnSaving() { }
		internal void DoSaving() { OnSaving(); }

		public void Save() { Session.Save(this); }

		/// <summary>Runs on every change, also while the object is loaded; only a change made after loading marks it changed.</summary>
		protected virtual void OnChanged(string propertyName, object oldValue, object newValue) {
			if (!IsLoading && !Session.Changed.Contains(this)) Session.Changed.Add(this);
		}
		protected void OnChanged(string propertyName) {
			OnChanged(propertyName, null, null);
		}
		protected bool SetPropertyValue<T>(string propertyName, ref T propertyValueHolder, T newValue) {
			if (EqualityComparer<T>.Default.Equals(propertyValueHolder, newValue)) return false;
			T oldValue = propertyValueHolder;
			propertyValueHolder = newValue;
			OnChanged(propertyName, oldValue, newValue);
			return true;
		}

		/// <summary>
		/// An [Association] collection lists the objects whose reference of the same association
		/// points here; one whose partner has no such reference keeps its own stored list.
		/// </summary>
		protected XPCollection<T> GetCollection<T>(string propertyName) {
			object collection;
			if (!collections.TryGetValue(propertyName, out collection)) {
				string association = GetType().GetProperty(propertyName).GetCustomAttribute<AssociationAttribute>().Name;
				PropertyInfo partner = Meta.Properties(typeof(T)).FirstOrDefault(p => p.PropertyType.IsAssignableFrom(GetType())
					&& p.GetCustomAttribute<AssociationAttribute>()?.Name == association);
				XPCollection<T> result = new XPCollection<T>(Session) { Owner = this, Partner = partner };
				if (partner == null) {
					result.Owned = new List<T>();
					IEnumerable keys = Session.StoredValue(this, propertyName) as IEnumerable;
					if (keys != null)
						foreach (object key in keys) result.Owned.Add((T)(object)Session.Load(key));
				}
				collections.Add(propertyName, collection = result);
			}
			return (XPCollection<T>)collection;
		}
		internal IEnumerable<KeyValuePair<string, IList>> OwnedLists() {
			return collections.Where(c => ((IOwnedList)c.Value).OwnedItems != null)
				.Select(c => new KeyValuePair<string, IList>(c.Key, ((IOwnedList)c.Value).OwnedItems));
		}
	}

	/// <summary>An object with an auto-numbered integer key.</summary>
	public class XPObject : PersistentBase {
		int oid;
		public XPObject(Session session) : base(session) { }
		[Key]
		public int Oid {
			get { return oid; }
			set { oid = value; }
		}
		internal override object Key { get { return oid; } }
		internal override void InitKey() { oid = Session.NextIntKey(); }
	}

	public class SortProperty {
		/// <summary>Ascending is the only direction this program sorts in.</summary>
		public SortProperty(string propertyName, SortingDirection direction) { PropertyName = propertyName; }
		public string PropertyName { get; }
	}
	public class SortingCollection : System.Collections.ObjectModel.Collection<SortProperty> { }

	internal interface IOwnedList { IList OwnedItems { get; } }

	/// <summary>Read anew from the session on each use, so it follows the session's objects.</summary>
	public class XPCollection<T> : IEnumerable<T>, IOwnedList {
		public XPCollection(Session session) : this(session, null) { }
		public XPCollection(Session session, CriteriaOperator criteria) {
			this.session = session;
			this.criteria = criteria;
		}
		readonly Session session;
		readonly CriteriaOperator criteria;
		public SortingCollection Sorting { get; set; }
		internal PersistentBase Owner;
		internal PropertyInfo Partner;
		internal List<T> Owned;
		IList IOwnedList.OwnedItems { get { return Owned; } }

		List<T> Items() {
			IEnumerable<T> items = Owned ?? session.Query(typeof(T)).Where(o => Owner != null ? ReferenceEquals(Partner.GetValue(o, null), Owner)
				: ReferenceEquals(criteria, null) || criteria.Fit(o)).Cast<T>();
			IOrderedEnumerable<T> sorted = null;
			foreach (SortProperty sort in Sorting ?? new SortingCollection()) {
				Func<T, object> key = o => typeof(T).GetProperty(sort.PropertyName).GetValue(o, null);
				sorted = sorted == null ? items.OrderBy(key) : sorted.ThenBy(key);
			}
			return (sorted ?? items).ToList();
		}

		public int Count { get { return Items().Count; } }

		/// <summary>Adding to an association points the object's reference at the owner.</summary>
		public void Add(T item) {
			if (Owned != null) {
				if (!Owned.Contains(item)) Owned.Add(item);
				if (!session.Changed.Contains(Owner)) session.Changed.Add(Owner);
			}
			else if (Owner != null) Partner.SetValue(item, Owner, null);
		}

		public IEnumerator<T> GetEnumerator() { return Items().GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}
}
