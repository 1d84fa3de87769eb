// Stand-in for Infragistics.Win.UltraWinGrid and Infragistics.Win.UltraWinDataSource (the
// Infragistics WinForms controls are not served by any registry here). Built on the WinForms
// DataGridView and written from SendOrder's history list: a data source of rows of values, shown
// under the columns of the grid's first band, with the selected rows read back.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinDataSource;

namespace Infragistics.Win.UltraWinDataSource
{
	public class UltraDataColumn
	{
		private string key;

		public UltraDataColumn(string key)
		{
			this.key = key;
		}

		public string Key
		{
			get{return key;}
		}
	}

	public class UltraDataColumnsCollection
	{
		private UltraDataSource owner;
		private ArrayList columns = new ArrayList();

		internal UltraDataColumnsCollection(UltraDataSource owner)
		{
			this.owner = owner;
		}

		public UltraDataColumn this[int index]
		{
			get{return (UltraDataColumn)columns[index];}
		}

		public void AddRange(object[] columns)
		{
			this.columns.AddRange(columns);
			owner.OnChanged();
		}

		internal int IndexOf(string key)
		{
			for (int i = 0; i < columns.Count; i++)
				if (this[i].Key == key)
					return i;
			return -1;
		}
	}

	public class UltraDataBand
	{
		private UltraDataColumnsCollection columns;

		internal UltraDataBand(UltraDataSource owner)
		{
			columns = new UltraDataColumnsCollection(owner);
		}

		public UltraDataColumnsCollection Columns
		{
			get{return columns;}
		}
	}

	/// <summary>
	/// The rows of a data source, each an array of values in the order of the band's columns.
	/// </summary>
	public class UltraDataRowsCollection
	{
		private UltraDataSource owner;
		private ArrayList rows = new ArrayList();

		internal UltraDataRowsCollection(UltraDataSource owner)
		{
			this.owner = owner;
		}

		public void Add(object[] values)
		{
			lock (rows)
				rows.Add(values);
			owner.OnChanged();
		}

		public void Clear()
		{
			lock (rows)
				rows.Clear();
			owner.OnChanged();
		}

		internal object[][] ToArray()
		{
			lock (rows)
				return (object[][])rows.ToArray(typeof(object[]));
		}
	}

	/// <summary>
	/// Rows of values under named columns, in memory; a grid showing it follows its changes.
	/// </summary>
	public class UltraDataSource : Component, ISupportInitialize
	{
		private UltraDataBand band;
		private UltraDataRowsCollection rows;

		internal event EventHandler Changed;

		public UltraDataSource()
		{
			band = new UltraDataBand(this);
			rows = new UltraDataRowsCollection(this);
		}

		public UltraDataBand Band
		{
			get{return band;}
		}

		public UltraDataRowsCollection Rows
		{
			get{return rows;}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal void OnChanged()
		{
			if (Changed != null)
				Changed(this, EventArgs.Empty);
		}
	}
}

namespace Infragistics.Win.UltraWinGrid
{
	public enum CellClickAction { Default, RowSelect }

	public enum HeaderClickAction { Default, SortSingle }

	public enum SelectType { Default, SingleAutoDrag }

	public class UltraGridOverride
	{
		private DefaultableBoolean allowUpdate;
		private HeaderClickAction headerClickAction;
		private SelectType selectTypeRow;
		private CellClickAction cellClickAction;

		/// <summary>
		/// False makes the cells read-only.
		/// </summary>
		public DefaultableBoolean AllowUpdate
		{
			get{return allowUpdate;}
			set{allowUpdate = value;}
		}

		/// <summary>
		/// Kept as set: a click on a column header sorts the rows by that column.
		/// </summary>
		public HeaderClickAction HeaderClickAction
		{
			get{return headerClickAction;}
			set{headerClickAction = value;}
		}

		/// <summary>
		/// Kept as set: one row at a time is selected.
		/// </summary>
		public SelectType SelectTypeRow
		{
			get{return selectTypeRow;}
			set{selectTypeRow = value;}
		}

		/// <summary>
		/// RowSelect makes a click on a cell select its whole row.
		/// </summary>
		public CellClickAction CellClickAction
		{
			get{return cellClickAction;}
			set{cellClickAction = value;}
		}
	}

	public class ColumnHeader
	{
		private UltraGridColumn column;
		private string caption;
		private int visiblePosition;

		internal ColumnHeader(UltraGridColumn column)
		{
			this.column = column;
		}

		public string Caption
		{
			get{return caption == null ? column.Key : caption;}
			set
			{
				caption = value;
				if (column.GridColumn != null)
					column.GridColumn.HeaderText = Caption;
			}
		}

