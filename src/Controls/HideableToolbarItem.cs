using Xamarin.Forms;

namespace LanmeVex.Controls
{
    /// <summary>
    /// A toolbar item that can be hidden: hidden, it is taken out of its page's ToolbarItems;
    /// shown, it is put back. Parent must be the page.
    /// </summary>
    public class HideableToolbarItem : ToolbarItem
    {
        public static readonly BindableProperty IsVisibleProperty =
            BindableProperty.Create(nameof(IsVisible), typeof(bool), typeof(HideableToolbarItem), true, propertyChanged: OnIsVisibleChanged);

        Page page;

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // The page leaves Parent empty when the item is taken out of its ToolbarItems, so it
            // is kept here to put the item back.
            if (Parent is Page parentPage)
                page = parentPage;
        }

        static void OnIsVisibleChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var item = (HideableToolbarItem)bindable;
            if (item.page == null)
                return;

            // The page may be walking its ToolbarItems when the value changes (a new binding
            // context), so the list is changed once that is done.
            Device.BeginInvokeOnMainThread(() =>
            {
                var items = item.page.ToolbarItems;
                if (item.IsVisible)
                {
                    if (!items.Contains(item))
                        items.Insert(0, item);
                }
                else if (items.Contains(item))
                {
                    // Out of the page the item would lose the page's binding context, and with it
                    // the value that hid it.
                    var context = item.BindingContext;
                    items.Remove(item);
                    item.BindingContext = context;
                }
            });
        }
    }
}
