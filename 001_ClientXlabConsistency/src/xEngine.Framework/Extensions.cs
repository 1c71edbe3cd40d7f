using System;
using System.Collections.Generic;
using System.Data;
using System.Reflection;

namespace xEngine.Framework
{
	/// <summary>
	/// Reads typed values out of query rows and grid cells, where DBNull and null stand for "no
	/// value".
	/// </summary>
	public static class Extensions
	{
		/// <summary>
		/// Null for DBNull.
		/// </summary>
		public static string ToDbString( this DataRow row_, string column_ )
		{
			object value = row_[ column_ ];
			return value == DBNull.Value ? null : value.ToString();
		}

		/// <summary>
		/// DBNull gives null when nullable_ is set, and 0 otherwise.
		/// </summary>
		public static int? ToInt( this DataRow row_, string column_, bool nullable_ )
		{
			object value = row_[ column_ ];

			if( value == DBNull.Value )
				return nullable_ ? (int?)null : 0;

			return Convert.ToInt32( value );
		}

		/// <summary>
		/// DBNull is false.
		/// </summary>
		public static bool ToBool( this DataRow row_, string column_ )
		{
			object value = row_[ column_ ];
			return value != DBNull.Value && Convert.ToBoolean( value );
		}

		/// <summary>
		/// DBNull is DateTime.MinValue.
		/// </summary>
		public static DateTime ToDbDateTime( this DataRow row_, string column_ )
		{
			object value = row_[ column_ ];
			return value == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime( value );
		}

		public static string ToDate( this DateTime date_, string format_ )
		{
			return date_.ToString( format_ );
		}

		/// <summary>
		/// Null and DBNull give an empty string.
		/// </summary>
		public static string OtoString( this object value_ )
		{
			return value_ == null || value_ == DBNull.Value ? string.Empty : value_.ToString();
		}

		/// <summary>
		/// True for true and for text that reads "true"; false for anything else.
		/// </summary>
		public static bool OtoBool( this object value_ )
		{
			if( value_ is bool flag )
				return flag;

			return bool.TryParse( value_.OtoString(), out bool parsed ) && parsed;
		}

		/// <summary>
		/// One T a row: each column goes into the writable property of the same name; DBNull
		/// leaves the property as it is.
		/// </summary>
		public static List<T> ConvertToList<T>( this DataTable table_ ) where T : new()
		{
			List<T> list = new List<T>();

			foreach( DataRow row in table_.Rows )
			{
				T item = new T();

				foreach( PropertyInfo prop in typeof( T ).GetProperties() )
				{
					if( !prop.CanWrite || !table_.Columns.Contains( prop.Name ) || row[ prop.Name ] == DBNull.Value )
						continue;

					Type type = Nullable.GetUnderlyingType( prop.PropertyType ) ?? prop.PropertyType;
					prop.SetValue( item, Convert.ChangeType( row[ prop.Name ], type ) );
				}

				list.Add( item );
			}

			return list;
		}
	}
}
