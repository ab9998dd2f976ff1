// Stand-in for DevExpress: arguments of a view's SelectionChanged event.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            Action = action;
            ControllerRow = controllerRow;
        }

        public CollectionChangeAction Action { get; }
        public int ControllerRow { get; }
    }
}