		/// <summary>
		/// Place of the column from the left, counted from 0.
		/// </summary>
		public int VisiblePosition
		{
			get{return visiblePosition;}
			set{visiblePosition = value;}
		}
	}

	/// <summary>
	/// A grid column showing the data source's column of the same key.
	/// </summary>
	public class UltraGridColumn
	{
		private string key;
		private ColumnHeader header;
		private bool autoEdit = true;
		private int width = 100;
		internal DataGridViewColumn GridColumn;

		public UltraGridColumn(string key)
		{
			this.key = key;
			header = new ColumnHeader(this);
		}

		public string Key
		{
			get{return key;}
		}

		public ColumnHeader Header
		{
			get{return header;}
		}

		/// <summary>
		/// Kept as set: cells are edited only where the layout allows updates.
		/// </summary>
		public bool AutoEdit
		{
			get{return autoEdit;}
			set{autoEdit = value;}
		}

		/// <summary>
		/// Width in pixels; with AutoFitColumns the columns share the grid's width in these proportions.
		/// </summary>
		public int Width
		{
			get{return width;}
			set{width = value;}
		}
	}

	public class ColumnsCollection
	{
		private ArrayList columns = new ArrayList();

		public int Count
		{
			get{return columns.Count;}
		}

		public UltraGridColumn this[int index]
		{
			get{return (UltraGridColumn)columns[index];}
		}

		public UltraGridColumn this[string key]
		{
			get
			{
				foreach (UltraGridColumn column in columns)
					if (column.Key == key)
						return column;
				return null;
			}
		}

		public void AddRange(object[] columns)
		{
			this.columns.AddRange(columns);
		}
	}

	public class UltraGridBand
	{
		private string key;
		private ColumnsCollection columns = new ColumnsCollection();
		private UltraGridOverride bandOverride = new UltraGridOverride();

		/// <param name="parentIndex">-1 for the top band, the only one the grid shows.</param>
		public UltraGridBand(string key, int parentIndex)
		{
			this.key = key;
		}

		public ColumnsCollection Columns
		{
			get{return columns;}
		}

		public UltraGridOverride Override
		{
			get{return bandOverride;}
		}
	}

	public class BandsCollection
	{
		private UltraGrid grid;
		private ArrayList bands = new ArrayList();

		internal BandsCollection(UltraGrid grid)
		{
			this.grid = grid;
		}

		public int Count
		{
			get{return bands.Count;}
		}

		public UltraGridBand this[int index]
		{
			get{return (UltraGridBand)bands[index];}
		}

		public void Add(UltraGridBand band)
		{
			bands.Add(band);
			grid.ApplyLayout();
		}
	}

	public class UltraGridLayout
	{
		private BandsCollection bands;
		private UltraGridOverride layoutOverride = new UltraGridOverride();
		private bool autoFitColumns;
		private bool useFixedHeaders;

		internal UltraGridLayout(UltraGrid grid)
		{
			bands = new BandsCollection(grid);
		}

		/// <summary>
		/// The columns the grid shows are those of Bands[0].
		/// </summary>
		public BandsCollection Bands
		{
			get{return bands;}
		}

		/// <summary>
		/// Where the designer adds the bands: the same collection as Bands.
		/// </summary>
		public BandsCollection BandsSerializer
		{
			get{return bands;}
		}

		public UltraGridOverride Override
		{
			get{return layoutOverride;}
		}

		/// <summary>
		/// True makes the columns fill the grid's width.
		/// </summary>
		public bool AutoFitColumns
		{
			get{return autoFitColumns;}
			set{autoFitColumns = value;}
		}

		/// <summary>
		/// Kept as set: the column headers always stay at the top.
		/// </summary>
		public bool UseFixedHeaders
		{
			get{return useFixedHeaders;}
			set{useFixedHeaders = value;}
		}
	}

	public class CellsCollection
	{
		private DataGridViewRow row;
		private UltraGridBand band;

		internal CellsCollection(DataGridViewRow row, UltraGridBand band)
		{
			this.row = row;
			this.band = band;
		}

		/// <summary>
		/// The cell of the band's column at this index.
		/// </summary>
		public DataGridViewCell this[int index]
		{
			get{return row.Cells[band.Columns[index].GridColumn.Index];}
		}
	}

	public class UltraGridRow
	{
		private CellsCollection cells;

		internal UltraGridRow(DataGridViewRow row, UltraGridBand band)
		{
			cells = new CellsCollection(row, band);
		}

