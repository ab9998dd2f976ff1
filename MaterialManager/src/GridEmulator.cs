/*
 * Grid control that survives paint failures and reports unhandled exceptions in a message box.
 * Each instance adds the handler to the application domain's event again, so several grids show
 * several boxes for one exception.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using DevExpress.XtraGrid;
namespace MaterialManager
{
    [ComVisible(false)]
    public class GridEmulator : GridControl
    {
        AppDomain currentDomain = AppDomain.CurrentDomain;
        public GridEmulator()
        {
            currentDomain.UnhandledException += new UnhandledExceptionEventHandler(MyHandler);

        }

        protected override void OnPaint (PaintEventArgs e) 
		{
            try
            {
                base.OnPaint(e);
            }
            catch(Exception) 
			{
				// A paint exception is swallowed here, and refreshing the data source is the only
				// recovery.
				this.RefreshDataSource();
			}
		}

        private static void MyHandler(object sender, UnhandledExceptionEventArgs args)
        {
            Exception e = (Exception)args.ExceptionObject;
            MessageBox.Show("Internal Error Occurred!" + "\n" + e.Message);
        }
    }
}
