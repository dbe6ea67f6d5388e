// Part of the stand-in for the phone: what a phone's list renderers do with ListView,
// CollectionView and CarouselView items: create each item's view from the ItemTemplate with the item as BindingContext and the list as Parent. The views are
// kept until the list's ItemsSource or template changes, so the items shown stay the same objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace ConsoleHost
{
    sealed class RealizedItems
    {
        readonly ConditionalWeakTable<Element, ListState> lists = new ConditionalWeakTable<Element, ListState>();

        /// <summary>The item views of a ListView (cells) or an ItemsView (views), in order.</summary>
        public IReadOnlyList<ItemView> Get(Element list)
        {
            var state = lists.GetValue(list, l => new ListState(l));
            if (state.Stale || !ReferenceEquals(state.Source, ItemsSource(list)))
                state.Realize();
            return state.Views;
        }

        static IEnumerable ItemsSource(Element list)
        {
            return list is ListView listView ? listView.ItemsSource : ((ItemsView)list).ItemsSource;
        }

        static DataTemplate ItemTemplate(Element list)
        {
            return list is ListView listView ? listView.ItemTemplate : ((ItemsView)list).ItemTemplate;
        }

        sealed class ListState
        {
            readonly Element list;

            public ListState(Element list)
            {
                this.list = list;
                list.PropertyChanged += OnListPropertyChanged;
                if (list is CarouselView carousel)
                    carousel.ScrollToRequested += OnCarouselScrollTo;
            }

            public bool Stale { get; private set; } = true;
            public IEnumerable Source { get; private set; }
            public List<ItemView> Views { get; } = new List<ItemView>();

            public void Realize()
            {
                foreach (var view in Views)
                    Detach(view.View);
                Views.Clear();

                if (Source is INotifyCollectionChanged oldCollection)
                    oldCollection.CollectionChanged -= OnCollectionChanged;
                Source = ItemsSource(list);
                if (Source is INotifyCollectionChanged newCollection)
                    newCollection.CollectionChanged += OnCollectionChanged;
                Stale = false;

                if (Source == null)
                    return;
                int index = 0;
                foreach (var item in Source)
                    Views.Add(new ItemView(index++, item, Create(item)));
            }

            Element Create(object item)
            {
                var template = ItemTemplate(list);

                Element view;
                try
                {
                    view = template?.CreateContent() as Element;
                }
                catch (Exception e)
                {
                    Platform.Report(Platform.ErrorLine(e));
                    view = null;
                }
                if (view == null)
                {
                    // What the platforms show without a template: the item's text.
                    view = list is ListView listView
                        ? listView.CreateDefaultCell(item)
                        : new Label { Text = item?.ToString() };
                }
                view.BindingContext = item;
                if (list is ItemsView itemsView)
                    itemsView.AddLogicalChild(view);
                else
                    view.Parent = list;
                return view;
            }

            void Detach(Element view)
            {
                if (list is ItemsView itemsView)
                    itemsView.RemoveLogicalChild(view);
                else
                    view.Parent = null;
            }

            void OnListPropertyChanged(object sender, PropertyChangedEventArgs e)
            {
                if (e.PropertyName == "ItemsSource" || e.PropertyName == "ItemTemplate")
                    Stale = true;
            }

            void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Stale = true;

            // What a phone's carousel does on ScrollTo: it shows that item, so Position follows.
            void OnCarouselScrollTo(object sender, ScrollToRequestEventArgs e)
            {
                var carousel = (CarouselView)sender;
                int index = e.Mode == ScrollToMode.Position
                    ? e.Index
                    : carousel.ItemsSource?.Cast<object>().ToList().IndexOf(e.Item) ?? -1;
                if (index >= 0 && index < (carousel.ItemsSource?.Cast<object>().Count() ?? 0))
                    ((IElementController)carousel).SetValueFromRenderer(CarouselView.PositionProperty, index);
            }
        }
    }

    sealed class ItemView
    {
        public ItemView(int index, object item, Element view)
        {
            Index = index;
            Item = item;
            View = view;
        }

        public int Index { get; }
        public object Item { get; }

        /// <summary>A Cell for a ListView, a View for an ItemsView.</summary>
        public Element View { get; }
    }
}
