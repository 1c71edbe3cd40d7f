// Stand-in for the third-party C1.Win.C1FlexGrid grid, which is not to be had here: only the members
// this project uses, built on a WinForms DataGridView. Row 0 is the header row (the column header
// texts); rows 1 and up are the DataGridView's rows 0 and up.
using System;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
	public class C1FlexGrid : DataGridView
	{
		private string m_ColumnInfo;
		private DataGridViewCell m_EditedCell;

		public C1FlexGrid()
		{
			this.Rows = new RowCollection( this );
			this.Cols = new ColumnCollection( this );
			this.AllowUserToAddRows = false;
			this.RowHeadersVisible = false;
		}

		public new RowCollection Rows { get; }
		public ColumnCollection Cols { get; }

		/// <summary>
		/// The saved layout; its first number is the column count.
		/// </summary>
		public string ColumnInfo
		{
			get { return this.m_ColumnInfo; }
			set
			{
				this.m_ColumnInfo = value;
				this.Cols.Count = int.Parse( value.Split( ',' )[ 0 ] );
			}
		}

		public void AutoSizeCols()
		{
			this.AutoResizeColumns( DataGridViewAutoSizeColumnsMode.AllCells );
		}

		internal DataGridViewRowCollection GridRows
		{
			get { return base.Rows; }
		}

		/// <summary>
		/// A column with an Editor is edited in that control, shown over the cell; its Text goes
		/// into the cell when it loses the focus.
		/// </summary>
		protected override void OnCellBeginEdit( DataGridViewCellCancelEventArgs e )
		{
			Control editor = this.Cols[ e.ColumnIndex ].Editor;

			if( editor == null )
			{
				base.OnCellBeginEdit( e );
				return;
			}

			e.Cancel = true;
			this.m_EditedCell = base.Rows[ e.RowIndex ].Cells[ e.ColumnIndex ];

			if( editor.Parent != this )
			{
				this.Controls.Add( editor );
				editor.Leave += ( s, a ) =>
				{
					this.m_EditedCell.Value = editor.Text;
					editor.Visible = false;
				};
			}

			editor.Bounds = this.GetCellDisplayRectangle( e.ColumnIndex, e.RowIndex, false );
			editor.Text = this.m_EditedCell.Value?.ToString();
			editor.Visible = true;
			editor.Focus();
		}
	}

	public class RowCollection
	{
		private readonly C1FlexGrid m_Grid;

		internal RowCollection( C1FlexGrid grid_ )
		{
			this.m_Grid = grid_;
		}

		/// <summary>
		/// Counts the header row too; setting it drops rows from the end or adds empty ones.
		/// </summary>
		public int Count
		{
			get { return this.m_Grid.GridRows.Count + 1; }
			set
			{
				while( this.m_Grid.GridRows.Count > Math.Max( value - 1, 0 ) )
					this.m_Grid.GridRows.RemoveAt( this.m_Grid.GridRows.Count - 1 );

				this.Add( value - this.Count );
			}
		}

		public int DefaultSize
		{
			get { return this.m_Grid.RowTemplate.Height; }
			set { this.m_Grid.RowTemplate.Height = value; }
		}

		public Row this[ int index_ ]
		{
			get { return new Row( this.m_Grid, index_ ); }
		}

		public Row Add()
		{
			return new Row( this.m_Grid, this.m_Grid.GridRows.Add() + 1 );
		}

		public void Add( int count_ )
		{
			if( count_ > 0 )
				this.m_Grid.GridRows.Add( count_ );
		}
	}

	public class ColumnCollection
	{
		private readonly C1FlexGrid m_Grid;

		internal ColumnCollection( C1FlexGrid grid_ )
		{
			this.m_Grid = grid_;
		}

		public int Count
		{
			get { return this.m_Grid.Columns.Count; }
			set
			{
				while( this.m_Grid.Columns.Count > value )
					this.m_Grid.Columns.RemoveAt( this.m_Grid.Columns.Count - 1 );

				while( this.m_Grid.Columns.Count < value )
					this.m_Grid.Columns.Add( new DataGridViewTextBoxColumn() );
			}
		}

		public Column this[ int index_ ]
		{
			get { return new Column( this.m_Grid, index_ ); }
		}
	}

	public class Column
	{
		private readonly C1FlexGrid m_Grid;
		private readonly int m_Index;

		internal Column( C1FlexGrid grid_, int index_ )
		{
			this.m_Grid = grid_;
			this.m_Index = index_;
		}

		private DataGridViewColumn GridColumn
		{
			get { return this.m_Grid.Columns[ this.m_Index ]; }
		}

		public string Name
		{
			get { return this.GridColumn.Name; }
			set { this.GridColumn.Name = value; }
		}

		public bool Visible
		{
			get { return this.GridColumn.Visible; }
			set { this.GridColumn.Visible = value; }
		}

		/// <summary>
		/// The control that edits this column's cells; null for plain text editing.
		/// </summary>
		public Control Editor
		{
			get { return this.GridColumn.Tag as Control; }
			set { this.GridColumn.Tag = value; }
		}

		/// <summary>
		/// bool makes the column a check box column.
		/// </summary>
		public Type DataType
		{
			get { return this.GridColumn is DataGridViewCheckBoxColumn ? typeof( bool ) : this.GridColumn.ValueType; }
			set
			{
				DataGridViewColumn old = this.GridColumn;

				if( ( value == typeof( bool ) ) != ( old is DataGridViewCheckBoxColumn ) )
				{
					DataGridViewColumn col = value == typeof( bool ) ? new DataGridViewCheckBoxColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
					col.Name = old.Name;
					col.HeaderText = old.HeaderText;
					col.Visible = old.Visible;
					col.Tag = old.Tag;
					this.m_Grid.Columns.RemoveAt( this.m_Index );
					this.m_Grid.Columns.Insert( this.m_Index, col );
				}

				this.GridColumn.ValueType = value;
			}
		}
	}

	public class Row
	{
		private readonly C1FlexGrid m_Grid;
		private readonly int m_Index;

		internal Row( C1FlexGrid grid_, int index_ )
		{
			this.m_Grid = grid_;
			this.m_Index = index_;
		}

		/// <summary>
		/// A cell's value; in row 0, the column's header text.
		/// </summary>
		public object this[ int col_ ]
		{
			get
			{
				if( this.m_Index == 0 )
					return this.m_Grid.Columns[ col_ ].HeaderText;

				return this.m_Grid.GridRows[ this.m_Index - 1 ].Cells[ col_ ].Value;
			}
			set
			{
				if( this.m_Index == 0 )
					this.m_Grid.Columns[ col_ ].HeaderText = value?.ToString();
				else
					this.m_Grid.GridRows[ this.m_Index - 1 ].Cells[ col_ ].Value = value;
			}
		}

		/// <summary>
		/// The cell of the column with this name, matched ignoring case.
		/// </summary>
		public object this[ string col_ ]
		{
			get { return this[ this.IndexOf( col_ ) ]; }
			set { this[ this.IndexOf( col_ ) ] = value; }
		}

		private int IndexOf( string name_ )
		{
			foreach( DataGridViewColumn col in this.m_Grid.Columns )
			{
				if( string.Equals( col.Name, name_, StringComparison.OrdinalIgnoreCase ) )
					return col.Index;
			}

			throw new ArgumentException( "No column named " + name_ );
		}
	}
}
