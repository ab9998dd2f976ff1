// Stand-in for DevExpress: handler of a view's SelectionChanged event.
namespace DevExpress.Data
{
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
