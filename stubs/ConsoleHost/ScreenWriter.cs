// Part of the stand-in for the phone: draws the page on screen as text. Each visible element gets
// a line; those that can be acted on are numbered, and the numbers are kept as targets for the
// commands (tap, type, pick, swipe).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;

namespace ConsoleHost
{
    sealed class ScreenWriter
    {
        readonly RealizedItems items;
        readonly StringBuilder text = new StringBuilder();
        readonly List<object> targets = new List<object>();

        public ScreenWriter(RealizedItems items)
        {
            this.items = items;
        }

        /// <summary>What each number of the last Write stands for (number N is Targets[N - 1]).</summary>
        public IReadOnlyList<object> Targets => targets;

        /// <summary>Draws the pages on screen, outermost first, and the open dialogs.</summary>
        public string Write(IReadOnlyList<Page> pages, IReadOnlyList<Dialog> dialogs)
        {
            text.Clear();
            targets.Clear();
            if (pages.Count == 0)
            {
                text.AppendLine("(no page)");
                return text.ToString();
            }
            var page = pages[pages.Count - 1];
            string title = string.IsNullOrEmpty(page.Title) ? "" : ": " + page.Title;
            string popup = pages[0] is Rg.Plugins.Popup.Pages.PopupPage ? " (popup)" : "";
            text.AppendLine($"=== {string.Join(" > ", pages.Select(p => p.GetType().Name))}{title}{popup} ===");

            foreach (var container in pages)
            {
                if (container is Shell shell && shell.Navigation.ModalStack.Count == 0)
                    WriteShellMenu(shell);
                if (container is IPageContainer<Page> && container is not NavigationPage && container is not Shell)
                    WritePageChoice(container);
            }

            // Toolbar items are all listed together, including secondary ones that a phone puts
            // into an overflow menu.
            var toolbar = pages.SelectMany(p => p.ToolbarItems).ToList();
            if (toolbar.Count > 0)
                text.AppendLine("toolbar: " + string.Join("  ", toolbar.Select(item =>
                    $"[{Number(item)}] {item.Text ?? ImageName(item.IconImageSource)}{(item.IsEnabled ? "" : " (disabled)")}")));

            if (page.IsBusy)
                text.AppendLine("(busy)");
            if (page is ContentPage content)
                Walk(content.Content, "", 1);
            else if (!(page is IPageContainer<Page>))
                foreach (var child in Children(page))
                    Walk(child, "", 1);

            foreach (var dialog in dialogs)
                text.AppendLine(dialog.Text);
            return text.ToString();
        }

        void WriteShellMenu(Shell shell)
        {
            var contents = shell.Items
                .SelectMany(item => item.Items)
                .SelectMany(section => section.Items)
                .Where(c => !string.IsNullOrEmpty(c.Route) && !c.Route.StartsWith("D_FAULT_"));
            var current = shell.CurrentItem?.CurrentItem?.CurrentItem;
            // The Shell menu is written on every draw, while a phone shows its flyout only after
            // it is opened.
            text.AppendLine("menu: " + string.Join("  ", contents.Select(c =>
                $"{c.Title} (go {c.Route}){(c == current ? " *" : "")}")));
        }

        void WritePageChoice(Page container)
        {
            var children = ((IElementController)container).LogicalChildren.OfType<Page>().ToList();
            var current = ((IPageContainer<Page>)container).CurrentPage;
            text.AppendLine("pages: " + string.Join("  ", children.Select((p, i) =>
                $"(page {i + 1}) {(string.IsNullOrEmpty(p.Title) ? p.GetType().Name : p.Title)}{(p == current ? " *" : "")}")));
        }

