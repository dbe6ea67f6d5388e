// Stand-in for Syncfusion's Xamarin buttons (not served here): the arguments of
// SfChipGroup.SelectionChanged. The app names them Syncfusion.Buttons.XForms.SfChip.SelectionChangedEventArgs,
// so SfChip is a namespace here, apart from the SfChip class in Syncfusion.XForms.Buttons.
using System;

namespace Syncfusion.Buttons.XForms.SfChip
{
    /// <summary>Raised with the group as sender; the new selection is the group's SelectedItem.</summary>
    public class SelectionChangedEventArgs : EventArgs
    {
    }
}
