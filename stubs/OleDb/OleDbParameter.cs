// Stands in for System.Data.OleDb.OleDbParameter (Jet 4.0 through OLE DB), replaced by SQLite here.
using System.Data.Common;

namespace System.Data.OleDb
{
	/// <summary>A value for one ? of a command, bound by position; its OleDbType decides how it is written.</summary>
	public sealed class OleDbParameter : DbParameter
	{
		OleDbType type = OleDbType.VarWChar;
		internal bool TypeSet;
		string name = "", sourceColumn = "";
		DataRowVersion sourceVersion = DataRowVersion.Current;

		public OleDbParameter()
		{
			Direction = ParameterDirection.Input;
		}

		public OleDbParameter(string name, object value) : this()
		{
			ParameterName = name;
			Value = value;
		}

		public OleDbParameter(string name, OleDbType dataType) : this()
		{
			ParameterName = name;
			OleDbType = dataType;
		}

		public OleDbParameter(string name, OleDbType dataType, int size) : this(name, dataType)
		{
			Size = size;
		}

		public OleDbParameter(string name, OleDbType dataType, int size, string srcColumn) : this(name, dataType, size)
		{
			SourceColumn = srcColumn;
		}

		public OleDbParameter(string parameterName, OleDbType dbType, int size, ParameterDirection direction, bool isNullable,
			byte precision, byte scale, string srcColumn, DataRowVersion srcVersion, object value) : this(parameterName, dbType, size, srcColumn)
		{
			Direction = direction;
			IsNullable = isNullable;
			Precision = precision;
			Scale = scale;
			SourceVersion = srcVersion;
			Value = value;
		}

		public OleDbType OleDbType
		{
			// Until it is set, this reads VarWChar whatever Value holds. The real OleDbParameter
			// infers the type from Value. Jet.ToDb does that inference itself when TypeSet is
			// false.
			get { return type; }
			set { type = value; TypeSet = true; }
		}

		public override DbType DbType
		{
			get
			{
				switch (type)
				{
					case OleDbType.Integer: return DbType.Int32;
					case OleDbType.Single: return DbType.Single;
					case OleDbType.Double: return DbType.Double;
					case OleDbType.Currency: return DbType.Currency;
					case OleDbType.Decimal: return DbType.Decimal;
					case OleDbType.Boolean: return DbType.Boolean;
					case OleDbType.UnsignedTinyInt: return DbType.Byte;
					case OleDbType.Date: case OleDbType.DBTimeStamp: return DbType.DateTime;
					case OleDbType.DBDate: return DbType.Date;
					case OleDbType.VarChar: return DbType.AnsiString;
					default: return DbType.String;
				}
			}
			// Setting DbType throws in this stub. The real OleDbParameter accepts it and sets the
			// matching OleDbType.
			set { throw new NotSupportedException("Set OleDbType instead."); }
		}

		public override void ResetDbType()
		{
			type = OleDbType.VarWChar;
			TypeSet = false;
		}

		public override ParameterDirection Direction { get; set; }
		public override bool IsNullable { get; set; }
		public override int Size { get; set; }
		public override object Value { get; set; }
		public override bool SourceColumnNullMapping { get; set; }
		public new byte Precision { get; set; }
		public new byte Scale { get; set; }

		public override string ParameterName
		{
			get { return name; }
			set { name = value ?? ""; }
		}

		public override string SourceColumn
		{
			get { return sourceColumn; }
			set { sourceColumn = value ?? ""; }
		}

		public override DataRowVersion SourceVersion
		{
			get { return sourceVersion; }
			set { sourceVersion = value; }
		}

		public override string ToString()
		{
			return name;
		}
	}
}