        /// <summary>
        /// Position, size, clipping and scrolling are never looked at, so content scrolled out of
        /// view or covered by another element is still drawn and numbered here.
        /// </summary>
        void Walk(Element element, string indent, double opacity)
        {
            if (element == null)
                return;
            if (element is VisualElement visual)
            {
                if (!visual.IsVisible)
                    return;
                opacity *= visual.Opacity;
            }

            switch (element)
            {
                case ListView list:
                    WriteListView(list, indent, opacity);
                    return;
                case CarouselView carousel:
                    WriteCarousel(carousel, indent, opacity);
                    return;
                case ItemsView itemsView:
                    WriteItemsView(itemsView, indent, opacity);
                    return;
            }

            string description = Describe(element, out bool actionable);
            string gestures = Gestures(element);
            if (gestures != null)
            {
                actionable = true;
                description = description == null ? gestures : description + " " + gestures;
            }
            if (description != null)
                Line(indent, actionable ? element : null, description, element, opacity);

            string childIndent = gestures != null ? indent + "  " : indent;
            foreach (var child in Children(element))
                Walk(child, childIndent, opacity);
        }

        void WriteListView(ListView list, string indent, double opacity)
        {
            WriteHeader(list.HeaderElement, indent, opacity);
            foreach (var row in items.Get(list))
            {
                Line(indent, null, $"• row {row.Index + 1}", null, opacity);
                WriteCell((Cell)row.View, indent + "  ", opacity);
            }
            WriteHeader(list.FooterElement, indent, opacity);
        }

        void WriteCell(Cell cell, string indent, double opacity)
        {
            switch (cell)
            {
                case ViewCell viewCell:
                    Walk(viewCell.View, indent, opacity);
                    break;
                default:
                    // Any other cell, such as a TextCell or SwitchCell, shows only its type name
                    // here, not the text or controls a phone draws in it.
                    Line(indent, null, $"<{cell.GetType().Name}>", null, opacity);
                    break;
            }
        }

        void WriteItemsView(ItemsView view, string indent, double opacity)
        {
            var structured = view as StructuredItemsView;
            WriteHeader(structured?.Header, indent, opacity);
            var all = items.Get(view);
            foreach (var item in all)
            {
                Line(indent, null, $"• item {item.Index + 1}", null, opacity);
                Walk(item.View, indent + "  ", opacity);
            }
            if (all.Count == 0)
                WriteHeader(view.EmptyView, indent, opacity);
            WriteHeader(structured?.Footer, indent, opacity);
        }

        void WriteCarousel(CarouselView carousel, string indent, double opacity)
        {
            var all = items.Get(carousel);
            Line(indent, carousel, $"carousel: item {carousel.Position + 1} of {all.Count} (swipe left|right)", carousel, opacity);
            foreach (var item in all)
            {
                Line(indent + "  ", null, $"• item {item.Index + 1}{(item.Index == carousel.Position ? " (current)" : "")}", null, opacity);
                Walk(item.View, indent + "    ", opacity);
            }
        }

        // A list's header, footer or empty view: a view, or an object shown as text.
        void WriteHeader(object header, string indent, double opacity)
        {
            if (header is Element element)
                Walk(element, indent, opacity);
            else if (header != null)
                Line(indent, null, header.ToString(), null, opacity);
        }

        void Line(string indent, object target, string description, Element element, double opacity)
        {
            var line = new StringBuilder(indent);
            if (target != null)
                line.Append('[').Append(Number(target)).Append("] ");
            line.Append(description);
            if (element is VisualElement visual && target != null && !visual.IsEnabled)
                line.Append(" (disabled)");
            if (element != null && IsSelectedInParent(element))
                line.Append(" (selected)");
            // An element with opacity 0 is still written and numbered here, marked as dimmed,
            // though a phone shows nothing there.
            if (opacity < 1)
                line.Append(" (dimmed)");
            text.AppendLine(line.ToString());
        }

        int Number(object target)
        {
            targets.Add(target);
            return targets.Count;
        }

