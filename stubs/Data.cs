// Stands in for the GeneXus standard classes: data stores and the cursors of a program's data store helper,
// run on PostgreSQL through Npgsql.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using GeneXus.Application;
using GeneXus.Data.NTier.ADO;
using GeneXus.Utils;
using Npgsql;
using NpgsqlTypes;

namespace GeneXus.Data
{
	public enum GXType { Int16, Int32, Int64, Number, Decimal, Boolean, Char, VarChar, LongVarChar, NChar, NVarChar, Text, Date, DateTime, DateTime2, UniqueIdentifier }

	public interface IGxDataStore
	{
		string Name { get; }
		string ConnectionString { get; }
		DbConnection Connection { get; }
		void Close();
	}

	public static class DataStoreUtil
	{
		// One data store per appSettings entry "Connection-<Name>".
		public static void LoadDataStores(IGxContext context)
		{
			foreach (var key in GeneXus.Configuration.Config.Keys.Where(k => k.StartsWith("Connection-", StringComparison.OrdinalIgnoreCase)))
				context.GetDataStore(key.Substring("Connection-".Length));
		}
	}
}

namespace GeneXus.Data.ADO
{
	/// <summary>
	/// Each data store here opens an Npgsql connection, so only PostgreSQL can be reached, whereas
	/// a GeneXus data store takes its database kind and driver from the application's
	/// configuration.
	/// </summary>
	public class GxDataStore : IGxDataStore
	{
		NpgsqlConnection cn;
		public GxDataStore(string name, string connectionString) { Name = name; ConnectionString = connectionString ?? ""; }
		public string Name { get; }
		public string ConnectionString { get; }
		public DbConnection Connection
		{
			get
			{
				if (ConnectionString.Length == 0) throw new ConfigurationErrorsException("No connection string for data store " + Name + ": set appSettings Connection-" + Name);
				if (cn == null) cn = new NpgsqlConnection(ConnectionString);
				if (cn.State != ConnectionState.Open) cn.Open();
				return cn;
			}
		}
		public void Close()
		{
			cn?.Dispose();
			cn = null;
		}
	}
}

namespace GeneXus.Data.NTier.ADO
{
	// Reads one buffered row for a helper's getResults (1-based columns; NULL reads as 0, "" or DateTime.MinValue).
	public class GxFieldGetter : GeneXus.Data.NTier.IFieldGetter
	{
		internal object[] Row;
		object V(int i) => Row[i - 1];
		public bool wasNull(int i) => V(i) == null || V(i) is DBNull;
		public short getShort(int i) => wasNull(i) ? (short)0 : Convert.ToInt16(V(i));
		public int getInt(int i) => wasNull(i) ? 0 : Convert.ToInt32(V(i));
		public long getLong(int i) => wasNull(i) ? 0 : Convert.ToInt64(V(i));
		public decimal getDecimal(int i) => wasNull(i) ? 0 : Convert.ToDecimal(V(i));
		public string getString(int i, int size) => wasNull(i) ? "" : Convert.ToString(V(i));
		public string getVarchar(int i) => getString(i, 0);
		public DateTime getGXDate(int i) => wasNull(i) ? DateTime.MinValue : Convert.ToDateTime(V(i)).Date;
		public DateTime getGXDateTime(int i) => wasNull(i) ? DateTime.MinValue : Convert.ToDateTime(V(i));
	}
}

namespace GeneXus.Data.NTier
{
	[Flags]
	public enum GxErrorMask { GX_NOMASK = 0, GX_MASKNOTFOUND = 1, GX_MASKDUPKEY = 2, GX_MASKLOOPLOCK = 4, GX_MASKOBJEXIST = 8, GX_MASKFOREIGNKEY = 16 }

	public static class GxCacheFrequency { public const int OFF = 0, TIME_TO_TIME = 1, HOURLY = 2, DAILY = 3; }

