using System;

namespace RenraTo.Revit.FramingExtensions4D.Forms.FramingDimensioning.UI.Base
{
    /// <summary>
    /// A view model of a dialog: it asks its view to close, with the dialog result.
    /// </summary>
    public class ViewModelBaseForDetails
    {
        public event Action<bool> Close;

        /// <summary>
        /// Ends the dialog with the result; also called by the view when the user closes it.
        /// </summary>
        public virtual void CloseView(bool result)
        {
            Close?.Invoke(result);
        }
    }
}