        /// <summary>The line for an element, or null for one that only holds others.</summary>
        static string Describe(Element element, out bool actionable)
        {
            actionable = true;
            switch (element)
            {
                case Label label:
                    actionable = false;
                    return string.IsNullOrEmpty(label.Text) ? null : label.Text;
                case Entry entry:
                    return "entry: " + InputText(entry.Text, entry.Placeholder);
                case Button button:
                    string buttonText = !string.IsNullOrEmpty(button.Text) ? button.Text : ImageName(button.ImageSource);
                    return $"{Kind(button, typeof(Button), "button")}: {buttonText}";
                case ImageButton imageButton:
                    return "image button: " + ImageName(imageButton.Source);
                case Picker picker:
                    string title = string.IsNullOrEmpty(picker.Title) ? "" : $" \"{picker.Title}\"";
                    var choices = picker.Items.Select((item, i) => $"{i}:{item}{(i == picker.SelectedIndex ? " (selected)" : "")}");
                    return $"picker{title}: {string.Join(" | ", choices)}";
            }

            actionable = false;
            switch (element)
            {
                case Image image:
                    return $"{Kind(image, typeof(Image), "image")}: {ImageName(image.Source)}";
                case BoxView _:
                    // A BoxView gets no line here, though a phone draws it as a coloured
                    // rectangle.
                    return null;
            }

            // Other controls: an image source if they have one, else their name when they hold
            // nothing that is shown.
            var source = element.GetType().GetProperty("Source")?.GetValue(element) as ImageSource;
            if (source != null)
                return $"{element.GetType().Name}: {ImageName(source)}";
            if (element is View && !(element is Layout) && !Children(element).Any())
                return $"<{element.GetType().Name}>";
            return null;
        }

        static string Kind(Element element, Type baseType, string name)
        {
            return element.GetType() == baseType ? name : element.GetType().Name;
        }

        static string InputText(string value, string placeholder)
        {
            if (!string.IsNullOrEmpty(value))
                return $"\"{value}\"";
            return string.IsNullOrEmpty(placeholder) ? "\"\"" : $"({placeholder})";
        }

        /// <summary>"(tap)", "(swipe left|right)", "(tap, swipe up)" or null.</summary>
        static string Gestures(Element element)
        {
            if (!(element is View view))
                return null;
            var kinds = new List<string>();
            if (view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
                kinds.Add("tap");
            var directions = view.GestureRecognizers.OfType<SwipeGestureRecognizer>()
                .SelectMany(s => new[] { SwipeDirection.Left, SwipeDirection.Right, SwipeDirection.Up, SwipeDirection.Down }
                    .Where(d => s.Direction.HasFlag(d)))
                .Distinct()
                .Select(d => d.ToString().ToLowerInvariant())
                .ToList();
            if (directions.Count > 0)
                kinds.Add("swipe " + string.Join("|", directions));
            return kinds.Count == 0 ? null : "(" + string.Join(", ", kinds) + ")";
        }

        // An element is shown as selected when its container (e.g. a chip group) has it, or the
        // item it shows, as its SelectedItem.
        static bool IsSelectedInParent(Element element)
        {
            var parent = element.Parent;
            if (parent == null || parent is ItemsView || parent is ListView)
                return false;
            var selected = parent.GetType().GetProperty("SelectedItem")?.GetValue(parent);
            if (selected == null)
                return false;
            return selected == element
                || (element.BindingContext != parent.BindingContext && Equals(selected, element.BindingContext));
        }

        public static string ImageName(ImageSource source)
        {
            switch (source)
            {
                case null: return "(no image)";
                case FileImageSource file: return file.File;
                case UriImageSource uri: return uri.Uri?.ToString();
                case FontImageSource font: return "glyph " + font.Glyph;
                default: return "(" + source.GetType().Name + ")";
            }
        }

        /// <summary>The elements inside one, in reading order (a Grid's by row, then column).</summary>
        public static IEnumerable<Element> Children(Element element)
        {
            var children = ((IElementController)element).LogicalChildren.OfType<VisualElement>();
            if (element is Grid)
                return children.OrderBy(Grid.GetRow).ThenBy(Grid.GetColumn);
            return children;
        }
    }
}
