/*
 * Sends each printed page to a LayoutView. OnPrintPage hands the event arguments to
 * LayoutView.PrintPage before the base class raises PrintPage for any subscribers.
 */
using System.Drawing.Printing;

namespace JalvoVik.Objects
{
    public class LayoutPrintDocument : PrintDocument
    {
        private LayoutView _layoutview;

        public LayoutPrintDocument(LayoutView layoutview)
            : base()
        {
            _layoutview = layoutview;
        }

        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            // With no view set, this class draws nothing, but the PrintPage event still fires
            // through the base call.
            if (_layoutview != null)
            {
                _layoutview.PrintPage(e);
            }
            base.OnPrintPage(e);
        }
        public LayoutView LayoutView
        {
            get
            {
                return _layoutview;
            }
            set
            {
                _layoutview = value;
            }
        }
    }
}