	public interface IFieldGetter
	{
		bool wasNull(int i);
		short getShort(int i);
		int getInt(int i);
		long getLong(int i);
		decimal getDecimal(int i);
		string getString(int i, int size);
		string getVarchar(int i);
		DateTime getGXDate(int i);
		DateTime getGXDateTime(int i);
	}

	public interface ICursor { CursorDef Def { get; } }
	public class Cursor : ICursor
	{
		public Cursor(CursorDef def) { Def = def; }
		public CursorDef Def { get; }
		internal List<object[]> Rows;
		internal int Pos;
		internal short Status;
		internal object[] Dyn;
	}
	public class ForEachCursor : Cursor { public ForEachCursor(CursorDef def) : base(def) { } }
	public class UpdateCursor : Cursor { public UpdateCursor(CursorDef def) : base(def) { } }

	public class ParDef
	{
		public ParDef(string name, GXType type, int size, int scale) { Name = name.TrimStart(':', '@'); Type = type; Size = size; Scale = scale; }
		public string Name { get; }
		public GXType Type { get; }
		public int Size { get; }
		public int Scale { get; }
	}

	public class CursorDef
	{
		/// <summary>
		/// Only the name, statement and parameters are kept; the error mask, fetch size, cache
		/// frequency, hold, block-read and lock arguments are dropped in this stub, while GeneXus
		/// applies them when it runs the cursor.
		/// </summary>
		public CursorDef(string name, string stmt, bool currentOf, GxErrorMask mask, bool hold, IDataStoreHelper parent, Object[] parms, int fetchSize, int cacheFrequency, bool blockRead, bool lockRecords)
		{ Name = name; Stmt = stmt; Parms = parms ?? new Object[0]; }
		public CursorDef(string name, string stmt, GxErrorMask mask, Object[] parms) : this(name, stmt, false, mask, false, null, parms, 0, GxCacheFrequency.OFF, false, false) { }
		public string Name { get; }
		public string Stmt { get; }
		public Object[] Parms { get; }
	}

	public interface IDataStoreHelper
	{
		ICursor[] getCursors();
		void getResults(int cursor, IFieldGetter rslt, Object[] buf);
		Object[] getDynamicStatement(int cursor, IGxContext context, Object[] dynConstraints);
	}

	public abstract class DataStoreHelperBase
	{
		// A helper with dynamic cursors overrides this; null means the cursor's own statement.
		public virtual Object[] getDynamicStatement(int cursor, IGxContext context, Object[] dynConstraints) => null;
		public virtual string getDataStoreName() => "Default";
		protected void AddWhere(StringBuilder where, string cond) => where.Append(where.Length == 0 ? " WHERE " : " and ").Append(cond);
	}

	public interface IDataStoreProvider
	{
		void dynParam(int cursor, Object[] parms);
		void execute(int cursor, Object[] parms);
		void readNext(int cursor);
		short getStatus(int cursor);
		void close(int cursor);
	}

	public class DataStoreProvider : IDataStoreProvider
	{
		readonly IGxContext context;
		readonly IDataStoreHelper helper;
		readonly Object[][] buffers;
		readonly ICursor[] cursors;
		readonly GxFieldGetter getter = new GxFieldGetter();

		public DataStoreProvider(IGxContext context, IDataStoreHelper helper, Object[][] buffers)
		{
			this.context = context; this.helper = helper; this.buffers = buffers ?? new Object[0][];
			cursors = helper.getCursors();
		}
		Cursor C(int i) => (Cursor)cursors[i];
		public void dynParam(int cursor, Object[] parms) => C(cursor).Dyn = (Object[])parms[0];

