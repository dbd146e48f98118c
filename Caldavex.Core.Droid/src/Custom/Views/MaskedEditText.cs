/*
 * Text field that keeps input inside a fixed pattern: digits and the representation character in
 * the mask are slots, and every other mask character is a literal. The real value lives in a
 * RawText holding only slot characters. Three text-change listeners split each edit: the before
 * stage removes raw characters under the erased span, the on-change stage inserts filtered new
 * characters, and the after stage redraws the masked text and places the cursor. CleanUp rebuilds
 * the index maps whenever the mask, representation character or ShowAlwaysTextMask changes. Each
 * raw change is published through UnmaskedText and UnmaskedTextChanged.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using Android.Views;
using AndroidX.AppCompat.Widget;
using Java.Lang;
using ClipboardManager = Android.Content.ClipboardManager;
using Object = Java.Lang.Object;
using String = System.String;

namespace Caldavex.Core.Droid.Custom.Views
{
    [Register("caldavex.ui.android.MaskedEditText")]
    public class MaskedEditText : AppCompatEditText
    {
        /// <summary>
        /// A span of raw indexes; a Start of -1 means no slot fell inside the mask span.
        /// </summary>
        class Range
        {
            public Range()
            {
                Start = -1;
                End = -1;
            }

            public int Start { get; set; }

            public int End { get; set; }
        }

        /// <summary>
        /// Holds only the characters typed into slots. Each assignment to Text raises TextChanged,
        /// which the outer view forwards to UnmaskedText.
        /// </summary>
        class RawText
        {
            private String text;

            public RawText()
            {
                text = String.Empty;
            }

            public event EventHandler<string> TextChanged;

            public int Length => Text.Length;

            public String Text
            {
                get
                {
                    return text;
                }
                set
                {
                    text = value;
                    OnTextChanged(value);
                }
            }

            public char this[int position] => Text[position];

            /// <summary>
            /// Keeps the text before Start and from End onwards, so End is the first index kept:
            /// "1234" with Start 1 and End 3 becomes "14". A bound outside the text drops that
            /// side.
            /// </summary>
            public void SubtractFromString(Range range)
            {
                var firstPart = String.Empty;
                var secondPart = String.Empty;

                if (range.Start > 0 && range.Start <= Text.Length)
                {
                    firstPart = Text.Substring(0, range.Start);
                }
                if (range.End >= 0 && range.End < Text.Length)
                {
                    secondPart = Text.Substring(range.End, Text.Length - range.End);
                }
                Text = firstPart + secondPart;
            }

            /// <summary>
            /// Inserts at raw index start and returns how many characters were placed. With "123",
            /// maxLength 4 and "56", only "5" goes in and 1 is returned. Null or empty input
            /// returns 0, and a start outside 0..Length throws.
            /// </summary>
            public int AddToString(string newString, int start, int maxLength)
            {
                var firstPart = String.Empty;
                var secondPart = String.Empty;

                if (newString == null || newString.Equals(String.Empty))
                {
                    return 0;
                }
                if (start < 0)
                {
                    throw new IllegalArgumentException($"{GetType().Name}: Start position must be non-negative");
                }
                if (start > Text.Length)
                {
                    throw new IllegalArgumentException($"{GetType().Name}: Start position must be less than the actual text length");
                }
                var numberOfPlacedDigits = newString.Length;
                if (start > 0)
                {
                    firstPart = Text.Substring(0, start);
                }
                if (start >= 0 && start < Text.Length)
                {
                    secondPart = Text.Substring(start, Text.Length - start);
                }
                if ((Text.Length + newString.Length) > maxLength)
                {
                    numberOfPlacedDigits = maxLength - Text.Length;
                    newString = newString.Substring(0, numberOfPlacedDigits);
                }
                Text = firstPart + newString + secondPart;
                return numberOfPlacedDigits;
            }

            private void OnTextChanged(string tx)
            {
                TextChanged?.Invoke(this, tx);
            }
        }

        public static String SPACE = " ";
        public event EventHandler<string> UnmaskedTextChanged;
        private String mask;
        private String unmaskedText;
        /// <summary>
        /// rawToMask maps each raw index to its mask position. maskToRaw maps each mask position to
        /// a raw index, or -1 for a literal. For mask "(##) ##" they are [1,2,5,6] and
        /// [-1,0,1,-1,-1,2,3].
        /// </summary>
        private int[] rawToMask;
        private RawText rawText;
        /// <summary>
        /// The three editing flags mark which listener stages of the current edit have run, and a
        /// listener whose flag is set does nothing. This keeps the Text assignments in
        /// ListenAfterTextChanged and CleanUp from re-entering the edit logic.
        /// </summary>
        private bool editingBefore;
        private bool editingOnChanged;
        private char charRepresentation;
        private bool editingAfter;
        private int[] maskToRaw;
        /// <summary>
        /// Pending cursor position in mask coordinates, applied after the masked text is redrawn.
        /// </summary>
        private int selection;
        private bool initialized;
        /// <summary>
        /// Set when an edit starts past the last slot; ListenOnTextChanged then adds nothing for
        /// that edit.
        /// </summary>
        private bool ignore;
        /// <summary>
        /// Slot count, which AddToString enforces as the raw length cap: 4 for "(##) ##".
        /// </summary>
        private int maxRawLength;
        private int lastValidMaskPosition;
        private View.IOnFocusChangeListener focusChangeListener;
        private String allowedChars;
        private readonly string deniedChars;
        private bool showAlwaysTextMask;
        private char[] charsInMask;
        private bool selectionChanged;
        /// <summary>
        /// Raw text at the end of the previous ListenOnTextChanged, compared against the current
        /// raw text to detect a multi-character shrink.
        /// </summary>
        private string previousRawText;

        public MaskedEditText(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public MaskedEditText(Context context) : base(context)
        {
            Init();
        }

        public MaskedEditText(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Init();
        }

        /// <summary>
        /// Only this constructor reads the mask and filter attributes and runs CleanUp. The other
        /// constructors leave the mask null, so the listeners do not reshape input until Mask is
        /// assigned.
        /// </summary>
        public MaskedEditText(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Init();
            var attributes = context.ObtainStyledAttributes(attrs, Resource.Styleable.MaskedEditText);
            mask = attributes.GetString(Resource.Styleable.MaskedEditText_mask);
            allowedChars = attributes.GetString(Resource.Styleable.MaskedEditText_allowed_chars);
            deniedChars = attributes.GetString(Resource.Styleable.MaskedEditText_denied_chars);
            var representation = attributes.GetString(Resource.Styleable.MaskedEditText_char_representation);
            // Without the attribute the slot character is '#'; otherwise only its first character
            // counts.
            charRepresentation = representation?[0] ?? '#';
            CleanUp();
            // On gaining focus, unless the field is empty and showing its hint, the cursor jumps
            // to just after the last entered character. The stored listener is called first.
            FocusChange += (s,e) =>
            {
                focusChangeListener?.OnFocusChange((View)s, e.HasFocus);
                if (e.HasFocus && HasMask && !((rawText.Length <= 0) && HasHint))
                {
                    selectionChanged = false;
                    SetSelection(LastValidPosition());
                }
            };
        }

        public bool ShowAlwaysTextMask
        {
            get
            {
                return showAlwaysTextMask;
            }
            set
            {
                showAlwaysTextMask = value;
                CleanUp();
            }
        }

        public String UnmaskedText
        {
            get
            {
                return unmaskedText;
            }
            set
            {
                unmaskedText = value;
                OnUnmaskedTextChanged(value);
            }
        }

        /// <summary>
        /// The listener is kept in a field instead of being handed to the base view; the
        /// constructor's FocusChange handler calls it.
        /// </summary>
        public override View.IOnFocusChangeListener OnFocusChangeListener
        {
            get
            {
                return focusChangeListener;
            }
            set
            {
                focusChangeListener = value;
            }
        }

        public char CharRepresentation
        {
            get
            {
                return charRepresentation;
            }
            set
            {
                charRepresentation = value;
                CleanUp();
            }
        }

        public string ClipBoardPastePattern { get; set; }

        /// <summary>
        /// Always true while ShowAlwaysTextMask is false; otherwise true only when a hint is set.
        /// When true, an empty raw text shows an empty field instead of the blank mask.
        /// </summary>
        bool HasHint => !ShowAlwaysTextMask || Hint != null;

        bool HasMask => !String.IsNullOrEmpty(mask);

        public String Mask
        {
            get => mask;
            set
            {
                mask = value;
                CleanUp();
            }
        }

        /// <summary>
        /// The cursor limit: the larger of the pending selection and the position just after the
        /// last entered character.
        /// </summary>
        int MaxSelection => Java.Lang.Math.Max(selection, LastValidPosition());

        /// <summary>
        /// Stores the value without raising UnmaskedTextChanged. When the value is non-empty it is
        /// assigned to Text, so the listeners feed it through the mask into the raw text.
        /// </summary>
        public void SetUnmaskedText(string text)
        {
            unmaskedText = text;
            if (!String.IsNullOrEmpty(unmaskedText))
            {
                Text = unmaskedText;
            }
        }

        public override bool OnTextContextMenuItem(int id)
        {
            switch (id)
            {
                case Android.Resource.Id.Copy:
                    if (OnCopy())
                    {
                        return true;
                    }
                    break;
                case Android.Resource.Id.Paste:
                    if (OnPaste())
                    {
                        return true;
                    }
                    break;
            }
            return base.OnTextContextMenuItem(id);
        }

        void ListenBeforeTextChanged(object sender, TextChangedEventArgs e)
        {
            int start = e.Start;
            int count = e.BeforeCount;
            int after = e.AfterCount;

            if (!editingBefore && HasMask)
            {
                editingBefore = true;
                if (start > lastValidMaskPosition)
                {
                    ignore = true;
                }
                var eraseStart = start;
                // For a pure deletion, the erase start moves back over literals to a slot, so
                // deleting a separator also removes the slot before it. In "(12) 34", deleting the
                // space at 4 starts at 2, the range becomes raw 1 to 2, and "1234" becomes "134".
                if (after == 0)
                {
                    eraseStart = ErasingStart(start);
                }
                var range = CalculateRange(eraseStart, start + count);
                if (range.Start != -1)
                {
                    rawText.SubtractFromString(range);
                }
                if (count > 0)
                {
                    // Pulls the pending cursor back onto a slot at or before the edit start.
                    selection = PreviousValidPosition(start);
                }
            }
        }

        void ListenOnTextChanged(object sender, TextChangedEventArgs e)
        {
            IEnumerable<char> s = e.Text;
            int start = e.Start;
            int after = e.AfterCount;

            // When the raw text has lost more than one character since the last call and is not
            // yet empty, it is cleared. A previous "1234" followed by "12" leaves an empty raw
            // text.
            if (rawText != null && !String.IsNullOrEmpty(rawText.Text) && previousRawText != null &&
                previousRawText.Length > rawText.Length && previousRawText.Length - rawText.Text.Length > 1)
            {
                rawText.Text = String.Empty;
            }

            if (!editingOnChanged && editingBefore && HasMask)
            {
                editingOnChanged = true;

                // This early return also skips updating previousRawText.
                if (ignore)
                {
                    return;
                }
                if (after > 0)
                {
                    // Insertion starts at the first slot at or after the edit start. Typing at
                    // position 3, the ')' of "(##) ##", moves to position 5, which is raw index 2.
                    var maskStart = maskToRaw[NextValidPosition(start)];
                    var addition = new Java.Lang.String(s.ToString()).SubSequence(start, start + after);
                    int addingLength = rawText.AddToString(Clear(addition), maskStart, maxRawLength);
                    if (initialized)
                    {
                        // The cursor moves to the slot after the last inserted character, or one
                        // past the last slot when none remains. Raw 2 plus 1 maps to position 6.
                        // This is skipped until CleanUp finishes.
                        int currentPosition = (maskStart + addingLength) < rawToMask.Length ? rawToMask[maskStart + addingLength] : lastValidMaskPosition + 1;
                        selection = NextValidPosition(currentPosition);
                    }
                }
            }
            previousRawText = rawText?.Text;
        }

        void ListenAfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            if (!editingAfter && editingBefore && editingOnChanged && HasMask)
            {
                editingAfter = true;
                // An empty raw text with a hint clears the field so the hint shows; otherwise the
                // mask is redrawn with the raw characters.
                if (rawText.Length == 0 && HasHint)
                {
                    selection = 0;
                    Text = null;
                }
                else
                {
                    Text = MakeMaskedText();
                }
                selectionChanged = false;
                SetSelection(selection);
                // The flags are cleared only after the Text assignment and SetSelection, so the
                // listeners ignore the changes made here.
                editingBefore = false;
                editingOnChanged = false;
                editingAfter = false;
                ignore = false;
            }
        }

        /// <summary>
        /// Clamps both selection ends to MaxSelection and reapplies a clamped selection through
        /// SetSelection. Before CleanUp completes, the call is not passed to the base class.
        /// </summary>
        protected sealed override void OnSelectionChanged(int selStart, int selEnd)
        {
            if (initialized)
            {
                int maxSelection = MaxSelection;
                if (selStart > maxSelection)
                {
                    selStart = maxSelection;
                    selectionChanged = true;
                }
                if (selEnd > maxSelection)
                {
                    selEnd = maxSelection;
                    selectionChanged = true;
                }
                if (selectionChanged)
                {
                    SetSelection(selStart, selEnd);
                    selectionChanged = false;
                }
                else
                {
                    base.OnSelectionChanged(selStart, selEnd);
                }
            }
        }

        protected void OnUnmaskedTextChanged(String text) => UnmaskedTextChanged?.Invoke(this, text);

        void Init()
        {
            BeforeTextChanged += ListenBeforeTextChanged;
            TextChanged += ListenOnTextChanged;
            AfterTextChanged += ListenAfterTextChanged;
        }

        /// <summary>
        /// Rebuilds all mask state. The flags are set while the blank text is assigned so the
        /// listeners ignore it, then cleared so the old UnmaskedText is replayed through them under
        /// the new mask. maxRawLength and lastValidMaskPosition must be set before that replay,
        /// because the listeners read them.
        /// </summary>
        void CleanUp()
        {
            if (String.IsNullOrEmpty(mask))
            {
                return;
            }
            initialized = false;
            GeneratePositionArrays();
            // A fresh RawText starts empty, and its change event keeps UnmaskedText in step.
            rawText = new RawText();
            rawText.TextChanged += (s, e) => UnmaskedText = e;
            selection = rawToMask[0];
            editingBefore = true;
            editingOnChanged = true;
            editingAfter = true;
            if (HasHint)
            {
                Text = null;
            }
            else
            {
                Text = mask.Replace(charRepresentation, ' ');
            }
            editingBefore = false;
            editingOnChanged = false;
            editingAfter = false;
            maxRawLength = maskToRaw[PreviousValidPosition(mask.Length - 1)] + 1;
            lastValidMaskPosition = FindLastValidMaskPosition();
            Text = UnmaskedText;
            initialized = true;
        }

        bool OnCopy()
        {
            if (String.IsNullOrEmpty(UnmaskedText))
            {
                return false;
            }
            SetClipBoardBuffer(UnmaskedText);
            return true;
        }

        /// <summary>
        /// Handled only when ClipBoardPastePattern is set and matches the clipboard. The first
        /// match becomes Text and passes through the listeners like typed input.
        /// </summary>
        bool OnPaste()
        {
            if (String.IsNullOrEmpty(ClipBoardPastePattern))
            {
                return false;
            }
            var buf = GetClipBoardBuffer();
            if (String.IsNullOrEmpty(buf))
            {
                return false;
            }
            var match = Regex.Match(buf, ClipBoardPastePattern);
            if (match.Success)
            {
                Text = match.Value;
                return true;
            }
            return false;
        }

        String GetClipBoardBuffer()
        {
            ClipboardManager clipboard = (ClipboardManager)Context.GetSystemService(Context.ClipboardService);
            if (clipboard.HasPrimaryClip)
            {
                // Only the first clip item is read.
                return clipboard.PrimaryClip.GetItemAt(0).Text;
            }
            return String.Empty;
        }

        void SetClipBoardBuffer(String clipBoardBuffer)
        {
            ClipboardManager clipboard = (ClipboardManager)Context.GetSystemService(Context.ClipboardService);
            clipboard.PrimaryClip = ClipData.NewPlainText("text", clipBoardBuffer);
        }

        /// <summary>
        /// A single pass numbers the slots in order and collects each distinct literal into
        /// charsInMask, adding a space if none is present.
        /// </summary>
        void GeneratePositionArrays()
        {
            int[] aux = new int[mask.Length];
            maskToRaw = new int[mask.Length];

            String charsInMaskBuilder = "";
            int counter = 0;
            for (int i = 0; i < mask.Length; i++)
            {
                char currentChar = mask[i];
                if (char.IsDigit(currentChar) || currentChar == charRepresentation)
                {
                    aux[counter] = i;
                    maskToRaw[i] = counter;
                    counter++;
                }
                else
                {
                    var msk = currentChar.ToString();
                    if (!charsInMaskBuilder.Contains(msk))
                    {
                        charsInMaskBuilder += msk;
                    }
                    maskToRaw[i] = -1;
                }
            }

            if (charsInMaskBuilder.IndexOf(' ') < 0)
            {
                charsInMaskBuilder = charsInMaskBuilder + SPACE;
            }

            charsInMask = charsInMaskBuilder.ToCharArray();
            rawToMask = new int[counter];
            for (int i = 0; i < counter; i++) //shrink array to fit
            {
                rawToMask[i] = aux[i];
            }
        }

        int FindLastValidMaskPosition()
        {
            for (int i = maskToRaw.Length - 1; i >= 0; i--)
            {
                if (maskToRaw[i] != -1)
                {
                    return i;
                }
            }
            throw new RuntimeException($"{GetType().Name}: Mask contains only the representation char");
        }

        /// <summary>
        /// Moves forward to the next slot. Any position past the last slot gives
        /// lastValidMaskPosition + 1. For "(##) ##", 3 gives 5 and 7 gives 7.
        /// </summary>
        int NextValidPosition(int currentPosition)
        {
            while (currentPosition < lastValidMaskPosition && maskToRaw[currentPosition] == -1)
            {
                currentPosition++;
            }
            if (currentPosition > lastValidMaskPosition)
            {
                return lastValidMaskPosition + 1;
            }
            return currentPosition;
        }

        /// <summary>
        /// Moves back to the nearest slot, or returns the first slot when none lies before. For
        /// "(##) ##", 4 gives 2 and 0 gives 1.
        /// </summary>
        int PreviousValidPosition(int currentPosition)
        {
            while (currentPosition >= 0 && maskToRaw[currentPosition] == -1)
            {
                currentPosition--;
                if (currentPosition < 0)
                {
                    return NextValidPosition(0);
                }
            }
            return currentPosition;
        }

        /// <summary>
        /// The mask position just after the last entered character. In "(##) ##", raw "12" gives 3,
        /// a full "1234" gives 7 and an empty raw text gives 0.
        /// </summary>
        int LastValidPosition()
        {
            if (rawText.Length == 0)
            {
                return 0;
            }

            var lastValidPos = 0;
            if (rawText.Length == maxRawLength)
            {
                lastValidPos = rawToMask[rawText.Length - 1] + 1;
            }
            else
            {
                lastValidPos = NextValidPosition(rawToMask[rawText.Length - 1]) + 1;
            }

            return lastValidPos;
        }

        String MakeMaskedText()
        {
            // Slots beyond the raw length become spaces, so raw "12" gives "(12)   ". Digits used
            // as slots in the mask are overwritten too.
            char[] maskedTextChars = mask.Replace(charRepresentation, ' ').ToCharArray();
            for (int i = 0; i < rawToMask.Length; i++)
            {
                if (i < rawText.Length)
                {
                    maskedTextChars[rawToMask[i]] = rawText[i];
                }
                else
                {
                    maskedTextChars[rawToMask[i]] = ' ';
                }
            }
            return new String(maskedTextChars);
        }

        /// <summary>
        /// Takes the first and last slots in mask positions start through end, inclusive. An end
        /// equal to the mask length stretches End to the raw length. Deleting position 5 of "(##)
        /// ##" gives raw 2 to 3. When both ends land on one slot over a non-empty span, Start may
        /// move back.
        /// </summary>
        Range CalculateRange(int start, int end)
        {
            Range range = new Range();
            for (int i = start; i <= end && i < mask.Length; i++)
            {
                if (maskToRaw[i] != -1)
                {
                    if (range.Start == -1)
                    {
                        range.Start = maskToRaw[i];
                    }
                    range.End = maskToRaw[i];
                }
            }

            if (end == mask.Length)
            {
                range.End = rawText.Length;
            }

            if (range.Start == range.End && start < end)
            {
                int newStart = PreviousValidPosition(range.Start - 1);
                if (newStart < range.Start)
                {
                    range.Start = newStart;
                }
            }
            return range;
        }

        /// <summary>
        /// Denied characters are removed first. Then, if an allowed set exists, only characters in
        /// it are kept.
        /// </summary>
        string Clear(string str)
        {
            if (deniedChars != null)
            {
                foreach (var item in deniedChars)
                {
                    str = str.Replace(Character.ToString(item), "");
                }
            }
            if (allowedChars != null)
            {
                StringBuilder allowed = new StringBuilder(str.Length);
                foreach (var item in str)
                {
                    if (allowedChars.Contains(item.ToString()))
                    {
                        allowed.Append(item.ToString());
                    }
                }
                str = allowed.ToString();
            }
            return str;
        }

        /// <summary>
        /// Steps back over literals to a slot, stopping at 0 even when position 0 is a literal.
        /// </summary>
        int ErasingStart(int start)
        {
            while (start > 0 && maskToRaw[start] == -1)
            {
                start--;
            }
            return start;
        }
    }
}
