/*
 * Fills the menu of a Material NavigationView from a list of MenuCellElement items and turns a
 * menu selection into a command call. Assigning MenuItems stores the list, subscribes weakly to
 * its changes when it raises them, and rebuilds the whole menu. Each element gets a menu item
 * whose id and order equal its list position and whose group is its Tag. Each item also gets an
 * MvxMenuItem wrapper that binds the element's Text, Badge and ImageModel to the item's title,
 * badge view and icon. A selection is mapped back by item id to its wrapper, and that wrapper's
 * element is passed to SelectedMenuItemCommand.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Windows.Input;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using Google.Android.Material.Navigation;
using Java.Lang;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels.Elements;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android.Binding;
using MvvmCross.WeakSubscription;
using Object = Java.Lang.Object;

namespace Caldavex.Core.Droid.Custom.Adapters
{

    /// <summary>
    /// Selections reach OnNavigationItemSelected only after this object is set as the view's
    /// item-selected listener, which the class does not do itself.
    /// </summary>
    public class NavigationViewAdapter : Object, NavigationView.IOnNavigationItemSelectedListener
    {
        private readonly NavigationView navigationView;
        /// <summary>
        /// Weak subscription to the current source's change events; it is replaced whenever a
        /// different source is assigned.
        /// </summary>
        private IDisposable subscription;
        /// <summary>
        /// Wrappers for the menu items currently shown, each at the index matching the position and
        /// item id it was added with; null after disposal.
        /// </summary>
        private IList<MvxMenuItem> menuItems;
        private IList<MenuCellElement> itemsSource;

        /// <summary>
        /// Конструктор NavigationViewAdapter
        /// </summary>
        /// <param name="navView">Представление NavigationView</param>
        public NavigationViewAdapter(NavigationView navView)
        {
            navigationView = navView;
        }

        /// <summary>
        /// Команда выбора элемента в меню
        /// </summary>
        public ICommand SelectedMenuItemCommand { get; set; }

        public IList<MenuCellElement> MenuItems
        {
            get => itemsSource;
            set => SetItemsSource(value);
        }

        /// <summary>
        /// Group id for an element's menu item. By default this is its Tag, so elements that share
        /// a Tag fall in one menu group; override to group them differently.
        /// </summary>
        protected virtual int GroupId(MenuCellElement menuItem)
        {
            return menuItem.Tag;
        }


        /// <summary>
        /// Builds the wrapper for one menu item and applies its bindings; override to supply a
        /// derived wrapper.
        /// </summary>
        protected virtual MvxMenuItem OnCreateView(
            Context context,
            IMenuItem menuItem,
            MenuCellElement dataContext)
        {
            var result = new MvxMenuItem(
                context,
                menuItem,
                dataContext);
            result.Binding();
            return result;
        }

        #region IOnNavigationItemSelectedListener

        /// <inheritdoc cref="NavigationView.IOnNavigationItemSelectedListener" />
        public bool OnNavigationItemSelected(IMenuItem menuItem)
        {
            // Finds the wrapper by item id, which ReloadData set to the element's position.
            MvxMenuItem item = menuItems?.FirstOrDefault(x => x.ItemId == menuItem.ItemId);
            if (item != null)
            {
                SelectedMenuItemCommand?.Execute(item.DataContext);
                // True marks the item as handled and shows it as selected. Unknown ids, and calls
                // after disposal when the list is null, return false and run no command.
                return true;
            }

            return false;
        }

        #endregion

        /// <summary>
        /// Метод установки источника данных для отображения
        /// </summary>
        /// <param name="value">Коллекция данных</param>
        protected void SetItemsSource(IList<MenuCellElement> value)
        {
            // Reassigning the same list instance does nothing; changes made inside that list
            // arrive through the collection subscription instead.
            if (ReferenceEquals(itemsSource, value))
                return;

            if (subscription is not null)
            {
                // Dropping the old subscription stops changes in the previous list from rebuilding
                // this menu.
                subscription.Dispose();
                subscription = null;
            }

            itemsSource = value;

            // Only sources that raise collection-change events get live updates; any other list
            // stays shown as it was when assigned.
            if (itemsSource is INotifyCollectionChanged o)
            {
                subscription = o.WeakSubscribe(OnItemsSourceCollectionChanged);
            }

            ReloadData();
        }

        /// <summary>
        /// Rebuilds the menu from scratch: it clears the menu, disposes the old wrappers' bindings,
        /// then adds one item and one wrapper per element in source order. A null or empty source
        /// leaves an empty menu and an empty wrapper list.
        /// </summary>
        protected void ReloadData()
        {
            // Очистка моеню от старых данных,
            navigationView.Menu.Clear();

            if (menuItems is not null)
            {
                foreach (var item in menuItems)
                {
                    // Disposing clears each old wrapper's bindings, so removed wrappers no longer
                    // follow their elements.
                    item.Dispose();
                }
            }

            menuItems = new List<MvxMenuItem>();

            if (itemsSource is null || itemsSource.Count == 0)
                return;

            for (var position = 0; position < itemsSource.Count; position++)
            {
                MenuCellElement dataItem = itemsSource[position];
                int group = GroupId(dataItem);
                // The item id and the order are both the position; for example, the third element
                // gets id 2 and sorts third. The title starts empty and is filled by the Text
                // binding.
                IMenuItem menuItem = navigationView.Menu.Add(group, position, position, string.Empty);

                MvxMenuItem view = OnCreateView(
                    navigationView.Context,
                    menuItem,
                    dataItem);

                menuItems.Add(view);
            }
        }

        /// <summary>
        /// Every kind of change, even a single add, rebuilds the entire menu.
        /// </summary>
        protected void OnItemsSourceCollectionChanged(
            object sender,
            NotifyCollectionChangedEventArgs e)
        {
            ReloadData();
        }

        /// <summary>
        /// Releases the wrappers' bindings after the base disposal and sets the list to null, so
        /// later selections find no wrapper and return false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (menuItems is null)
                return;

            // Освобождение ресурсов
            foreach (var item in menuItems)
            {
                item.Dispose();
            }

            menuItems = null;
        }

        /// <summary>
        /// Кастомный класс элемента для меню
        /// </summary>
        protected class MvxMenuItem : MvvmCross.Binding.BindingContext.IMvxBindingContextOwner, System.IDisposable
        {
            /// <summary>
            /// Заголовок
            /// </summary>
            protected string title;

            /// <summary>
            /// Контекст привязки
            /// </summary>
            private MvvmCross.Binding.BindingContext.IMvxBindingContext bindingContext;

            /// <summary>
            /// Источник данных для элемента
            /// </summary>
            private MenuCellElement dataContext;

            /// <summary>
            /// Представление с текстом о количеству элементов
            /// </summary>
            private TextView badgeView;

            /// <summary>
            /// Количество элементов
            /// </summary>
            private string badge;

            /// <summary>
            /// Иконка
            /// </summary>
            private ImageModel icon;

            /// <summary>
            /// Конструктор для MvxMenuItem
            /// </summary>
            /// <param name="context">Контекст окружения</param>
            /// <param name="menuItem">Элемент меню</param>
            /// <param name="dataContaxt">Источник данных для элемента</param>
            public MvxMenuItem(
                Context context,
                IMenuItem menuItem,
                MenuCellElement dataContaxt)
            {
                Context = context;
                MenuItem = menuItem;
                // Goes through the property so the element also becomes the binding context's data
                // context.
                DataContext = dataContaxt;
            }

            /// <summary>
            /// Элемент меню
            /// </summary>
            public IMenuItem MenuItem { get; }

            /// <summary>
            /// Идентификатор элемента
            /// </summary>
            public int ItemId => MenuItem?.ItemId ?? 0;

            /// <summary>
            /// Контекст окружения
            /// </summary>
            protected Context Context { get; }

            /// <summary>
            /// The element this wrapper shows. Setting it also updates the binding context, so the
            /// bound title, badge and icon follow the new element.
            /// </summary>
            public MenuCellElement DataContext
            {
                get => dataContext;
                set
                {
                    dataContext = value;
                    // Reading BindingContext creates the context on first access, so this check
                    // passes and the element always reaches it.
                    if (BindingContext != null)
                        BindingContext.DataContext = value;
                }
            }

            /// <summary>
            /// Контекст привязки
            /// </summary>
            public MvvmCross.Binding.BindingContext.IMvxBindingContext BindingContext
            {
                get { return bindingContext ?? (bindingContext = new MvvmCross.Binding.BindingContext.MvxBindingContext()); }
                set { bindingContext = value; }
            }

            /// <summary>
            /// Наименование
            /// </summary>
            public virtual string Title
            {
                get => title;
                set
                {
                    title = value;
                    // Writes straight to the Android menu item, so the shown title follows every
                    // bound Text value.
                    MenuItem.SetTitle(value);
                }
            }

            /// <summary>
            /// Количество элементов для группы
            /// </summary>
            public virtual string Badge
            {
                get => badge;
                set
                {
                    badge = value;
                    // No view is created for an empty badge, and once created the view stays. For
                    // example, null and then "3" creates the view showing 3, and a later empty
                    // value only blanks its text.
                    if (string.IsNullOrEmpty(value) && badgeView is null)
                        return;

                    if (badgeView is null)
                    {
                        badgeView = CreateActionView();
                        // The badge text view becomes the item's action view, shown beside the
                        // title.
                        MenuItem.SetActionView(badgeView);
                    }

                    badgeView.Text = value;
                }
            }

            /// <summary>
            /// Иконка
            /// </summary>
            public ImageModel Icon
            {
                get => icon;
                set
                {
                    icon = value;

                    // ToResourceId turns the model into a drawable id using this wrapper's
                    // context.
                    int? iconId = value?.ToResourceId(Context);
                    // When there is no model or no id, the icon already on the menu item is kept.
                    if (iconId is not null)
                    {
                        MenuItem.SetIcon(iconId.Value);
                    }
                }
            }

            /// <summary>
            /// Binds this wrapper's Title, Badge and Icon to the Text, Badge and ImageModel of the
            /// element held in the binding context; OnCreateView calls this once per wrapper.
            /// </summary>
            public void Binding()
            {
                this.CreateBinding(this)
                    .For(v => v.Title)
                    .To<MenuCellElement>(vm => vm.Text)
                    .Apply();

                this.CreateBinding(this)
                    .For(v => v.Badge)
                    .To<MenuCellElement>(vm => vm.Badge)
                    .Apply();

                this.CreateBinding(this)
                    .For(v => v.Icon)
                    .To<MenuCellElement>(vm => vm.ImageModel)
                    .Apply();
            }

            /// <inheritdoc />
            public void Dispose()
            {
                // Clears only the bindings; the Android menu item itself is removed when
                // ReloadData clears the menu.
                this.ClearAllBindings();
            }

            #region Private methods

            /// <summary>
            /// Метод создания элемента
            /// </summary>
            protected virtual TextView CreateActionView()
            {
                Color textColor;
                using (var tv = new TypedValue())
                {
                    // Resolves the theme's primary color attribute with reference resolution on,
                    // so a color given through a resource reference yields its final value.
                    _ = Context.Theme.ResolveAttribute(Resource.Attribute.colorPrimary, tv, true);
                    var primaryColor = tv.Data;
                    // Rebuilds the color as an opaque one from its red, green and blue parts,
                    // dropping alpha; for example, a packed 0x80FF0000 becomes opaque red.
                    textColor = Color.Rgb(Color.GetRedComponent(primaryColor), Color.GetGreenComponent(primaryColor), Color.GetBlueComponent(primaryColor));
                }

                var textView = new TextView(Context)
                {
                    Gravity = GravityFlags.CenterVertical
                };
                // Badge text is 16 scaled pixels in the primary color, centered vertically.
                textView.SetTextSize(ComplexUnitType.Sp, 16);
                textView.SetTextColor(textColor);
                return textView;
            }
            #endregion
        }
    }
}
