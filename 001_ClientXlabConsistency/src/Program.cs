/*
 * Starts the app by running the ClientXlabConsistency form on an STA thread.
 */
using System;
using System.Windows.Forms;

namespace ClientXlabConsistency
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.Run( new ClientXlabConsistency() );
		}
	}
}