		public CellsCollection Cells
		{
			get{return cells;}
		}
	}

	public class SelectedRowsCollection : IEnumerable
	{
		private ArrayList rows = new ArrayList();

		internal SelectedRowsCollection(DataGridViewSelectedRowCollection selected, UltraGridBand band)
		{
			foreach (DataGridViewRow row in selected)
				rows.Add(new UltraGridRow(row, band));
		}

		public int Count
		{
			get{return rows.Count;}
		}

		public UltraGridRow this[int index]
		{
			get{return (UltraGridRow)rows[index];}
		}

		public IEnumerator GetEnumerator()
		{
			return rows.GetEnumerator();
		}
	}

	public class GridSelection
	{
		private SelectedRowsCollection rows;

		internal GridSelection(SelectedRowsCollection rows)
		{
			this.rows = rows;
		}

		public SelectedRowsCollection Rows
		{
			get{return rows;}
		}
	}

	/// <summary>
	/// Shows the rows of its UltraDataSource under the columns of DisplayLayout.Bands[0] (each
	/// column shows the data column of its key, headed by its caption, placed by its visible
	/// position) and follows the data source's changes, from any thread.
	/// </summary>
	public class UltraGrid : DataGridView, ISupportInitialize
	{
		private UltraGridLayout layout;
		private object dataSource;

		public UltraGrid()
		{
			layout = new UltraGridLayout(this);
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			RowHeadersVisible = false;
			MultiSelect = false;
		}

		public UltraGridLayout DisplayLayout
		{
			get{return layout;}
		}

		/// <summary>
		/// An UltraDataSource.
		/// </summary>
		public new object DataSource
		{
			get{return dataSource;}
			set
			{
				if (dataSource is UltraDataSource)
					((UltraDataSource)dataSource).Changed -= new EventHandler(OnDataChanged);
				dataSource = value;
				if (dataSource is UltraDataSource)
					((UltraDataSource)dataSource).Changed += new EventHandler(OnDataChanged);
				ApplyLayout();
			}
		}

		public GridSelection Selected
		{
			get
			{
				UltraGridBand band = layout.Bands.Count > 0 ? layout.Bands[0] : null;
				return new GridSelection(new SelectedRowsCollection(SelectedRows, band));
			}
		}

		void ISupportInitialize.BeginInit()
		{
		}

		void ISupportInitialize.EndInit()
		{
			ApplyLayout();
		}

		/// <summary>
		/// Builds the columns of the first band and fills the rows.
		/// </summary>
		internal void ApplyLayout()
		{
			Rows.Clear();
			Columns.Clear();
			if (layout.Bands.Count == 0)
				return;
			UltraGridBand band = layout.Bands[0];
			ReadOnly = layout.Override.AllowUpdate == DefaultableBoolean.False;
			SelectionMode = band.Override.CellClickAction == CellClickAction.RowSelect ? DataGridViewSelectionMode.FullRowSelect : DataGridViewSelectionMode.RowHeaderSelect;
			AutoSizeColumnsMode = layout.AutoFitColumns ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
			ArrayList shown = new ArrayList();
			for (int i = 0; i < band.Columns.Count; i++)
			{
				int at = 0;
				while (at < shown.Count && ((UltraGridColumn)shown[at]).Header.VisiblePosition <= band.Columns[i].Header.VisiblePosition)
					at++;
				shown.Insert(at, band.Columns[i]);
			}
			foreach (UltraGridColumn column in shown)
			{
				column.GridColumn = new DataGridViewTextBoxColumn();
				column.GridColumn.Name = column.Key;
				column.GridColumn.HeaderText = column.Header.Caption;
				column.GridColumn.Width = column.Width;
				column.GridColumn.FillWeight = column.Width;
				Columns.Add(column.GridColumn);
			}
			FillRows();
		}

		private void OnDataChanged(object sender, EventArgs e)
		{
			if (IsHandleCreated && InvokeRequired)
				BeginInvoke(new MethodInvoker(FillRows));
			else
				FillRows();
		}

		private void FillRows()
		{
			Rows.Clear();
			UltraDataSource source = dataSource as UltraDataSource;
			if (source == null || Columns.Count == 0)
				return;
			foreach (object[] values in source.Rows.ToArray())
			{
				object[] cells = new object[Columns.Count];
				for (int i = 0; i < Columns.Count; i++)
				{
					int index = source.Band.Columns.IndexOf(Columns[i].Name);
					if (index >= 0 && index < values.Length)
						cells[i] = values[index];
				}
				Rows.Add(cells);
			}
			ClearSelection();
		}
	}
}
