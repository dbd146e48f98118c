/*
 * Shows a questionnaire from the view model as one scrolling list in which section titles and
 * questions are interleaved, and writes each edit straight back into the question's answer object.
 * The fragment binds the view model's Items to its own Items property, whose setter makes the
 * nested adapter flatten the sections again. The adapter maps each question type to a layout and a
 * view holder: text, number, switch and date rows edit inline, while select rows fill a shared
 * bottom sheet with check-box rows for the fixed answers. The fragment also tracks whether the
 * soft keyboard is open, so a select row can hide it before opening the sheet, and the back button
 * closes an open sheet first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Acr.UserDialogs;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Views.Animations;
using Android.Views.InputMethods;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using AndroidX.Fragment.App;
using Google.Android.Material.BottomSheet;
using MvvmCross;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Platforms.Android;
using Caldavex.Core.Droid.Extensions;
using Caldavex.Core.Droid.Implements;
using Caldavex.Core.Droid.Interfaces;
using Caldavex.Core.Implements;
using Caldavex.Core.Models;
using Caldavex.Core.ViewModels;
using Caldavex.Core.ViewModels.Elements.Questions;
using Caldavex.Core.ViewModels.Interfaces;
using Caldavex.PublicApi.SDK;
using Activity = Android.App.Activity;

namespace Caldavex.Core.Droid.Views
{
    public partial class BaseQuestionaryFragment : BaseFragment<IBaseQuestionaryViewModel>, IOnBackPressed
    {
        /// <summary>
        /// Built in SetView and kept for the fragment's lifetime; the Items setter calls Refresh on
        /// it, so it must exist by the time the binding first sets Items.
        /// </summary>
        private QuestionaryListAdapter _adapter;
        /// <summary>
        /// Controls the bottom sheet that select rows fill; it is null until SetView runs, which
        /// BackPressed checks.
        /// </summary>
        private BottomSheetBehavior _bottomSheetBehavior;

        /// <summary>
        /// Fragment root saved by SetView; OnStart, OnStop and the keyboard check all read it, so
        /// SetView must run before OnStart.
        /// </summary>
        private View RootView { get; set; }
        /// <summary>
        /// Set by KeyboardVisibilityListener on each layout pass; select rows read it to decide
        /// whether to hide the keyboard before showing the sheet.
        /// </summary>
        public bool KeyboardVisible { get; set; }

        protected override int FragmentId
            => Resource.Layout.base_questionary_view;

        /// <summary>
        /// Binding target for the view model's Items. The getter reads the view model directly and
        /// the setter ignores the incoming value: any assignment only tells the adapter to rebuild
        /// its flat list from ViewModel.Items.
        /// </summary>
        public ExtendedObservableCollection<QuestionSectionCellElement> Items
        {
            get => ViewModel.Items;
            set => _adapter.Refresh();
        }

        protected override void Binding(View view)
        {
            base.Binding(view);
            // Because Items is bound to the same view model property, every change notification
            // for Items goes through the setter above and refreshes the list.
            var set = this.CreateBindingSet<BaseQuestionaryFragment, IBaseQuestionaryViewModel>();
            set.Bind(this).For(v => v.Items).To(vm => vm.Items);
            set.Apply();
        }

        protected override void SetView(View view)
        {
            RootView = view;
            // The adapter keeps the root view so select rows can find the shared bottom sheet
            // inside it, and the fragment so they can read KeyboardVisible.
            _adapter = new QuestionaryListAdapter(ViewModel, view, this);
            var recycleView = view.FindViewById<RecyclerView>(Resource.Id.base_quesionary_recycler_view);
            recycleView.SetLayoutManager(new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false));
            recycleView.AddItemDecoration(new DividerItemDecoration(Context, DividerItemDecoration.Vertical));
            recycleView.SetAdapter(_adapter);
            var bottomSheet = view.FindViewById<LinearLayout>(Resource.Id.base_questionary_bottom_viewpager);
            _bottomSheetBehavior = BottomSheetBehavior.From(bottomSheet);
            // The sheet starts hidden; only a select row opens it.
            _bottomSheetBehavior.State = BottomSheetBehavior.StateHidden;
            var shadowView = view.FindViewById<View>(Resource.Id.base_questionary_shadow_view);

            if (bottomSheet == null || shadowView == null)
            {
                return;
            }

            // The callback fades the shadow overlay in and out as the sheet opens and hides.
            _bottomSheetBehavior.SetBottomSheetCallback(new QuestionaryBottomSheetCallback(shadowView));
            // Tapping the dimmed area outside the sheet closes it, which in turn makes the
            // callback fade the shadow out.
            shadowView.Click += (e, s) =>
            {
                _bottomSheetBehavior.State = BottomSheetBehavior.StateHidden;
            };
        }

        /// <summary>
        /// Runs on every global layout of the root view. It compares the window height with the
        /// bottom of the visible frame, and the keyboard counts as open when the covered strip is
        /// more than 15 percent of the height. With a 2000-pixel root and a visible bottom of 1200
        /// the difference is 800, above 300, so KeyboardVisible becomes true; a bottom of 1950
        /// leaves 50 and gives false.
        /// </summary>
        public void KeyboardVisibilityListener(object o, EventArgs e)
        {
            var r = new Rect();
            RootView.GetWindowVisibleDisplayFrame(r);
            var heightDiff = RootView.RootView.Height - r.Bottom;
            var value = heightDiff > RootView.RootView.Height * 0.15;
            KeyboardVisible = value;
        }

        /// <summary>
        /// Closes an open or partly open sheet and returns true to report the press as handled;
        /// with no sheet, or a sheet already hidden, it returns false and leaves the press to the
        /// caller.
        /// </summary>
        public virtual bool BackPressed()
        {
            if (_bottomSheetBehavior != null && _bottomSheetBehavior.State != BottomSheetBehavior.StateHidden)
            {
                _bottomSheetBehavior.State = BottomSheetBehavior.StateHidden;
                return true;
            }

            return false;
        }

        public override void OnStart()
        {
            base.OnStart();
            // Paired with the removal in OnStop, so the keyboard check only runs while the
            // fragment is started.
            RootView.ViewTreeObserver.GlobalLayout += KeyboardVisibilityListener;
        }

        public override void OnStop()
        {
            base.OnStop();
            RootView.ViewTreeObserver.GlobalLayout -= KeyboardVisibilityListener;
        }

        private partial class QuestionaryListAdapter : RecyclerView.Adapter
        {
            /// <summary>
            /// Flat row list holding section names as strings and question elements side by side;
            /// the runtime type of each entry picks both the layout and the holder.
            /// </summary>
            private readonly List<object> _questions;
            private readonly IBaseQuestionaryViewModel _viewModel;
            /// <summary>
            /// The fragment's FragmentManager, passed to date rows so they can show the picker
            /// dialog.
            /// </summary>
            private FragmentManager _fragment;
            /// <summary>
            /// Root view of the fragment, where select rows find the shared bottom sheet.
            /// </summary>
            private View _questionnaireView;
            private readonly BaseQuestionaryFragment _questionaryFragment;

            public QuestionaryListAdapter(IBaseQuestionaryViewModel viewModel, View questionnaireView, BaseQuestionaryFragment questionaryFragment)
            {
                _questionaryFragment = questionaryFragment;
                _fragment = questionaryFragment.FragmentManager;
                _questionnaireView = questionnaireView;
                _viewModel = viewModel;
                _questions = new List<object>();
                // Filling the list in the constructor gives the first layout its rows before any
                // binding update arrives.
                Refresh();
            }

            public override int ItemCount => _questions.Count;

            /// <summary>
            /// Rebuilds the flat list: for each section its name comes first, then its questions in
            /// order. Sections A with two questions and B with one give [A, q1, q2, B, q3] and an
            /// ItemCount of 5. A null Items leaves the list empty. NotifyDataSetChanged then
            /// redraws every row.
            /// </summary>
            public void Refresh()
            {
                _questions.Clear();
                _viewModel.Items?.ForEach(x =>
                {
                    _questions.Add(x.Name);
                    _questions.AddRange(x.QuestionElements);
                });
                NotifyDataSetChanged();
            }

            /// <summary>
            /// Fills a recycled holder from the entry at this position; the as casts mean a holder
            /// of a non-matching kind is left untouched instead of throwing.
            /// </summary>
            public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
            {
                if (_questions[position] is QuestionCellElement advertMessageElement)
                {
                    (holder as QuestionViewHolder)?.SetElement(advertMessageElement);
                    return;
                }

                if (_questions[position] is string nameElement)
                {
                    (holder as QuestionHeaderHolder)?.SetTitle(nameElement);
                }
            }

            /// <summary>
            /// Returns a layout resource id as the view type, so OnCreateViewHolder can inflate the
            /// view type directly. Double, String and Int share the text template and differ only
            /// in the input type set later; question types not listed and entries of any other kind
            /// fall back to the text template, and section names get the header template.
            /// </summary>
            public override int GetItemViewType(int position)
            {
                if (_questions[position] is QuestionCellElement advertMessageElement)
                {
                    switch (advertMessageElement.QuestionType)
                    {
                        case QuestionModelType.Double:
                        case QuestionModelType.String:
                        case QuestionModelType.Int:
                        {
                            return Resource.Layout.question_string_item_template;
                        }
                        case QuestionModelType.Boolean:
                        {
                            return Resource.Layout.question_bool_item_template;
                        }
                        case QuestionModelType.Date:
                        {
                            return Resource.Layout.question_date_item_template;
                        }
                        case QuestionModelType.Select:
                        {
                            return Resource.Layout.question_select_item_template;
                        }
                        default:
                        {
                            return Resource.Layout.question_string_item_template;
                        }
                    }
                }

                if (_questions[position] is string)
                {
                    return Resource.Layout.question_header_item_template;
                }
                return Resource.Layout.question_string_item_template;
            }

            /// <summary>
            /// Inflates the layout named by the view type and wraps it in the matching holder; the
            /// final fallback returns a text holder, mirroring the fallback in GetItemViewType.
            /// </summary>
            public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
            {
                var itemView = LayoutInflater.From(parent.Context).Inflate(viewType, parent, false);
                if (viewType == Resource.Layout.question_string_item_template)
                {
                    return new QuestionStringViewHolder(itemView);
                }

                if (viewType == Resource.Layout.question_bool_item_template)
                {
                    return new QuestionBoolViewHolder(itemView);
                }

                if (viewType == Resource.Layout.question_date_item_template)
                {
                    return new QuestionDateViewHolder(itemView, _fragment);
                }

                if (viewType == Resource.Layout.question_select_item_template)
                {
                    return new QuestionSelectViewHolder(itemView, _questionnaireView, _questionaryFragment);
                }

                if (viewType == Resource.Layout.question_header_item_template)
                {
                    return new QuestionHeaderHolder(itemView);
                }
                return new QuestionStringViewHolder(itemView);
            }

            private abstract partial class QuestionViewHolder : RecyclerView.ViewHolder
            {
                private readonly ImageView _icon;
                private readonly TextView _name;

                protected QuestionCellElement Element { get; private set; }

                /// <summary>
                /// Stores the element for the subclass handlers, shows its name and picks the
                /// status icon. Read-only wins over an error, so a locked question with an error
                /// text shows the lock; with neither, the icon is removed from the layout.
                /// </summary>
                public virtual void SetElement(QuestionCellElement element)
                {
                    Element = element;
                    _name.Text = element.Name;

                    if (element.ReadOnly)
                    {
                        _icon.Visibility = ViewStates.Visible;
                        _icon.AttachImage(new ImageModel("ic_lock"));
                        return;
                    }

                    if (!string.IsNullOrEmpty(element.ErrorText))
                    {
                        _icon.Visibility = ViewStates.Visible;
                        _icon.AttachImage(new ImageModel("ic_warning"));
                        return;
                    }
                    _icon.Visibility = ViewStates.Gone;
                }
            }

            /// <summary>
            /// Holder for text, integer and decimal questions, and for any question type with no
            /// template of its own.
            /// </summary>
            private class QuestionStringViewHolder : QuestionViewHolder, TextView.IOnEditorActionListener
            {
                private readonly EditText _value;

                /// <summary>
                /// Handlers are wired once per holder and reach the current question through
                /// Element at call time, so a recycled holder writes to the question it was bound
                /// to last.
                /// </summary>
                public QuestionStringViewHolder(View itemView) : base(itemView)
                {
                    _value = itemView.FindViewById<EditText>(Resource.Id.value);
                    _value.ImeOptions = ImeAction.Done;
                    _value.TextChanged += (sender, args) =>
                    {
                        // Every text change is stored as the answer value, including the change
                        // raised when SetElement puts the stored value into the field.
                        Element.Answer.Value = args.Text.ToString();
                    };
                    // Tapping anywhere on the row moves focus into the field, unless the question
                    // is read-only.
                    itemView.Click += (sender, args) =>
                    {
                        if (Element.ReadOnly)
                        {
                            return;
                        }
                        _value.RequestFocus();
                    };
                }

                public override void SetElement(QuestionCellElement element)
                {
                    // The base call must come first: assigning the field text below raises
                    // TextChanged, which writes into Element.Answer, and Element has to be the new
                    // question by then.
                    base.SetElement(element);
                    _value.Text = element.Value;
                    // Int and Double get numeric keyboards, Double also allowing a decimal point.
                    switch (element.QuestionType)
                    {
                        case QuestionModelType.String:
                            _value.InputType = InputTypes.ClassText;
                            break;
                        case QuestionModelType.Int:
                            _value.InputType = InputTypes.ClassNumber;
                            break;
                        case QuestionModelType.Double:
                            _value.InputType = InputTypes.ClassNumber | InputTypes.NumberFlagDecimal;
                            break;
                    }

                    // Read-only questions keep their value visible but cannot be edited.
                    _value.Enabled = !Element.ReadOnly;
                }

                /// <summary>
                /// Only the Next action is handled here; any other action returns false so it is
                /// not consumed.
                /// </summary>
                public bool OnEditorAction(TextView textView, ImeAction actionId, KeyEvent e)
                {
                    if (actionId != ImeAction.Next)
                    {
                        return false;
                    }
                    var nextView = textView.FocusSearch(FocusSearchDirection.Forward);
                    return nextView != null && !nextView.RequestFocus(FocusSearchDirection.Forward);
                }
            }

            /// <summary>
            /// Holder showing a boolean question as a switch.
            /// </summary>
            private class QuestionBoolViewHolder : QuestionViewHolder
            {
                private readonly Switch _value;

                public QuestionBoolViewHolder(View itemView) : base(itemView)
                {
                    _value = itemView.FindViewById<Switch>(Resource.Id.switcher);
                    _value.CheckedChange += (sender, args) =>
                    {
                        // Stores the switch state as "True" or "False", the strings bool.ToString
                        // produces.
                        Element.Answer.Value = args.IsChecked.ToString();
                    };
                }

                public override void SetElement(QuestionCellElement element)
                {
                    base.SetElement(element);
                    // An answer that does not parse as a boolean, such as null, empty or "yes",
                    // leaves the switch off; "true" in any letter case turns it on. Setting
                    // Checked can raise CheckedChange, which then writes the normalised text to
                    // the question set by the base call.
                    var result = bool.TryParse(element.Answer.Value, out var value);
                    value &= result;
                    _value.Checked = value;
                    _value.Enabled = !Element.ReadOnly;
                }
            }

            /// <summary>
            /// Holder for date questions; the value is picked in a dialog rather than typed.
            /// </summary>
            private class QuestionDateViewHolder : QuestionViewHolder
            {
                private readonly TextView _value;
                /// <summary>
                /// Wrapper built from the bound question in SetElement; the click handler reads and
                /// updates it, so it relies on the last bind having set it.
                /// </summary>
                private DateQuestionCellElement _dateElement;

                public QuestionDateViewHolder(View itemView, FragmentManager FragmentManager) : base(itemView)
                {
                    _value = itemView.FindViewById<TextView>(Resource.Id.value);
                    MaterialDateTimeHelper dateTimeHelper = new MaterialDateTimeHelper(FragmentManager);
                    // Opens the date picker at the current selection, limited to the element's
                    // minimum and maximum dates, stores the chosen value on the wrapper and shows
                    // its text; read-only questions ignore the tap.
                    Func<Task> click = async () =>
                    {
                        if (Element.ReadOnly)
                        {
                            return;
                        }
                        _dateElement.SelectDateTime =
                            await dateTimeHelper.SelectDate(_dateElement.SelectDateTime, _dateElement.MinSelectDate, _dateElement.MaxSelectDate);
                        _value.Text = _dateElement.Text;
                    };
                    itemView.Click += async (sender, args) => await click();
                }

                public override void SetElement(QuestionCellElement element)
                {
                    base.SetElement(element);
                    // A new wrapper per bind keeps a recycled row from showing or editing the date
                    // of the question it held before.
                    _dateElement = new DateQuestionCellElement(element);
                    _value.Text = _dateElement.Text;
                    _value.Enabled = !Element.ReadOnly;
                }
            }

            /// <summary>
            /// Pairs the check box of one sheet row with the view showing that answer's text, so
            /// single-choice handlers can reach and uncheck the other rows.
            /// </summary>
            public class AnswerElement
            {
                public CheckBox CheckBoxItem { get; }
                /// <summary>
                /// Returns the text of the paired view; any other kind of view throws
                /// InvalidCastException.
                /// </summary>
                public string Answer
                {
                    get
                    {
                        if (_textViewItem is TextView)
                        {
                            return (_textViewItem as TextView).Text;
                        }

                        if (_textViewItem is EditText)
                        {
                            return (_textViewItem as EditText).Text;
                        }

                        throw new InvalidCastException();
                    }
                }

                private AnswerElement(CheckBox checkBox)
                {
                    CheckBoxItem = checkBox;
                }

                public AnswerElement(CheckBox checkBox, TextView view) : this(checkBox)
                {
                    _textViewItem = view;
                }

                public AnswerElement(CheckBox checkBox, EditText view) : this(checkBox)
                {
                    _textViewItem = view;
                }

                private View _textViewItem;
            }

            /// <summary>
            /// Row for choice questions: it shows the chosen answers as one comma-separated line
            /// and, when tapped, fills the fragment's shared bottom sheet with one check-box row
            /// per fixed answer.
            /// </summary>
            private class QuestionSelectViewHolder : QuestionViewHolder
            {
                private readonly TextView _value;
                /// <summary>
                /// Rebuilt each time the sheet is filled, so it holds only the rows of the latest
                /// opening.
                /// </summary>
                private List<AnswerElement> _answers;
                private readonly View _questionnaireView;
                private readonly BaseQuestionaryFragment _questionaryFragment;

                public QuestionSelectViewHolder(View itemView, View questionnaireView, BaseQuestionaryFragment questionaryFragment) : base(itemView)
                {
                    _value = itemView.FindViewById<TextView>(Resource.Id.value);
                    _questionnaireView = questionnaireView;
                    _questionaryFragment = questionaryFragment;

                    // When the keyboard is open the sheet is not shown at once: a one-shot layout
                    // listener is added and the keyboard hidden, so the sheet opens on the next
                    // global layout pass, such as the one the keyboard closing causes.
                    itemView.Click += (sender, args) =>
                    {
                        if (Element.ReadOnly)
                        {
                            return;
                        }

                        if (_questionaryFragment.KeyboardVisible)
                        {
                            _questionnaireView.ViewTreeObserver.GlobalLayout += AddKeyboardVisibilityListener;
                            var iMvxAndroidCurrentTopActivity =
                                Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>();
                            iMvxAndroidCurrentTopActivity?.Activity.HideKeyboard();
                        }
                        else
                        {
                            AddBottomSheetContent();
                        }
                    };
                }

                /// <summary>
                /// One-shot handler: fills the sheet and then removes itself, so later layout
                /// passes do not reopen it.
                /// </summary>
                public void AddKeyboardVisibilityListener(object o, EventArgs e)
                {
                    AddBottomSheetContent();
                    _questionnaireView.ViewTreeObserver.GlobalLayout -= AddKeyboardVisibilityListener;
                }

                /// <summary>
                /// Fills the shared sheet for this question. It shows the question's detail text as
                /// the sheet heading, clears rows left by any earlier question and toggles the
                /// sheet: hidden becomes expanded, any other state becomes hidden. Non-custom fixed
                /// answers get plain check-box rows in list order, then the first custom answer, if
                /// any, gets a row with an editable field.
                /// </summary>
                public void AddBottomSheetContent()
                {
                    _answers = new List<AnswerElement>();
                    _questionnaireView.FindViewById<TextView>(Resource.Id.base_quesionary_current_question_text_view).Text = Element.DetailText;
                    LinearLayout bottomSheet =
                        _questionnaireView?.FindViewById<LinearLayout>(Resource.Id.base_questionary_view);
                    if (bottomSheet != null)
                    {
                        bottomSheet.RemoveAllViews();
                        BottomSheetBehavior bottomSheetBehavior =
                            BottomSheetBehavior.From(
                                _questionnaireView?.FindViewById<LinearLayout>(Resource.Id.base_questionary_bottom_viewpager));
                        bottomSheetBehavior.State = bottomSheetBehavior.State ==
                                                    BottomSheetBehavior.StateHidden
                                                        ? BottomSheetBehavior.StateExpanded
                                                        : BottomSheetBehavior.StateHidden;
                        // Tapping the whole row, not only the box, toggles the answer; which
                        // handler is used depends on whether the question allows several answers.
                        Element.FixedAnswers.ForEach((answer) =>
                        {
                            if (!answer.IsCustom.Value)
                            {
                                var view = LayoutInflater.FromContext(bottomSheet.Context)
                                    .Inflate(Resource.Layout.questionary_checkbox_item, bottomSheet, false);
                                CheckBox checkBoxItem = view.FindViewById<CheckBox>(Resource.Id.question_checkbox_view);
                                TextView textViewItem = view.FindViewById<TextView>(Resource.Id.question_textview_view);
                                LinearLayout linerLayoutItem = view.FindViewById<LinearLayout>(Resource.Id.question_layout_view);
                                checkBoxItem.Checked = answer?.IsSelected ?? false;
                                textViewItem.Text = answer.Name;
                                _answers.Add(new AnswerElement(checkBoxItem, textViewItem));
                                linerLayoutItem.Click += Element.IsMultiSelect
                                    ? GetEventHandlerMultipleAnswer(checkBoxItem, answer)
                                    : GetEventHandlerSingleAnswer(checkBoxItem, answer);
                                bottomSheet.AddView(view);
                            }
                        });

                        // Only the first custom answer gets a row; custom answers are also skipped
                        // by the loop above.
                        var editbaleAnswer = Element.FixedAnswers.FirstOrDefault(x => x.IsCustom.Value);
                        if (editbaleAnswer != null)
                        {
                            var view = LayoutInflater.FromContext(bottomSheet.Context)
                                .Inflate(Resource.Layout.questionary_checkbox_editable_item, bottomSheet, false);
                            CheckBox checkBoxItem = view.FindViewById<CheckBox>(Resource.Id.question_checkbox_view);
                            EditText editViewItem = view.FindViewById<EditText>(Resource.Id.question_edittext_view);
                            ConstraintLayout linerLayoutItem =
                                view.FindViewById<ConstraintLayout>(Resource.Id.question_editable_view);
                            checkBoxItem.Checked = editbaleAnswer?.IsSelected ?? false;
                            // A selected custom answer shows the text stored in the answer value;
                            // otherwise the field stays empty and shows the answer's name as a
                            // hint.
                            if (editbaleAnswer?.IsSelected == true)
                            {
                                editViewItem.Text = Element.Answer.Value;
                            }
                            else
                            {
                                editViewItem.Hint = editbaleAnswer?.Name;
                            }
                            _answers.Add(new AnswerElement(checkBoxItem, editViewItem));

                            linerLayoutItem.Click += Element.IsMultiSelect
                                ? GetEventHandlerMultipleAnswer(checkBoxItem, editbaleAnswer)
                                : GetEventHandlerSingleAnswer(checkBoxItem, editbaleAnswer);
                            // Typing in the field also selects or clears the custom answer, as the
                            // handler below describes.
                            editViewItem.TextChanged += GetEventHandlerEditbaleAnswer(editbaleAnswer, editViewItem, checkBoxItem);
                            bottomSheet.AddView(view);
                        }
                    }
                }

                /// <summary>
                /// Keeps the custom answer in step with its text. Clearing the field deselects it
                /// and restores the hint. The first character typed into an empty answer selects
                /// it, and for a single-choice question first clears every other selection and
                /// check box. Answer.Value is read before it is overwritten at the end, which is
                /// how the first character is told apart: typing "a" then "b" selects on "a" only,
                /// because at "b" the stored value is already "a". The text is then stored and the
                /// summary redrawn.
                /// </summary>
                private EventHandler<Android.Text.TextChangedEventArgs> GetEventHandlerEditbaleAnswer(
                    QuestionFixedAnswerModel editbaleAnswer, EditText editViewItem, CheckBox checkBoxItem)
                    => (sender, args) =>
                    {
                        if (string.IsNullOrEmpty(editViewItem.Text))
                        {
                            editbaleAnswer.IsSelected = checkBoxItem.Checked = false;
                            editViewItem.Hint = editbaleAnswer?.Name;
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(Element.Answer.Value))
                            {
                                editViewItem.Hint = String.Empty;
                                if (!Element.IsMultiSelect)
                                {
                                    Element.FixedAnswers.ForEach(x => { x.IsSelected = false; });
                                    _answers.ForEach(x =>
                                    {
                                        if (x.CheckBoxItem != checkBoxItem || !checkBoxItem.Checked)
                                        {
                                            x.CheckBoxItem.Checked = false;
                                        }
                                    });
                                }

                                editbaleAnswer.IsSelected = checkBoxItem.Checked = true;
                            }
                        }

                        Element.Answer.Value = editViewItem.Text;
                        ShowSelectedAnswers();
                    };

                public override void SetElement(QuestionCellElement element)
                {
                    base.SetElement(element);
                    // Redrawing on bind also rewrites FixedAnswerIds from the current selection.
                    ShowSelectedAnswers();
                }

                /// <summary>
                /// Builds the answer ids and the row summary from the fixed answers marked
                /// selected, in list order; the custom answer contributes the typed text rather
                /// than its name. With "Red" and a custom answer selected and "teal" typed,
                /// FixedAnswerIds holds both ids and the row reads "Red, teal". Nothing selected
                /// gives an empty id list and empty text.
                /// </summary>
                private void ShowSelectedAnswers()
                {
                    var selectedAnswer =
                        Element.FixedAnswers.Where(x => x.IsSelected.Value).ToList();
                    Element.Answer.FixedAnswerIds =
                        selectedAnswer.Select(x => x.Id.Value).ToList();
                    var strValues = selectedAnswer.Select(x =>
                        x.IsCustom.Value ? Element.Answer.Value : x.Name).ToList();
                    _value.Text = string.Join(", ", strValues);
                }

                /// <summary>
                /// Multiple choice: flips this row's box and copies the new state to its answer,
                /// leaving the other answers as they are.
                /// </summary>
                private EventHandler GetEventHandlerMultipleAnswer(CheckBox checkBox,
                    QuestionFixedAnswerModel questionFixedAnswerModel)
                    => (o, s) =>
                    {
                        checkBox.Checked = !checkBox.Checked;
                        questionFixedAnswerModel.IsSelected = checkBox.Checked;
                        ShowSelectedAnswers();
                    };

                /// <summary>
                /// Single choice: flips this row's box, clears every answer's selection and then
                /// sets this answer to the box's new state, so at most one answer stays selected;
                /// the final loop unchecks every other box. If A is checked and B is tapped, B ends
                /// selected and A unchecked; tapping an already checked row leaves the question
                /// with nothing selected.
                /// </summary>
                private EventHandler GetEventHandlerSingleAnswer(CheckBox checkBox, QuestionFixedAnswerModel questionFixedAnswerModel)
                    => (o, s) =>
                    {
                        checkBox.Checked = !checkBox.Checked;
                        foreach (var fixedAnswer in Element.FixedAnswers)
                        {
                            fixedAnswer.IsSelected = false;
                        }
                        questionFixedAnswerModel.IsSelected = checkBox.Checked;
                        ShowSelectedAnswers();

                        _answers.ForEach(x =>
                        {
                            if (x.CheckBoxItem != checkBox || !checkBox.Checked)
                            {
                                x.CheckBoxItem.Checked = false;
                            }
                        });
                    };
            }

            /// <summary>
            /// Holder for a section title row.
            /// </summary>
            private class QuestionHeaderHolder : RecyclerView.ViewHolder
            {
                private readonly TextView _name;

                public QuestionHeaderHolder(View itemView) : base(itemView)
                {
                    _name = itemView.FindViewById<TextView>(Resource.Id.question_header_textView);
                }

                /// <summary>
                /// Sections without a name hide their header, so it takes no space in the list.
                /// </summary>
                public void SetTitle(string title)
                {
                    _name.Text = title;
                    _name.Visibility = string.IsNullOrEmpty(title) ? ViewStates.Gone: ViewStates.Visible;
                }
            }
        }

        /// <summary>
        /// Dims the screen behind the sheet with the shadow view, fading it in when the sheet
        /// leaves the hidden state and out when it becomes hidden.
        /// </summary>
        public class QuestionaryBottomSheetCallback : BottomSheetBehavior.BottomSheetCallback
        {
            public View ShadowView { get; set; }

            public QuestionaryBottomSheetCallback(View view)
            {
                ShadowView = view;
            }

            public override void OnSlide(View bottomSheet, float slideOffset)
            {
                //Слайды не используем
            }

            public override void OnStateChanged(View bottomSheet, int newState)
            {
                // Fades from full to 0.1 opacity over 75 ms ((100 * 3) / 4 in integer arithmetic)
                // and removes the shadow only when the fade ends, so it stays visible while
                // animating.
                if (BottomSheetBehavior.StateHidden == newState)
                {
                    var activity = Mvx.IoCProvider.Resolve<IMvxAndroidCurrentTopActivity>().Activity;
                    var alphaAnimation = new AlphaAnimation(1.0f, 0.1f);
                    alphaAnimation.Duration = (100 * 3) / 4;
                    alphaAnimation.AnimationEnd += (o, s) =>
                    {
                        ShadowView.Visibility = ViewStates.Gone;
                    };
                    ShadowView.StartAnimation(alphaAnimation);
                }
                else
                {
                    // Only a shadow that is gone is faded in, so moving between visible states
                    // such as dragging and expanded does not restart the animation; the fade runs
                    // from 0.1 to full opacity over 125 ms (100 * 5 / 4).
                    if (ShadowView.Visibility == ViewStates.Gone)
                    {
                        ShadowView.Visibility = ViewStates.Visible;
                        var alphaAnimation = new AlphaAnimation(0.1f, 1f);
                        alphaAnimation.Duration = 100 * 5 / 4;
                        ShadowView.Alpha = 1f;
                        ShadowView.StartAnimation(alphaAnimation);
                    }
                }
            }
        }
    }
}
