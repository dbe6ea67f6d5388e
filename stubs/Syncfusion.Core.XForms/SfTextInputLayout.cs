// Stand-in for Syncfusion's Xamarin text input layout (not served here): an input view with
// its hint shown above it and its helper text below it, as Forms labels.
using Xamarin.Forms;

namespace Syncfusion.XForms.TextInputLayout
{
    /// <summary>
    /// Only Filled is defined in this stub; Syncfusion's ContainerType also has Outlined and None.
    /// </summary>
    public enum ContainerType
    {
        /// <summary>The hint, input and helper text sit on a lightly shaded container.</summary>
        Filled
    }

    /// <summary>The font of the hint or helper label.</summary>
    public class LabelStyle
    {
        /// <summary>The font size; zero or less leaves the label's own.</summary>
        public double FontSize { get; set; } = -1;
    }

    /// <summary>
    /// A ContentView holding a StackLayout of the hint label, the input view and the helper label.
    /// The input view is a descendant of the layout, so it takes the layout's BindingContext.
    /// </summary>
    [ContentProperty(nameof(InputView))]
    public class SfTextInputLayout : ContentView
    {
        static readonly Color FilledColor = Color.FromRgba(0, 0, 0, 0.04);

        public static readonly BindableProperty InputViewProperty =
            BindableProperty.Create(nameof(InputView), typeof(View), typeof(SfTextInputLayout), null,
                propertyChanged: OnInputViewChanged);

        public static readonly BindableProperty HintProperty =
            BindableProperty.Create(nameof(Hint), typeof(string), typeof(SfTextInputLayout), null,
                propertyChanged: (b, o, n) => ((SfTextInputLayout)b).UpdateLabels());

        public static readonly BindableProperty HelperTextProperty =
            BindableProperty.Create(nameof(HelperText), typeof(string), typeof(SfTextInputLayout), null,
                propertyChanged: (b, o, n) => ((SfTextInputLayout)b).UpdateLabels());

        public static readonly BindableProperty ContainerTypeProperty =
            BindableProperty.Create(nameof(ContainerType), typeof(ContainerType), typeof(SfTextInputLayout), ContainerType.Filled,
                propertyChanged: (b, o, n) => ((SfTextInputLayout)b).UpdateContainer());

        public static readonly BindableProperty ReserveSpaceForAssistiveLabelsProperty =
            BindableProperty.Create(nameof(ReserveSpaceForAssistiveLabels), typeof(bool), typeof(SfTextInputLayout), true,
                propertyChanged: (b, o, n) => ((SfTextInputLayout)b).UpdateLabels());

        public static readonly BindableProperty HintLabelStyleProperty =
            BindableProperty.Create(nameof(HintLabelStyle), typeof(LabelStyle), typeof(SfTextInputLayout), null,
                propertyChanged: (b, o, n) => ((SfTextInputLayout)b).UpdateLabels());

        public static readonly BindableProperty HelperLabelStyleProperty =
            BindableProperty.Create(nameof(HelperLabelStyle), typeof(LabelStyle), typeof(SfTextInputLayout), null,
                propertyChanged: (b, o, n) => ((SfTextInputLayout)b).UpdateLabels());

        readonly Label hintLabel = new Label();
        readonly Label helperLabel = new Label();
        readonly StackLayout container;

        public SfTextInputLayout()
        {
            container = new StackLayout { Spacing = 2, Children = { hintLabel, helperLabel } };
            Content = container;
            UpdateContainer();
            UpdateLabels();
        }

        public View InputView
        {
            get => (View)GetValue(InputViewProperty);
            set => SetValue(InputViewProperty, value);
        }

        public string Hint
        {
            get => (string)GetValue(HintProperty);
            set => SetValue(HintProperty, value);
        }

        public string HelperText
        {
            get => (string)GetValue(HelperTextProperty);
            set => SetValue(HelperTextProperty, value);
        }

        public ContainerType ContainerType
        {
            get => (ContainerType)GetValue(ContainerTypeProperty);
            set => SetValue(ContainerTypeProperty, value);
        }

        /// <summary>When false, the helper label takes no room while it has no text.</summary>
        public bool ReserveSpaceForAssistiveLabels
        {
            get => (bool)GetValue(ReserveSpaceForAssistiveLabelsProperty);
            set => SetValue(ReserveSpaceForAssistiveLabelsProperty, value);
        }

        public LabelStyle HintLabelStyle
        {
            get => (LabelStyle)GetValue(HintLabelStyleProperty);
            set => SetValue(HintLabelStyleProperty, value);
        }

        public LabelStyle HelperLabelStyle
        {
            get => (LabelStyle)GetValue(HelperLabelStyleProperty);
            set => SetValue(HelperLabelStyleProperty, value);
        }

        static void OnInputViewChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var layout = (SfTextInputLayout)bindable;
            if (oldValue is View oldView)
                layout.container.Children.Remove(oldView);
            if (newValue is View newView)
                layout.container.Children.Insert(1, newView);
        }

        void UpdateLabels()
        {
            hintLabel.Text = Hint;
            // The hint here is a fixed label above the input. Syncfusion's layout floats the hint
            // inside the input while it is empty and unfocused.
            hintLabel.IsVisible = !string.IsNullOrEmpty(Hint);
            helperLabel.Text = HelperText;
            helperLabel.IsVisible = ReserveSpaceForAssistiveLabels || !string.IsNullOrEmpty(HelperText);
            ApplyStyle(hintLabel, HintLabelStyle);
            ApplyStyle(helperLabel, HelperLabelStyle);
        }

        static void ApplyStyle(Label label, LabelStyle style)
        {
            if (style != null && style.FontSize > 0)
                label.FontSize = style.FontSize;
        }

        void UpdateContainer()
        {
            container.BackgroundColor = ContainerType == ContainerType.Filled ? FilledColor : Color.Default;
        }
    }
}
