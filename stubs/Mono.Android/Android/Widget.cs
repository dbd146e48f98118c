// Stand-in for Mono.Android's Android.Widget and Android.Text (not served here): widgets keep what is set on them
// and raise their events when the phone's host types, checks, picks or taps; adapters' lists make every item.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Text
{
	[Flags]
	public enum InputTypes
	{
		Null = 0,
		ClassText = 1,
		ClassNumber = 2,
		ClassPhone = 3,
		TextVariationPassword = 128,
		NumberFlagDecimal = 8192,
		TextFlagMultiLine = 131072,
	}

	public enum FromHtmlOptions
	{
		ModeLegacy = 0,
		ModeCompact = 63,
	}

	public enum ToHtmlOptions
	{
		ParagraphLinesConsecutive = 0,
		ParagraphLinesIndividual = 1,
	}

	public interface ISpanned : Java.Lang.ICharSequence
	{
	}

	public interface IEditable : Java.Lang.ICharSequence
	{
	}

	public interface IInputFilter : IJavaObject
	{
	}

	public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
	{
		public InputFilterLengthFilter(int max)
		{
			Max = max;
		}

		public int Max { get; }
	}

	// Text whose markup was read: the text a user sees, with the HTML it came from.
	internal sealed class SpannedString : Java.Lang.Object, ISpanned, IEditable
	{
		private readonly string text;

		public SpannedString(string text, string html)
		{
			this.text = text ?? string.Empty;
			Html = html;
		}

		public string Html { get; }
		public int Length() => text.Length;
		public char CharAt(int index) => text[index];
		public Java.Lang.ICharSequence SubSequenceFormatted(int start, int end) => new Java.Lang.String(text.Substring(start, end - start));
		public override string ToString() => text;
	}

	public static class Html
	{
		public static ISpanned FromHtml(string source) => FromHtml(source, FromHtmlOptions.ModeLegacy);

		// The text without its tags, with line breaks for <br> and paragraphs, and entities decoded.
		public static ISpanned FromHtml(string source, FromHtmlOptions flags)
		{
			if (source == null)
				return new SpannedString(string.Empty, string.Empty);
			var text = System.Text.RegularExpressions.Regex.Replace(source, @"<\s*br\s*/?>|</p>|</div>|</li>", "\n", System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			text = System.Text.RegularExpressions.Regex.Replace(text, "<[^>]*>", string.Empty);
			return new SpannedString(System.Net.WebUtility.HtmlDecode(text).Trim(), source);
		}

		public static string ToHtml(ISpanned text) => ToHtml(text, ToHtmlOptions.ParagraphLinesConsecutive);

		public static string ToHtml(ISpanned text, ToHtmlOptions option) =>
			text is SpannedString spanned ? spanned.Html : "<p>" + System.Net.WebUtility.HtmlEncode(text?.ToString()) + "</p>";
	}

	public class TextChangedEventArgs : EventArgs
	{
		public TextChangedEventArgs(IEnumerable<char> text, int start, int beforeCount, int afterCount)
		{
			Text = text;
			Start = start;
			BeforeCount = beforeCount;
			AfterCount = afterCount;
		}

		public IEnumerable<char> Text { get; }
		public int Start { get; }
		public int BeforeCount { get; }
		public int AfterCount { get; }
	}

	public class AfterTextChangedEventArgs : EventArgs
	{
		public AfterTextChangedEventArgs(IEditable editable)
		{
			Editable = editable;
		}

		public IEditable Editable { get; }
	}
}

namespace Android.Widget
{
	public enum Orientation
	{
		Horizontal = 0,
		Vertical = 1,
	}

	public enum ToastLength
	{
		Short = 0,
		Long = 1,
	}

	// A toast shows on the phone's screen until the host's next step.
	public class Toast : Java.Lang.Object
	{
		private Toast(Context context, string text)
		{
			Text = text;
		}

		public string Text { get; }

		public static Toast MakeText(Context context, string text, ToastLength duration) => new Toast(context, text);

		public static Toast MakeText(Context context, int resId, ToastLength duration) => new Toast(context, context.Resources.GetString(resId));

		public void Show() => Android.App.ActivityThread.ShowToast(Text);
	}

	public class TextView : View
	{
		private const string AndroidNamespace = "http://schemas.android.com/apk/res/android";
		private Java.Lang.ICharSequence text = new Java.Lang.String(string.Empty);
		private IOnEditorActionListener editorActionListener;

		public TextView(Context context) : base(context)
		{
		}

		public TextView(Context context, IAttributeSet attrs) : this(context, attrs, 0)
		{
		}

		public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0)
		{
		}

		// Reads the text, hint and input type of its layout element ("@string/..." resolved).
		public TextView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
			if (attrs == null)
				return;
			text = new Java.Lang.String(Android.Content.Res.ResourceTable.Resolve(attrs.GetAttributeValue(AndroidNamespace, "text")) ?? string.Empty);
			Hint = Android.Content.Res.ResourceTable.Resolve(attrs.GetAttributeValue(AndroidNamespace, "hint"));
			var inputType = attrs.GetAttributeValue(AndroidNamespace, "inputType");
			if (inputType != null)
				InputType = inputType.Contains("Password") ? InputTypes.ClassText | InputTypes.TextVariationPassword
					: inputType.Contains("number") ? InputTypes.ClassNumber : inputType.Contains("phone") ? InputTypes.ClassPhone : InputTypes.ClassText;
		}

		protected TextView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public event EventHandler<TextChangedEventArgs> BeforeTextChanged;
		public event EventHandler<TextChangedEventArgs> TextChanged;
		public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;
		public event EventHandler<EditorActionEventArgs> EditorAction;

		public string Text
		{
			get => text.ToString();
			set => TextFormatted = new Java.Lang.String(value ?? string.Empty);
		}

		// Setting the text raises the text-changed events, as typing does.
		public virtual Java.Lang.ICharSequence TextFormatted
		{
			get => text;
			set
			{
				var before = text.ToString();
				var after = value?.ToString() ?? string.Empty;
				BeforeTextChanged?.Invoke(this, new TextChangedEventArgs(before, 0, before.Length, after.Length));
				text = value ?? new Java.Lang.String(string.Empty);
				OnTextChanged(text, 0, before.Length, after.Length);
				TextChanged?.Invoke(this, new TextChangedEventArgs(after, 0, before.Length, after.Length));
				AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(new SpannedString(after, after)));
			}
		}

		public IEditable EditableText => new SpannedString(Text, Text);
		public string Hint { get; set; }
		public Java.Lang.ICharSequence HintFormatted
		{
			get => Hint == null ? null : new Java.Lang.String(Hint);
			set => Hint = value?.ToString();
		}

		public virtual string Error { get; set; }
		public GravityFlags Gravity { get; set; }
		public InputTypes InputType { get; set; } = InputTypes.ClassText;
		public ImeAction ImeOptions { get; set; }
		public PaintFlags PaintFlags { get; set; }
		public float TextSize { get; set; } = 14;
		public int MaxLines { get; private set; } = int.MaxValue;
		public Color CurrentTextColor { get; private set; } = Color.Black;
		public Typeface Typeface { get; private set; }
		public IInputFilter[] Filters { get; private set; } = new IInputFilter[0];
		public Drawable[] CompoundDrawables { get; } = new Drawable[4];

		protected virtual void OnTextChanged(Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter)
		{
		}

		public void SetText(string value, BufferType type) => Text = value;

		public void SetText(int resid) => Text = Context.Resources.GetString(resid);

		public void SetTextColor(Color color) => CurrentTextColor = color;

		public void SetTextColor(Android.Content.Res.ColorStateList colors) => CurrentTextColor = new Color(colors.DefaultColor);

		public void SetTextSize(ComplexUnitType unit, float size) => TextSize = TypedValue.ApplyDimension(unit, size, Resources.DisplayMetrics);

		public void SetTypeface(Typeface typeface) => Typeface = typeface;

		public void SetTypeface(Typeface typeface, TypefaceStyle style) => Typeface = typeface;

		public void SetLines(int lines) => MaxLines = lines;

		public void SetMaxLines(int maxLines) => MaxLines = maxLines;

		public void SetSingleLine(bool singleLine) => MaxLines = singleLine ? 1 : int.MaxValue;

		public void SetHorizontallyScrolling(bool whether)
		{
		}

		public void SetFilters(IInputFilter[] filters) => Filters = filters ?? new IInputFilter[0];

		public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom)
		{
			CompoundDrawables[0] = left;
			CompoundDrawables[1] = top;
			CompoundDrawables[2] = right;
			CompoundDrawables[3] = bottom;
		}

		public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) =>
			SetCompoundDrawablesWithIntrinsicBounds(Drawable(left), Drawable(top), Drawable(right), Drawable(bottom));

		private Drawable Drawable(int id) => id == 0 ? null : Resources.GetDrawable(id);

		public void SetOnEditorActionListener(IOnEditorActionListener listener) => editorActionListener = listener;

		// The keyboard's action key (Done, Next...) pressed in this field.
		internal bool OnEditorAction(ImeAction actionId)
		{
			if (editorActionListener != null && editorActionListener.OnEditorAction(this, actionId, null))
				return true;
			if (EditorAction == null)
				return false;
			var args = new EditorActionEventArgs(false, actionId, null);
			EditorAction(this, args);
			return args.Handled;
		}

		public enum BufferType
		{
			Normal,
			Spannable,
			Editable,
		}

		public interface IOnEditorActionListener : IJavaObject
		{
			bool OnEditorAction(TextView v, ImeAction actionId, KeyEvent e);
		}

		public class EditorActionEventArgs : EventArgs
		{
			public EditorActionEventArgs(bool handled, ImeAction actionId, KeyEvent e)
			{
				Handled = handled;
				ActionId = actionId;
				Event = e;
			}

			public bool Handled { get; set; }
			public ImeAction ActionId { get; }
			public KeyEvent Event { get; }
		}
	}

	public enum TypefaceStyle
	{
		Normal = 0,
		Bold = 1,
	}

	public class EditText : TextView
	{
		public EditText(Context context) : base(context)
		{
			Clickable = true;
		}

		public EditText(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Clickable = true;
		}

		public EditText(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			Clickable = true;
		}

		protected EditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public int SelectionStart { get; private set; }
		public int SelectionEnd { get; private set; }

		public void SetSelection(int index) => SetSelection(index, index);

		public void SetSelection(int start, int stop)
		{
			if (start < 0 || stop > Text.Length)
				throw new Java.Lang.IndexOutOfBoundsException($"setSpan ({start} ... {stop}) ends beyond length {Text.Length}");
			SelectionStart = start;
			SelectionEnd = stop;
			OnSelectionChanged(start, stop);
		}

		protected virtual void OnSelectionChanged(int selStart, int selEnd)
		{
		}
	}

	public class AutoCompleteTextView : EditText
	{
		public AutoCompleteTextView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		private bool picking;

		public IListAdapter Adapter { get; set; }
		public int Threshold { get; set; } = 2;

		public void SetAdapter(IListAdapter adapter) => Adapter = adapter;

		// The drop-down: the adapter's items that start with the typed text (or have a word that does), once the text
		// reaches the threshold in the focused field.
		internal IReadOnlyList<string> DropDownItems { get; private set; } = new string[0];

		protected override void OnTextChanged(Java.Lang.ICharSequence text, int start, int lengthBefore, int lengthAfter)
		{
			base.OnTextChanged(text, start, lengthBefore, lengthAfter);
			var typed = text?.ToString() ?? string.Empty;
			DropDownItems = picking || Adapter == null || typed.Length < Threshold || !IsFocused ? new string[0]
				: Enumerable.Range(0, Adapter.Count).Select(i => Adapter.GetItem(i)?.ToString() ?? string.Empty)
					.Where(item => item.Split(' ').Any(word => word.StartsWith(typed, StringComparison.CurrentCultureIgnoreCase))).ToList();
		}

		// An item of the drop-down picked: it goes into the field and the drop-down closes.
		internal void PickDropDownItem(string item)
		{
			picking = true;
			Text = item;
			picking = false;
		}
	}

	public class Button : TextView
	{
		public Button(Context context) : base(context)
		{
			Clickable = true;
		}

		public Button(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Clickable = true;
		}

		public Button(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
			Clickable = true;
		}

		protected Button(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	public interface ICheckable : IJavaObject
	{
		bool Checked { get; set; }
		void Toggle();
	}

	public class CompoundButton : Button, ICheckable
	{
		private const string AndroidNamespace = "http://schemas.android.com/apk/res/android";
		private bool isChecked;

		public CompoundButton(Context context) : base(context)
		{
		}

		public CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			isChecked = attrs?.GetAttributeValue(AndroidNamespace, "checked") == "true";
		}

		protected CompoundButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public virtual bool Checked
		{
			get => isChecked;
			set
			{
				if (isChecked == value)
					return;
				isChecked = value;
				CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
			}
		}

		public virtual void Toggle() => Checked = !Checked;

		// A tap toggles it, then clicks.
		public override bool PerformClick()
		{
			if (!Enabled)
				return false;
			Toggle();
			base.PerformClick();
			return true;
		}

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs(bool isChecked)
			{
				IsChecked = isChecked;
			}

			public bool IsChecked { get; }
		}
	}

	public class CheckBox : CompoundButton
	{
		public CheckBox(Context context) : base(context)
		{
		}

		public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}

	public class Switch : CompoundButton
	{
		public Switch(Context context) : base(context)
		{
		}

		public Switch(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}

	public class RadioButton : CompoundButton
	{
		public RadioButton(Context context) : base(context)
		{
		}

		public RadioButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		// A checked radio button stays checked when tapped again.
		public override void Toggle()
		{
			if (!Checked)
				Checked = true;
		}
	}

	public class CheckedTextView : TextView
	{
		public CheckedTextView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public bool Checked { get; set; }
	}

	public class ImageView : View
	{
		public ImageView(Context context) : base(context)
		{
		}

		public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public ImageView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}

		public ImageView(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
		}

		protected ImageView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		// What the view shows: a bitmap, a drawable or a drawable resource, whichever was set last.
		public Bitmap ImageBitmap { get; private set; }
		public Drawable Drawable { get; private set; }
		public int ImageResource { get; private set; }
		public ColorFilter ColorFilter { get; private set; }
		private ScaleType scaleType;

		public virtual void SetImageBitmap(Bitmap bm)
		{
			ImageBitmap = bm;
			Drawable = bm == null ? null : new BitmapDrawable(Resources, bm);
			ImageResource = 0;
		}

		public virtual void SetImageDrawable(Drawable drawable)
		{
			Drawable = drawable;
			ImageBitmap = (drawable as BitmapDrawable)?.Bitmap;
			ImageResource = 0;
		}

		public virtual void SetImageResource(int resId)
		{
			Drawable = resId == 0 ? null : Resources.GetDrawable(resId);
			ImageBitmap = null;
			ImageResource = resId;
		}

		public void SetColorFilter(ColorFilter cf) => ColorFilter = cf;

		public void SetColorFilter(Color color) => ColorFilter = new PorterDuffColorFilter(color, PorterDuff.Mode.SrcAtop);

		public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter(color, mode);

		public void SetScaleType(ScaleType scaleType) => this.scaleType = scaleType;

		public ScaleType GetScaleType() => scaleType;

		public enum ScaleType
		{
			Matrix,
			FitXy,
			FitStart,
			FitCenter,
			FitEnd,
			Center,
			CenterCrop,
			CenterInside,
		}
	}

	public class ImageButton : ImageView
	{
		public ImageButton(Context context) : base(context)
		{
			Clickable = true;
		}

		public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			Clickable = true;
		}

		protected ImageButton(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	public class FrameLayout : ViewGroup
	{
		public FrameLayout(Context context) : base(context)
		{
		}

		public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}

		public FrameLayout(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
		}

		protected FrameLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height)
			{
			}

			public LayoutParams(int width, int height, GravityFlags gravity) : base(width, height)
			{
				Gravity = gravity;
			}

			public GravityFlags Gravity { get; set; }
		}
	}

	public class LinearLayout : ViewGroup
	{
		public LinearLayout(Context context) : base(context)
		{
		}

		public LinearLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}

		protected LinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public Orientation Orientation { get; set; }
		public float WeightSum { get; set; }

		public void SetGravity(GravityFlags gravity)
		{
		}

		public new class LayoutParams : MarginLayoutParams
		{
			public LayoutParams(int width, int height) : base(width, height)
			{
			}

			public LayoutParams(int width, int height, float weight) : base(width, height)
			{
				Weight = weight;
			}

			public LayoutParams(ViewGroup.LayoutParams source) : base(source)
			{
			}

			public float Weight { get; set; }
			public GravityFlags Gravity { get; set; }
		}
	}

	public enum LayoutRules
	{
		Below = 3,
		AlignParentRight = 11,
		AlignParentTop = 10,
		CenterInParent = 13,
	}

	public class RelativeLayout : ViewGroup
	{
		public RelativeLayout(Context context) : base(context)
		{
		}

		public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public void SetGravity(GravityFlags gravity)
		{
		}

		public new class LayoutParams : MarginLayoutParams
		{
			private readonly Dictionary<LayoutRules, int> rules = new Dictionary<LayoutRules, int>();

			public LayoutParams(int width, int height) : base(width, height)
			{
			}

			public void AddRule(LayoutRules verb) => rules[verb] = -1;
			public void AddRule(LayoutRules verb, int subject) => rules[verb] = subject;
		}
	}

	public class AbsoluteLayout : ViewGroup
	{
		public AbsoluteLayout(Context context) : base(context)
		{
		}

		public AbsoluteLayout(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}

	public class ScrollView : FrameLayout
	{
		public ScrollView(Context context) : base(context)
		{
		}

		public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public ScrollView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}

		protected ScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public int ScrollY { get; private set; }
		public bool HorizontalScrollBarEnabled { get; set; }
		public bool VerticalScrollBarEnabled { get; set; }

		public void ScrollTo(int x, int y)
		{
			var old = ScrollY;
			ScrollY = y;
			OnScrollChanged(x, y, 0, old);
		}

		protected virtual void OnScrollChanged(int l, int t, int oldl, int oldt)
		{
		}
	}

	public class HorizontalScrollView : FrameLayout
	{
		public HorizontalScrollView(Context context) : base(context)
		{
		}

		public HorizontalScrollView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected HorizontalScrollView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	public class ProgressBar : View
	{
		public ProgressBar(Context context) : base(context)
		{
		}

		public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
		{
		}

		public ProgressBar(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
		{
		}

		protected ProgressBar(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public bool Indeterminate { get; set; } = true;
		public Drawable IndeterminateDrawable { get; set; }
		public Drawable ProgressDrawable { get; set; }
		public virtual int Progress { get; set; }
		public int Max { get; set; } = 100;
	}

	public abstract class AbsSeekBar : ProgressBar
	{
		protected AbsSeekBar(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}
	}

	public class SeekBar : AbsSeekBar
	{
		public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

		public override int Progress
		{
			get => base.Progress;
			set
			{
				base.Progress = value;
				ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, value, false));
			}
		}

		public class ProgressChangedEventArgs : EventArgs
		{
			public ProgressChangedEventArgs(SeekBar seekBar, int progress, bool fromUser)
			{
				SeekBar = seekBar;
				Progress = progress;
				FromUser = fromUser;
			}

			public SeekBar SeekBar { get; }
			public int Progress { get; }
			public bool FromUser { get; }
		}
	}

	public class RatingBar : AbsSeekBar
	{
		private float rating;

		public RatingBar(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public event EventHandler<RatingBarChangeEventArgs> RatingBarChange;

		public float Rating
		{
			get => rating;
			set
			{
				rating = value;
				RatingBarChange?.Invoke(this, new RatingBarChangeEventArgs(this, value, false));
			}
		}

		public class RatingBarChangeEventArgs : EventArgs
		{
			public RatingBarChangeEventArgs(RatingBar ratingBar, float rating, bool fromUser)
			{
				RatingBar = ratingBar;
				Rating = rating;
				FromUser = fromUser;
			}

			public RatingBar RatingBar { get; }
			public float Rating { get; }
			public bool FromUser { get; }
		}
	}

	public class RadioGroup : LinearLayout
	{
		public RadioGroup(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public event EventHandler<CheckedChangeEventArgs> CheckedChange;

		public int CheckedRadioButtonId { get; private set; } = -1;

		public override void AddView(View child, int index, ViewGroup.LayoutParams @params)
		{
			base.AddView(child, index, @params);
			if (child is RadioButton button)
				button.CheckedChange += (sender, e) =>
				{
					if (e.IsChecked)
						Check(button.Id);
				};
		}

		// Checks the button with that id and unchecks the others.
		public void Check(int id)
		{
			if (CheckedRadioButtonId == id)
				return;
			CheckedRadioButtonId = id;
			foreach (var button in Children.OfType<RadioButton>())
				button.Checked = button.Id == id;
			CheckedChange?.Invoke(this, new CheckedChangeEventArgs(id));
		}

		public class CheckedChangeEventArgs : EventArgs
		{
			public CheckedChangeEventArgs(int checkedId)
			{
				CheckedId = checkedId;
			}

			public int CheckedId { get; }
		}
	}

	public interface IAdapter : IJavaObject
	{
		int Count { get; }
		Java.Lang.Object GetItem(int position);
		long GetItemId(int position);
		View GetView(int position, View convertView, ViewGroup parent);
	}

	public interface IListAdapter : IAdapter
	{
	}

	public interface ISpinnerAdapter : IAdapter
	{
	}

	public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
	{
		public event EventHandler DataSetChanged;

		protected BaseAdapter()
		{
		}

		protected BaseAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public abstract int Count { get; }
		public abstract Java.Lang.Object GetItem(int position);
		public abstract long GetItemId(int position);
		public abstract View GetView(int position, View convertView, ViewGroup parent);

		public virtual void NotifyDataSetChanged() => DataSetChanged?.Invoke(this, EventArgs.Empty);
	}

	public class ArrayAdapter : BaseAdapter
	{
		private readonly Context context;
		private readonly int resource;
		private readonly IList<string> objects;

		public ArrayAdapter(Context context, int resource, IList<string> objects)
		{
			this.context = context;
			this.resource = resource;
			this.objects = objects;
		}

		public ArrayAdapter(Context context, int resource, string[] objects) : this(context, resource, (IList<string>)objects)
		{
		}

		public override int Count => objects.Count;
		public override Java.Lang.Object GetItem(int position) => new Java.Lang.String(objects[position]);
		public override long GetItemId(int position) => position;

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			// The framework's one-line item layouts (simple_list_item_1...) are one TextView with the id text1.
			var view = convertView ?? (resource >> 24 == 0x01 ? new TextView(context) { Id = Android.Resource.Id.Text1 } : LayoutInflater.From(context).Inflate(resource, parent, false));
			var text = view as TextView ?? view.FindViewById<TextView>(Android.Resource.Id.Text1);
			text.Text = objects[position];
			return view;
		}
	}

	// The typed adapter: each item shows as its text.
	public class ArrayAdapter<T> : ArrayAdapter
	{
		public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId, objects.Select(o => o?.ToString()).ToArray())
		{
		}
	}

	// Lists that make a view for every item of their adapter when it is set or its data changes.
	public abstract class AdapterView : ViewGroup
	{
		private IAdapter adapter;

		protected AdapterView(Context context) : base(context)
		{
		}

		protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected AdapterView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public event EventHandler<ItemClickEventArgs> ItemClick;

		internal IAdapter RawAdapter
		{
			get => adapter;
			set
			{
				if (adapter is BaseAdapter old)
					old.DataSetChanged -= OnDataSetChanged;
				adapter = value;
				if (adapter is BaseAdapter added)
					added.DataSetChanged += OnDataSetChanged;
				Populate();
			}
		}

		private void OnDataSetChanged(object sender, EventArgs e) => Populate();

		private void Populate()
		{
			RemoveAllViews();
			for (var position = 0; adapter != null && position < adapter.Count; position++)
			{
				var item = adapter.GetView(position, null, this);
				var at = position;
				item.Click += (sender, e) => PerformItemClick(item, at, adapter.GetItemId(at));
				AddView(item);
			}
		}

		public virtual bool PerformItemClick(View view, int position, long id)
		{
			ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
			return ItemClick != null;
		}

		public class ItemClickEventArgs : EventArgs
		{
			public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
			{
				Parent = parent;
				View = view;
				Position = position;
				Id = id;
			}

			public AdapterView Parent { get; }
			public View View { get; }
			public int Position { get; }
			public long Id { get; }
		}
	}

	public abstract class AbsListView : AdapterView
	{
		protected AbsListView(Context context) : base(context)
		{
		}

		protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		protected AbsListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}
	}

	public class ListView : AbsListView
	{
		public ListView(Context context) : base(context)
		{
		}

		public ListView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public ListView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs)
		{
		}

		protected ListView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public virtual IListAdapter Adapter
		{
			get => (IListAdapter)RawAdapter;
			set => RawAdapter = value;
		}
	}

	public class GridView : AbsListView
	{
		public GridView(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public GridView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs)
		{
		}

		protected GridView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
		{
		}

		public virtual IListAdapter Adapter
		{
			get => (IListAdapter)RawAdapter;
			set => RawAdapter = value;
		}
	}

	public class Spinner : AdapterView
	{
		public Spinner(Context context, IAttributeSet attrs) : base(context, attrs)
		{
		}

		public ISpinnerAdapter Adapter
		{
			get => (ISpinnerAdapter)RawAdapter;
			set => RawAdapter = value;
		}
	}
}
