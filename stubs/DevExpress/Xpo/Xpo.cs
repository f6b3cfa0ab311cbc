// Stand-in for DevExpress XPO (not served here): sessions, units of work, collections and the
// persistent base classes, loading and saving objects through System.Data.SqlClient on the
// connection string of the data layer. A class maps to the table of its name ([Persistent("T")]
// renames it), each public read/write property declared by the persistent class to the column of
// its name ([Persistent("C")] renames it, [NonPersistent] and collections are skipped), [Key]
// marks the key. A property whose type is persistent holds the key of that object in its column
// and is loaded when first read. The schema must exist (AutoCreateOption is not acted on).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using DevExpress.Data.Filtering;
using DevExpress.Xpo.DB;

namespace DevExpress.Xpo.DB
{
    public enum AutoCreateOption { DatabaseAndSchema, SchemaOnly, None, SchemaAlreadyExists }

    /// <summary>Imported by the program with "using static"; nothing of it is used.</summary>
    public static class ModificationStatementBuilder
    {
    }
}

namespace DevExpress.Xpo
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Property)]
    public sealed class PersistentAttribute : Attribute
    {
        public PersistentAttribute() { }
        public PersistentAttribute(string mapTo) { MapTo = mapTo; }
        public string MapTo { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class NonPersistentAttribute : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class KeyAttribute : Attribute
    {
        public KeyAttribute() { }
        public KeyAttribute(bool autoGenerate) { AutoGenerate = autoGenerate; }

        /// <summary>A new object gets a new Guid, or its int key from the table's identity column.</summary>
        public bool AutoGenerate { get; }
    }

    /// <summary>Pairs a reference property with the collection property of the referenced class.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AssociationAttribute : Attribute
    {
        public AssociationAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class SizeAttribute : Attribute
    {
        public const int Unlimited = -1;
        public SizeAttribute(int size) { Size = size; }
        public int Size { get; }
    }

    public interface IDataLayer : IDisposable
    {
        AutoCreateOption AutoCreateOption { get; }
    }

    /// <summary>A data layer on one SQL Server connection string.</summary>
    public class SimpleDataLayer : IDataLayer
    {
        public SimpleDataLayer(string connectionString, AutoCreateOption autoCreateOption)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString ?? "" };
            builder.Remove("XpoProvider");
            ConnectionString = builder.ConnectionString;
            AutoCreateOption = autoCreateOption;
        }

        public string ConnectionString { get; }
        public AutoCreateOption AutoCreateOption { get; }
        public void Dispose() { }
    }

    public static class XpoDefault
    {
        /// <summary>
        /// Every connection string gives a SQL Server data layer here, and the AutoCreateOption is
        /// only stored; XPO instead picks the database provider named by the string's XpoProvider
        /// key.
        /// </summary>
        public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption autoCreateOption)
        {
            return new SimpleDataLayer(connectionString, autoCreateOption);
        }
    }

    /// <summary>How a persistent class maps to its table.</summary>
    sealed class ClassMap
    {
        static readonly Dictionary<Type, ClassMap> maps = new Dictionary<Type, ClassMap>();

        ClassMap(Type type)
        {
            Type = type;
            Table = type.GetCustomAttribute<PersistentAttribute>()?.MapTo ?? type.Name;
            // Only properties are mapped: a public field of a persistent class is not a column
            // here, whereas XPO also persists public fields.
            Members = type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && typeof(XPBaseObject).IsAssignableFrom(p.DeclaringType)
                    && p.DeclaringType != typeof(XPBaseObject) && p.DeclaringType != typeof(XPLiteObject)
                    && p.GetCustomAttribute<NonPersistentAttribute>() == null && !typeof(XPBaseCollection).IsAssignableFrom(p.PropertyType))
                .Select(p => new MemberMap(p)).ToList();
            Key = Members.FirstOrDefault(m => m.Property.GetCustomAttribute<KeyAttribute>() != null)
                ?? throw new InvalidOperationException("The persistent class " + type.Name + " has no [Key] property.");
        }

        public Type Type { get; }
        public string Table { get; }
        public List<MemberMap> Members { get; }
        public MemberMap Key { get; }
        public bool AutoGenerateKey { get { return Key.Property.GetCustomAttribute<KeyAttribute>().AutoGenerate; } }

        public static ClassMap Of(Type type)
        {
            lock (maps)
            {
                ClassMap map;
                if (!maps.TryGetValue(type, out map))
                    maps[type] = map = new ClassMap(type);
                return map;
            }
        }

        public MemberMap Member(string propertyName)
        {
            return Members.FirstOrDefault(m => string.Equals(m.Property.Name, propertyName, StringComparison.OrdinalIgnoreCase));
        }

        public string SelectList
        {
            get { return string.Join(", ", Members.Select(m => "[" + m.Column + "]")); }
        }
    }

    sealed class MemberMap
    {
        public MemberMap(PropertyInfo property)
        {
            Property = property;
            Column = property.GetCustomAttribute<PersistentAttribute>()?.MapTo ?? property.Name;
            IsReference = typeof(XPBaseObject).IsAssignableFrom(property.PropertyType);
        }

        public PropertyInfo Property { get; }
        public string Column { get; }
        public bool IsReference { get; }

        /// <summary>The type of the column's value (the referenced class's key type for references).</summary>
        public Type ValueType
        {
            get { return IsReference ? ClassMap.Of(Property.PropertyType).Key.Property.PropertyType : Property.PropertyType; }
        }
    }

    /// <summary>Base of persistent classes; keeps its property values (see GetPropertyValue/SetPropertyValue).</summary>
    public abstract class XPBaseObject : INotifyPropertyChanged
    {
        readonly Dictionary<string, object> values = new Dictionary<string, object>();
        readonly Dictionary<string, object> referenceKeys = new Dictionary<string, object>();
        readonly Dictionary<string, XPBaseCollection> collections = new Dictionary<string, XPBaseCollection>();

        protected XPBaseObject(Session session)
        {
            Session = session;
            if (session != null && !session.IsLoading)
            {
                session.AddNew(this);
                AfterConstruction();
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public Session Session { get; }
        public bool IsDeleted { get; internal set; }

        public virtual void AfterConstruction() { }

        /// <summary>Saves the object now (Session) or with the unit of work's CommitChanges.</summary>
        public void Save()
        {
            Session.Save(this);
        }

        public void Delete()
        {
            Session.Delete(this);
        }

        /// <summary>The value set or loaded; a referenced object is loaded by its key when first read.</summary>
        protected T GetPropertyValue<T>(string propertyName)
        {
            object value;
            if (!values.TryGetValue(propertyName, out value))
            {
                object key;
                if (!referenceKeys.TryGetValue(propertyName, out key))
                    return default(T);
                value = key == null ? null : Session.GetObjectByKey(typeof(T), key);
                referenceKeys.Remove(propertyName);
                values[propertyName] = value;
            }
            return value == null ? default(T) : (T)value;
        }

        protected bool SetPropertyValue<T>(string propertyName, T newValue)
        {
            referenceKeys.Remove(propertyName);
            object old;
            if (values.TryGetValue(propertyName, out old) && Equals(old, newValue))
                return false;
            values[propertyName] = newValue;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            return true;
        }

        /// <summary>The objects of T whose [Association] reference (named as on this property) points at this object.</summary>
        protected XPCollection<T> GetCollection<T>(string propertyName) where T : class
        {
            XPBaseCollection collection;
            if (!collections.TryGetValue(propertyName, out collection))
            {
                string association = GetType().GetProperty(propertyName).GetCustomAttribute<AssociationAttribute>()?.Name;
                MemberMap back = ClassMap.Of(typeof(T)).Members.FirstOrDefault(m => m.IsReference && m.Property.PropertyType.IsInstanceOfType(this)
                    && (association == null || m.Property.GetCustomAttribute<AssociationAttribute>()?.Name == association))
                    ?? throw new InvalidOperationException(typeof(T).Name + " has no reference to " + GetType().Name + ".");
                collections[propertyName] = collection = new XPCollection<T>(Session, CriteriaOperator.TryParse(back.Property.Name + " = ?", Session.KeyOf(this)));
            }
            return (XPCollection<T>)collection;
        }

        /// <summary>The column value of a member: the key for a reference.</summary>
        internal object ColumnValue(MemberMap member)
        {
            if (!member.IsReference)
                return member.Property.GetValue(this);
            object key;
            if (referenceKeys.TryGetValue(member.Property.Name, out key))
                return key;
            var target = member.Property.GetValue(this) as XPBaseObject;
            return target == null ? null : Session.KeyOf(target);
        }

        /// <summary>Puts a loaded column value in place without loading referenced objects.</summary>
        internal void LoadColumnValue(MemberMap member, object value)
        {
            if (member.IsReference)
            {
                values.Remove(member.Property.Name);
                referenceKeys[member.Property.Name] = Session.ConvertValue(value, member.ValueType);
            }
            else
                member.Property.SetValue(this, Session.ConvertValue(value, member.Property.PropertyType));
        }
    }

    /// <summary>A persistent object without extra service columns; its key is the [Key] property.</summary>
    public abstract class XPLiteObject : XPBaseObject
    {
        protected XPLiteObject(Session session) : base(session) { }
    }

    /// <summary>
    /// Loads objects (one object per key and session) and saves them. A plain Session writes on
    /// Save/Delete; a UnitOfWork keeps new, changed (compared with the values loaded) and deleted
    /// objects until CommitChanges writes them in one transaction.
    /// </summary>
    public class Session : IDisposable
    {
        readonly Dictionary<Type, Dictionary<object, XPBaseObject>> loaded = new Dictionary<Type, Dictionary<object, XPBaseObject>>();
        readonly Dictionary<XPBaseObject, object[]> snapshots = new Dictionary<XPBaseObject, object[]>();
        readonly List<XPBaseObject> created = new List<XPBaseObject>();
        readonly List<XPBaseObject> deleted = new List<XPBaseObject>();

        public Session(IDataLayer dataLayer)
        {
            DataLayer = dataLayer;
        }

        public IDataLayer DataLayer { get; }
        internal bool IsLoading { get; private set; }

        string ConnectionString
        {
            get { return (DataLayer as SimpleDataLayer)?.ConnectionString ?? throw new InvalidOperationException("The session has no data layer."); }
        }

        public T GetObjectByKey<T>(object key)
        {
            return (T)GetObjectByKey(typeof(T), key, false);
        }

        /// <summary>The object with the key (null if there is none); alwaysGoToDataStore reads its values again.</summary>
        public T GetObjectByKey<T>(object key, bool alwaysGoToDataStore)
        {
            return (T)GetObjectByKey(typeof(T), key, alwaysGoToDataStore);
        }

        public object GetObjectByKey(Type classType, object key)
        {
            return GetObjectByKey(classType, key, false);
        }

        object GetObjectByKey(Type classType, object key, bool alwaysGoToDataStore)
        {
            ClassMap map = ClassMap.Of(classType);
            key = ConvertValue(key, map.Key.Property.PropertyType);
            if (key == null)
                return null;
            XPBaseObject known;
            if (!alwaysGoToDataStore && Loaded(classType).TryGetValue(key, out known))
                return known;
            known = created.FirstOrDefault(o => o.GetType() == classType && Equals(KeyOf(o), key));
            if (known != null)
                return known;
            return Load(map, "[" + map.Key.Column + "] = @p0", new List<object> { key }, alwaysGoToDataStore).FirstOrDefault();
        }

        /// <summary>The first object matching the criteria (all objects when it is null), or null.</summary>
        public T FindObject<T>(CriteriaOperator criteria)
        {
            return GetObjects<T>(criteria).FirstOrDefault();
        }

        /// <summary>The objects of T for LINQ; they are read from the table when the query runs.</summary>
        public XPQuery<T> Query<T>()
        {
            return new XPQuery<T>(this);
        }

        internal List<T> GetObjects<T>(CriteriaOperator criteria)
        {
            ClassMap map = ClassMap.Of(typeof(T));
            var parameters = new List<object>();
            string where = criteria?.ToSql(name => map.Member(name)?.Column, parameters);
            return Load(map, where, parameters, false).Cast<T>().ToList();
        }

        List<XPBaseObject> Load(ClassMap map, string where, List<object> parameters, bool refresh)
        {
            var result = new List<XPBaseObject>();
            using (var connection = new SqlConnection(ConnectionString))
            using (SqlCommand command = Command(connection, "SELECT " + map.SelectList + " FROM [" + map.Table + "]" + (where == null ? "" : " WHERE " + where), parameters))
            {
                connection.Open();
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new object[map.Members.Count];
                        for (int i = 0; i < row.Length; i++)
                            row[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        result.Add(Materialize(map, row, refresh));
                    }
            }
            return result.Where(o => !deleted.Contains(o)).ToList();
        }

        XPBaseObject Materialize(ClassMap map, object[] row, bool refresh)
        {
            object key = ConvertValue(row[map.Members.IndexOf(map.Key)], map.Key.Property.PropertyType);
            XPBaseObject target;
            if (Loaded(map.Type).TryGetValue(key, out target) && !refresh)
                return target;
            IsLoading = true;
            try
            {
                if (target == null)
                    target = (XPBaseObject)Activator.CreateInstance(map.Type, this);
                for (int i = 0; i < row.Length; i++)
                    target.LoadColumnValue(map.Members[i], row[i]);
            }
            finally
            {
                IsLoading = false;
            }
            Loaded(map.Type)[key] = target;
            snapshots[target] = map.Members.Select(target.ColumnValue).ToArray();
            return target;
        }

        Dictionary<object, XPBaseObject> Loaded(Type type)
        {
            Dictionary<object, XPBaseObject> objects;
            if (!loaded.TryGetValue(type, out objects))
                loaded[type] = objects = new Dictionary<object, XPBaseObject>();
            return objects;
        }

        internal object KeyOf(XPBaseObject target)
        {
            return ClassMap.Of(target.GetType()).Key.Property.GetValue(target);
        }

        internal void AddNew(XPBaseObject target)
        {
            created.Add(target);
        }

        /// <summary>Writes the object now (a UnitOfWork keeps it for CommitChanges).</summary>
        public virtual void Save(object theObject)
        {
            Write(new[] { (XPBaseObject)theObject }, new XPBaseObject[0]);
        }

        public virtual void Delete(object theObject)
        {
            var target = (XPBaseObject)theObject;
            target.IsDeleted = true;
            Write(new XPBaseObject[0], new[] { target });
        }

        /// <summary>Writes new and changed objects of the list and deletes the others in one transaction.</summary>
        internal void Write(IList<XPBaseObject> save, IList<XPBaseObject> delete)
        {
            var inserted = new List<XPBaseObject>();
            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                using (SqlTransaction transaction = connection.BeginTransaction())
                {
                    foreach (XPBaseObject target in save.Where(o => !delete.Contains(o)))
                    {
                        ClassMap map = ClassMap.Of(target.GetType());
                        if (created.Contains(target))
                        {
                            Insert(map, target, connection, transaction);
                            inserted.Add(target);
                        }
                        else
                            Update(map, target, connection, transaction);
                    }
                    foreach (XPBaseObject target in delete.Where(o => !created.Contains(o)))
                    {
                        ClassMap map = ClassMap.Of(target.GetType());
                        using (SqlCommand command = Command(connection, "DELETE FROM [" + map.Table + "] WHERE [" + map.Key.Column + "] = @p0", new List<object> { KeyOf(target) }))
                        {
                            command.Transaction = transaction;
                            command.ExecuteNonQuery();
                        }
                    }
                    transaction.Commit();
                }
            }
            foreach (XPBaseObject target in inserted)
            {
                created.Remove(target);
                Loaded(target.GetType())[KeyOf(target)] = target;
            }
            foreach (XPBaseObject target in save.Where(o => !delete.Contains(o)))
                snapshots[target] = ClassMap.Of(target.GetType()).Members.Select(target.ColumnValue).ToArray();
            foreach (XPBaseObject target in delete)
            {
                created.Remove(target);
                snapshots.Remove(target);
                deleted.Remove(target);
                object key = KeyOf(target);
                if (key != null)
                    Loaded(target.GetType()).Remove(key);
            }
        }

        void Insert(ClassMap map, XPBaseObject target, SqlConnection connection, SqlTransaction transaction)
        {
            object key = map.Key.Property.GetValue(target);
            bool identity = false;
            if (map.AutoGenerateKey && (key == null || key.Equals(Guid.Empty) || (key is int number && number == 0)))
            {
                if (map.Key.Property.PropertyType == typeof(Guid))
                    map.Key.Property.SetValue(target, Guid.NewGuid());
                else
                    identity = true;
            }
            List<MemberMap> members = map.Members.Where(m => !(identity && m == map.Key)).ToList();
            string sql = "INSERT INTO [" + map.Table + "] (" + string.Join(", ", members.Select(m => "[" + m.Column + "]"))
                + ") VALUES (" + string.Join(", ", members.Select((m, i) => "@p" + i)) + ")";
            using (SqlCommand command = Command(connection, sql, members.Select(target.ColumnValue).ToList()))
            {
                command.Transaction = transaction;
                command.ExecuteNonQuery();
            }
            if (identity)
                using (var command = new SqlCommand("SELECT SCOPE_IDENTITY()", connection, transaction))
                    map.Key.Property.SetValue(target, ConvertValue(command.ExecuteScalar(), map.Key.Property.PropertyType));
        }

        void Update(ClassMap map, XPBaseObject target, SqlConnection connection, SqlTransaction transaction)
        {
            object[] before;
            snapshots.TryGetValue(target, out before);
            object[] now = map.Members.Select(target.ColumnValue).ToArray();
            var changed = Enumerable.Range(0, now.Length).Where(i => map.Members[i] != map.Key && (before == null || !Equals(before[i], now[i]))).ToList();
            if (changed.Count == 0)
                return;
            var values = changed.Select(i => now[i]).ToList();
            values.Add(KeyOf(target));
            string sql = "UPDATE [" + map.Table + "] SET " + string.Join(", ", changed.Select((m, i) => "[" + map.Members[m].Column + "] = @p" + i))
                + " WHERE [" + map.Key.Column + "] = @p" + changed.Count;
            using (SqlCommand command = Command(connection, sql, values))
            {
                command.Transaction = transaction;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>New objects, loaded objects whose values differ from those loaded, and deleted objects.</summary>
        internal void WriteChanges()
        {
            var save = created.Where(o => !o.IsDeleted).ToList();
            foreach (KeyValuePair<XPBaseObject, object[]> loadedObject in snapshots.ToList())
            {
                object[] now = ClassMap.Of(loadedObject.Key.GetType()).Members.Select(loadedObject.Key.ColumnValue).ToArray();
                if (!loadedObject.Key.IsDeleted && !now.SequenceEqual(loadedObject.Value))
                    save.Add(loadedObject.Key);
            }
            Write(save, deleted.ToList());
            created.RemoveAll(o => o.IsDeleted);
        }

        internal void MarkDeleted(XPBaseObject target)
        {
            target.IsDeleted = true;
            if (!deleted.Contains(target))
                deleted.Add(target);
        }

        static SqlCommand Command(SqlConnection connection, string sql, IList<object> values)
        {
            var command = new SqlCommand(sql, connection);
            for (int i = 0; i < values.Count; i++)
            {
                object value = values[i];
                if (value is char c)
                    value = c.ToString();
                else if (value != null && value.GetType().IsEnum)
                    value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()), CultureInfo.InvariantCulture);
                command.Parameters.AddWithValue("@p" + i, value ?? DBNull.Value);
            }
            return command;
        }

        /// <summary>A column value as the property's type (Guid from text or bytes, bool from numbers, Nullable, enums).</summary>
        internal static object ConvertValue(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull)
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value))
                return value;
            if (target == typeof(Guid))
                return value is byte[] bytes ? new Guid(bytes) : new Guid(value.ToString());
            if (target.IsEnum)
                return value is string name ? Enum.Parse(target, name) : Enum.ToObject(target, value);
            if (target == typeof(bool) && value is string text)
                return text == "1" || text.Equals("true", StringComparison.OrdinalIgnoreCase);
            if (target == typeof(char))
                return value.ToString().FirstOrDefault();
            return Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
        }

        public virtual void Dispose()
        {
        }
    }

    public class UnitOfWork : Session
    {
        public UnitOfWork(IDataLayer dataLayer) : base(dataLayer)
        {
        }

        /// <summary>Kept for CommitChanges (new and changed objects are saved then anyway).</summary>
        public override void Save(object theObject)
        {
        }

        public override void Delete(object theObject)
        {
            MarkDeleted((XPBaseObject)theObject);
        }

        /// <summary>Inserts the new objects, updates the changed ones and deletes the deleted ones in one transaction.</summary>
        public void CommitChanges()
        {
            WriteChanges();
        }
    }

    /// <summary>
    /// The objects of a class for LINQ: the query reads the whole table once and runs in memory,
    /// where a member of a null reference (x.StyleId.StyleId with no style) reads as its default,
    /// as the database would compare NULL.
    /// </summary>
    public sealed class XPQuery<T> : IOrderedQueryable<T>
    {
        readonly Lazy<IQueryable<T>> items;

        public XPQuery(Session session)
        {
            items = new Lazy<IQueryable<T>>(() => session.GetObjects<T>(null).AsQueryable());
        }

        public Type ElementType { get { return typeof(T); } }
        public Expression Expression { get { return items.Value.Expression; } }
        public IQueryProvider Provider { get { return new NullSafeProvider(items.Value.Provider); } }
        public IEnumerator<T> GetEnumerator() { return items.Value.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    sealed class NullSafeProvider : ExpressionVisitor, IQueryProvider
    {
        readonly IQueryProvider inner;

        public NullSafeProvider(IQueryProvider inner)
        {
            this.inner = inner;
        }

        public IQueryable<TElement> CreateQuery<TElement>(Expression expression) { return new NullSafeQuery<TElement>(this, expression); }
        public IQueryable CreateQuery(Expression expression) { return inner.CreateQuery(Visit(expression)); }
        public TResult Execute<TResult>(Expression expression) { return inner.Execute<TResult>(Visit(expression)); }
        public object Execute(Expression expression) { return inner.Execute(Visit(expression)); }
        internal IEnumerable<TElement> Run<TElement>(Expression expression) { return inner.CreateQuery<TElement>(Visit(expression)); }

        protected override Expression VisitMember(MemberExpression node)
        {
            Expression target = Visit(node.Expression);
            Expression member = node.Update(target);
            if (target == null || target is ParameterExpression || !typeof(XPBaseObject).IsAssignableFrom(target.Type))
                return member;
            return Expression.Condition(Expression.Equal(target, Expression.Constant(null, target.Type)), Expression.Default(node.Type), member);
        }
    }

    sealed class NullSafeQuery<T> : IOrderedQueryable<T>
    {
        readonly NullSafeProvider provider;

        public NullSafeQuery(NullSafeProvider provider, Expression expression)
        {
            this.provider = provider;
            Expression = expression;
        }

        public Type ElementType { get { return typeof(T); } }
        public Expression Expression { get; }
        public IQueryProvider Provider { get { return provider; } }
        public IEnumerator<T> GetEnumerator() { return provider.Run<T>(Expression).GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>Objects loaded from a table (all of them, or those matching a criteria).</summary>
    public abstract class XPBaseCollection : IList
    {
        readonly List<object> items;

        protected XPBaseCollection(IEnumerable items)
        {
            this.items = items.Cast<object>().ToList();
        }

        public int Count { get { return items.Count; } }
        public object this[int index] { get { return items[index]; } set { items[index] = value; } }
        bool IList.IsReadOnly { get { return false; } }
        bool IList.IsFixedSize { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
        bool ICollection.IsSynchronized { get { return false; } }
        /// <summary>
        /// Add, Insert and Remove only change this in-memory list and save nothing; in XPO, Add and
        /// Remove on an association collection also set or clear the reference property of the
        /// object on the other side.
        /// </summary>
        public int Add(object value) { items.Add(value); return items.Count - 1; }
        public void Clear() { items.Clear(); }
        public bool Contains(object value) { return items.Contains(value); }
        public int IndexOf(object value) { return items.IndexOf(value); }
        public void Insert(int index, object value) { items.Insert(index, value); }
        public void Remove(object value) { items.Remove(value); }
        public void RemoveAt(int index) { items.RemoveAt(index); }
        public void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class XPCollection : XPBaseCollection
    {
        /// <summary>All objects of the class, read now.</summary>
        public XPCollection(Session session, Type objType)
            : base((IEnumerable)typeof(Session).GetMethod("GetObjects", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(objType).Invoke(session, new object[] { null }))
        {
        }

        internal XPCollection(IEnumerable items) : base(items)
        {
        }
    }

    public class XPCollection<T> : XPCollection, IEnumerable<T> where T : class
    {
        public XPCollection(Session session) : this(session, null)
        {
        }

        /// <summary>
        /// The query runs at once, in the constructor, so rows written to the table afterwards are
        /// not seen; XPO's XPCollection instead loads its objects when it is first accessed.
        /// </summary>
        public XPCollection(Session session, CriteriaOperator criteria) : base(session.GetObjects<T>(criteria))
        {
        }

        public new T this[int index] { get { return (T)base[index]; } }
        public new IEnumerator<T> GetEnumerator()
        {
            for (int i = 0; i < Count; i++)
                yield return (T)base[i];
        }
    }
}
