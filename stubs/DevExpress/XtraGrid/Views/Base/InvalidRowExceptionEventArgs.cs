// Stand-in for DevExpress: arguments of a view's InvalidRowException event; the handler picks the ExceptionMode.
using System;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraGrid.Views.Base
{
    public class InvalidRowExceptionEventArgs : EventArgs
    {
        public InvalidRowExceptionEventArgs(int rowHandle, object row, string errorText)
        {
            RowHandle = rowHandle;
            Row = row;
            ErrorText = errorText;
        }

        public int RowHandle { get; }
        public object Row { get; }
        public string ErrorText { get; set; }
        public string WindowCaption { get; set; } = "Error";
        public ExceptionMode ExceptionMode { get; set; } = ExceptionMode.DisplayError;
        /// <summary>
        /// Each read of Exception builds a new exception from the current ErrorText in this stub,
        /// unlike DevExpress, which hands the handler the exception that made the row invalid.
        /// </summary>
        public Exception Exception => new Exception(ErrorText);
    }
}
