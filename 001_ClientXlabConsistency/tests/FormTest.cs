using MySqlClient;

using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Xunit;

using xWidgets;

[assembly: CollectionBehavior( DisableTestParallelization = true )]

namespace ClientXlabConsistency.Tests
{
	/// <summary>
	/// Reloads the demo data, then opens the form as the program does; controls and handlers are
	/// reached by name.
	/// </summary>
	public abstract class FormTest : IDisposable
	{
		protected readonly ClientXlabConsistency Form;

		protected FormTest()
		{
			using( MySqlClientProxy mcp = new MySqlClientProxy() )
				mcp.NonQuery( File.ReadAllText( Path.Combine( AppDomain.CurrentDomain.BaseDirectory, "demo.sql" ) ) );

			this.Form = new ClientXlabConsistency();
			this.Form.Show();
		}

		protected T Get<T>( string name_ )
		{
			return (T)typeof( ClientXlabConsistency ).GetField( name_, BindingFlags.NonPublic | BindingFlags.Instance ).GetValue( this.Form );
		}

		protected void PickFacility( string code_ )
		{
			GenericComboBoxEx cb = this.Get<GenericComboBoxEx>( "gcb_Client" );
			cb.SelectedRow = cb.Items.OfType<ComboExItem>().First( i => i.Code == code_ );
		}

		/// <summary>
		/// Shows a control the designer hides, as for a try, and clicks it.
		/// </summary>
		protected void Click( string button_ )
		{
			Button button = this.Get<Button>( button_ );
			button.Visible = true;
			button.PerformClick();
		}

		protected static DataTable Query( string sql_ )
		{
			using( MySqlClientProxy mcp = new MySqlClientProxy() )
				return mcp.DtQuery( sql_ );
		}

		public void Dispose()
		{
			this.Form.Dispose();
		}
	}
}