		// Runs the statement; a SELECT is read whole into memory, so cursors can nest on one connection.
		public void execute(int cursor, Object[] parms)
		{
			var c = C(cursor);
			string sql = c.Def.Stmt;
			short[] skip = null;
			Object[] extra = null;
			var dyn = c.Dyn != null ? helper.getDynamicStatement(cursor, context, c.Dyn) : null;
			if (dyn != null)
			{
				sql = (string)dyn[0];
				skip = dyn.Length > 1 ? dyn[1] as short[] : null;
				extra = dyn.Length > 2 ? dyn[2] as Object[] : null;
			}
			string store = (helper as DataStoreHelperBase)?.getDataStoreName() ?? "Default";
			using (var cmd = (NpgsqlCommand)context.GetDataStore(store).Connection.CreateCommand())
			{
				cmd.CommandText = sql;
				Bind(cmd, c.Def.Parms, parms ?? new Object[0], skip, extra);
				if (c is UpdateCursor)
				{
					try { cmd.ExecuteNonQuery(); c.Status = 0; }
					catch (PostgresException e) when (e.SqlState == "23505") { c.Status = 1; }
					return;
				}
				c.Rows = new List<object[]>();
				using (var rd = cmd.ExecuteReader())
					while (rd.Read())
					{
						var row = new object[rd.FieldCount];
						rd.GetValues(row);
						c.Rows.Add(row);
					}
			}
			c.Pos = -1;
			readNext(cursor);
		}

		public void readNext(int cursor)
		{
			var c = C(cursor);
			if (c.Rows == null || ++c.Pos >= c.Rows.Count) { c.Status = 101; return; }
			getter.Row = c.Rows[c.Pos];
			helper.getResults(cursor, getter, cursor < buffers.Length ? buffers[cursor] : new Object[0]);
			c.Status = 0;
		}
		public short getStatus(int cursor) => C(cursor).Status;
		public void close(int cursor) { C(cursor).Rows = null; }

		// Values bind by name in ParDef order: the execute() values (unless flagged skipped), then the extras.
		static void Bind(NpgsqlCommand cmd, Object[] defs, Object[] parms, short[] skip, Object[] extra)
		{
			for (int k = 0; k < defs.Length; k++)
			{
				var pd = (ParDef)defs[k];
				object v;
				if (k < parms.Length)
				{
					if (skip != null && k < skip.Length && skip[k] == 1) continue;
					v = parms[k];
				}
				else if (extra != null && k - parms.Length < extra.Length) v = extra[k - parms.Length];
				else continue;
				if (cmd.Parameters.Contains(pd.Name) || !Regex.IsMatch(cmd.CommandText, "(?<!:)[:@]" + Regex.Escape(pd.Name) + @"\b", RegexOptions.IgnoreCase)) continue;
				cmd.Parameters.Add(Param(pd, v));
			}
		}

		static NpgsqlDbType DbType(Type t, GXType gx)
		{
			if (t == typeof(short)) return NpgsqlDbType.Smallint;
			if (t == typeof(int)) return NpgsqlDbType.Integer;
			if (t == typeof(long)) return NpgsqlDbType.Bigint;
			if (t == typeof(decimal)) return NpgsqlDbType.Numeric;
			if (t == typeof(bool)) return NpgsqlDbType.Boolean;
			if (t == typeof(DateTime)) return gx == GXType.Date ? NpgsqlDbType.Date : NpgsqlDbType.Timestamp;
			return NpgsqlDbType.Text;
		}

		static NpgsqlParameter Param(ParDef pd, object v)
		{
			var p = new NpgsqlParameter { ParameterName = pd.Name };
			if (v is IGxCollection col)
			{
				var arr = Array.CreateInstance(col.ElementType, col.Count);
				int i = 0;
				foreach (var x in col) arr.SetValue(x, i++);
				p.NpgsqlDbType = NpgsqlDbType.Array | DbType(col.ElementType, pd.Type);
				p.Value = arr;
				return p;
			}
			var gxt = pd.Type;
			Type t = v?.GetType() ?? (gxt == GXType.Date || gxt == GXType.DateTime || gxt == GXType.DateTime2 ? typeof(DateTime) : typeof(string));
			p.NpgsqlDbType = DbType(t, gxt);
			p.Value = v == null || (v is DateTime d && d == DateTime.MinValue) ? DBNull.Value : v;
			return p;
		}
	}
}
