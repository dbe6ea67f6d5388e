// Stand-in for Syncfusion's Xamarin buttons (not served here): SfChipGroup, a row of chips of
// which a click selects one.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;
using SelectionChangedEventArgs = Syncfusion.Buttons.XForms.SfChip.SelectionChangedEventArgs;

namespace Syncfusion.XForms.Buttons
{
    /// <summary>
    /// Only Choice is defined in this stub; Syncfusion's ChipGroupType also has Input, Filter and
    /// Action.
    /// </summary>
    public enum ChipGroupType
    {
        /// <summary>One chip at a time is selected; clicking a chip selects it.</summary>
        Choice
    }

    /// <summary>
    /// A horizontal StackLayout whose children are the chips of its Items, so they take the
    /// group's BindingContext.
    /// </summary>
    [ContentProperty(nameof(Items))]
    public class SfChipGroup : StackLayout
    {
        public static readonly BindableProperty SelectedItemProperty =
            BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SfChipGroup), null, BindingMode.TwoWay,
                propertyChanged: OnSelectedItemChanged);

        /// <summary>
        /// Nothing in this stub reads DisplayMemberPath, so a chip shows only its own Text.
        /// Syncfusion's group uses this property to choose what each ItemsSource item displays.
        /// </summary>
        public static readonly BindableProperty DisplayMemberPathProperty =
            BindableProperty.Create(nameof(DisplayMemberPath), typeof(string), typeof(SfChipGroup), null);

        public static readonly BindableProperty TypeProperty =
            BindableProperty.Create(nameof(Type), typeof(ChipGroupType), typeof(SfChipGroup), ChipGroupType.Choice);

        public static readonly BindableProperty SelectedChipBackgroundColorProperty = ColorProperty(nameof(SelectedChipBackgroundColor));
        public static readonly BindableProperty SelectedChipTextColorProperty = ColorProperty(nameof(SelectedChipTextColor));
        public static readonly BindableProperty ChipBackgroundColorProperty = ColorProperty(nameof(ChipBackgroundColor));
        public static readonly BindableProperty ChipTextColorProperty = ColorProperty(nameof(ChipTextColor));
        public static readonly BindableProperty ChipBorderColorProperty = ColorProperty(nameof(ChipBorderColor));

        public static readonly BindableProperty ChipBorderWidthProperty =
            BindableProperty.Create(nameof(ChipBorderWidth), typeof(double), typeof(SfChipGroup), -1d,
                propertyChanged: (b, o, n) => ((SfChipGroup)b).UpdateChips());

        public SfChipGroup()
        {
            Orientation = StackOrientation.Horizontal;
            Items.CollectionChanged += OnItemsChanged;
        }

        /// <summary>Raised whenever SelectedItem changes, by code, binding or a click.</summary>
        public event EventHandler<SelectionChangedEventArgs> SelectionChanged;

        public ObservableCollection<object> Items { get; } = new ObservableCollection<object>();

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public string DisplayMemberPath
        {
            get => (string)GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }

        public ChipGroupType Type
        {
            get => (ChipGroupType)GetValue(TypeProperty);
            set => SetValue(TypeProperty, value);
        }

        public Color SelectedChipBackgroundColor
        {
            get => (Color)GetValue(SelectedChipBackgroundColorProperty);
            set => SetValue(SelectedChipBackgroundColorProperty, value);
        }

        public Color SelectedChipTextColor
        {
            get => (Color)GetValue(SelectedChipTextColorProperty);
            set => SetValue(SelectedChipTextColorProperty, value);
        }

        public Color ChipBackgroundColor
        {
            get => (Color)GetValue(ChipBackgroundColorProperty);
            set => SetValue(ChipBackgroundColorProperty, value);
        }

        public Color ChipTextColor
        {
            get => (Color)GetValue(ChipTextColorProperty);
            set => SetValue(ChipTextColorProperty, value);
        }

        public Color ChipBorderColor
        {
            get => (Color)GetValue(ChipBorderColorProperty);
            set => SetValue(ChipBorderColorProperty, value);
        }

        public double ChipBorderWidth
        {
            get => (double)GetValue(ChipBorderWidthProperty);
            set => SetValue(ChipBorderWidthProperty, value);
        }

        static BindableProperty ColorProperty(string name) =>
            BindableProperty.Create(name, typeof(Color), typeof(SfChipGroup), Color.Default,
                propertyChanged: (b, o, n) => ((SfChipGroup)b).UpdateChips());

        static void OnSelectedItemChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var group = (SfChipGroup)bindable;
            group.UpdateChips();
            // The arguments carry nothing in this stub; Syncfusion's SelectionChangedEventArgs
            // carries AddedItem and RemovedItem.
            group.SelectionChanged?.Invoke(group, new SelectionChangedEventArgs());
        }

        void OnItemsChanged(object sender, NotifyCollectionChangedEventArgs e) => ShowItems();

        void ShowItems()
        {
            foreach (var chip in Children.OfType<SfChip>())
                chip.Clicked -= OnChipClicked;
            Children.Clear();

            foreach (var item in Items)
            {
                var chip = (SfChip)item;
                chip.Clicked += OnChipClicked;
                Children.Add(chip);
            }
            UpdateChips();
        }

        void OnChipClicked(object sender, EventArgs e)
        {
            var index = Children.IndexOf((View)sender);
            if (index >= 0 && index < Items.Count)
                SelectedItem = Items[index];
        }

        // The selected chip takes the selected colours, the others the chip colours; a colour
        // left unset on the group leaves the chip's own.
        void UpdateChips()
        {
            for (var i = 0; i < Children.Count && i < Items.Count; i++)
            {
                if (!(Children[i] is SfChip chip))
                    continue;

                var selected = Equals(Items[i], SelectedItem);
                var background = selected ? SelectedChipBackgroundColor : ChipBackgroundColor;
                var text = selected ? SelectedChipTextColor : ChipTextColor;
                if (!background.IsDefault)
                    chip.BackgroundColor = background;
                if (!text.IsDefault)
                    chip.TextColor = text;
                if (!ChipBorderColor.IsDefault)
                    chip.BorderColor = ChipBorderColor;
                if (ChipBorderWidth >= 0)
                    chip.BorderWidth = ChipBorderWidth;
            }
        }
    }
}
