/*
 * Holds references to Android widget events and properties, MvvmCross binding and IoC types, Polly
 * and Console members so the build linker keeps them in the app package, where binding code can
 * reach them by reflection. The class carries Preserve with AllMembers, so the linker keeps every
 * Include overload and each member those overloads touch. The method bodies matter only for what
 * they name. The values they assign and the handlers they attach serve to reference a member, not
 * to drive behaviour.
 */
using Android.App;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using MvvmCross.IoC;
using MvvmCross.DroidX.RecyclerView;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Input;
using MvvmCross.Binding.BindingContext;
using Polly;
using Google.Android.Material.TextField;


namespace Caldavex.Core.Droid
{   
    /// <summary>
    /// Preserve with AllMembers stops the linker from removing this class or any overload, which in
    /// turn keeps the members they reference.
    /// </summary>
    [Android.Runtime.Preserve(AllMembers = true)]
    public class LinkerPleaseInclude
    {
        public void Include()
        {
            // Creating a ReferenceConverter keeps its type and constructor; the instance is
            // discarded.
            var hashtableCurrencyConverter = new ReferenceConverter(typeof(void));

            // Builds a Polly policy builder only so the Polly types are kept; the builder is never
            // stored or run.
            Policy.Handle<Exception>();
        }
        public void Include(TextInputLayout text)
        {
            // Reads and writes Error and Hint on both the layout and its inner EditText so the
            // getters and setters that bindings use are kept; the null-coalescing just gives each
            // write a value.
            text.Error = text.Error ?? "";
            text.Hint = text.Hint ?? "";

            text.EditText.AfterTextChanged += (sender, args) =>
            {
                text.EditText.Text = text.EditText.Text ?? "";
            };
            text.EditText.Hint = text.EditText.Hint ?? "";
            text.EditText.Error = text.EditText.Error ?? "";
        }

        public void Include(Button button)
        {
            button.Click += (s, e) => { button.Text = button.Text ?? ""; };
        }

        public void Include(CheckBox checkBox)
        {
            // Subscribing to CheckedChange and writing Checked keeps both the event and the
            // property that two-way bindings use.
            checkBox.CheckedChange += (sender, args) =>
            {
                checkBox.Checked = !checkBox.Checked;
            };
        }

        public void Include(Android.Widget.Switch @switch)
        {
            @switch.CheckedChange += (sender, args) =>
            {
                @switch.Checked = !@switch.Checked;
            };
        }

        public void Include(View view)
        {
            view.Click += (s, e) => { view.ContentDescription = view.ContentDescription ?? ""; };
        }

        public void Include(TextView text)
        {
            text.AfterTextChanged += (sender, args) => { text.Text = text.Text ?? ""; };
            text.Hint = text.Hint ?? "";
        }

        public void Include(CheckedTextView text)
        {
            text.AfterTextChanged += (sender, args) => { text.Text = text.Text ?? ""; };
            text.Hint = text.Hint ?? "";
        }

        public void Include(CompoundButton cb)
        {
            cb.CheckedChange += (sender, args) =>
            {
                cb.Checked = !cb.Checked;
            };
        }

        public void Include(SeekBar sb)
        {
            sb.ProgressChanged += (sender, args) =>
            {
                sb.Progress += 1;
            };
        }

        public void Include(RadioGroup radioGroup)
        {
            radioGroup.CheckedChange += (sender, args) =>
            {
                radioGroup.Check(args.CheckedId);
            };
        }

        public void Include(RadioButton radioButton)
        {
            radioButton.CheckedChange += (sender, args) =>
            {
                radioButton.Checked = args.IsChecked;
            };
        }

        public void Include(RatingBar ratingBar)
        {
            ratingBar.RatingBarChange += (sender, args) =>
            {
                // Adding 0 writes the same rating back, which references the Rating setter without
                // changing the value.
                ratingBar.Rating = 0 + ratingBar.Rating;
            };
        }

        public void Include(Activity act)
        {
            act.Title = act.Title ?? "";
        }

        public void Include(INotifyCollectionChanged changed)
        {
            changed.CollectionChanged += (s, e) =>
            {
                // Interpolating each NotifyCollectionChangedEventArgs property references its
                // getter; the string is discarded.
                var __alwaysTrue = $"{e.Action}{e.NewItems}{e.NewStartingIndex}{e.OldItems}{e.OldStartingIndex}";
            };
        }

        public void Include(ICommand command)
        {
            command.CanExecuteChanged += (s, e) =>
            {
                // References CanExecuteChanged, CanExecute and Execute, the ICommand members that
                // bound controls call.
                if (command.CanExecute(null))
                    command.Execute(null);
            };
        }

        public void Include(MvxPropertyInjector injector)
        {
            // Constructing MvxPropertyInjector keeps its parameterless constructor; the parameter
            // is only overwritten.
            injector = new MvxPropertyInjector();
        }

        public void Include(INotifyPropertyChanged changed)
        {
            changed.PropertyChanged += (sender, e) =>
            {
                var name = e.PropertyName;
            };
        }

        public void Include(MvxTaskBasedBindingContext context)
        {
            context.Dispose();
            // Both the passed context and a fresh one are disposed, keeping the constructor and
            // Dispose.
            new MvxTaskBasedBindingContext().Dispose();
        }

        public void Include(ConsoleColor color)
        {
            // Keeps the Console write methods and the ForegroundColor getter and setter; each
            // successive assignment names one more enum member.
            Console.Write("");
            Console.WriteLine("");
            color = Console.ForegroundColor;
            Console.ForegroundColor = global::System.ConsoleColor.Red;
            Console.ForegroundColor = global::System.ConsoleColor.Yellow;
            Console.ForegroundColor = global::System.ConsoleColor.Magenta;
            Console.ForegroundColor = global::System.ConsoleColor.White;
            Console.ForegroundColor = global::System.ConsoleColor.Gray;
            Console.ForegroundColor = global::System.ConsoleColor.DarkGray;
        }

        public void Include(RecyclerView.ViewHolder vh, MvxRecyclerView list)
        {
            // The empty Click and LongClick handlers and the ItemsSource write keep the
            // RecyclerView members that item bindings use.
            vh.ItemView.Click += (sender, args) =>
            {
            };
            vh.ItemView.LongClick += (sender, args) =>
            {
            };
            list.ItemsSource = null;
            list.Click += (sender, args) =>
            {
            };
        }
    }
}
