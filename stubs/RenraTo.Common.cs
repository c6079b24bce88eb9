// Stand-in for the suite's common library (RenraTo.Common): view initializers that prepare a view after it is built.
using System.Windows;

namespace RenraTo.Common.UI.ViewInitialization
{
    public interface IViewInitializer
    {
        void InitializeView(FrameworkElement view);
    }
}

namespace RenraTo.Common.UI.ViewInitialization.ViewInitiliazers
{
    /// <summary>Leaves the view as built.</summary>
    public class EmptyViewInitializer : IViewInitializer
    {
        public void InitializeView(FrameworkElement view)
        {
        }
    }
}
