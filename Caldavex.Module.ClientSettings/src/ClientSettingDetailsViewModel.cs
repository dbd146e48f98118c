/*
 * Backs a detail screen for one settings cell. Prepare copies the cell's name, value or checked
 * flag, description and entity into bindable properties, and picks an element type from the cell's
 * concrete class. The user can edit Value or fill it from a QR code scan. Submit writes either the
 * text or the checked flag back into the cell when the cell supports updates, refreshes the cell's
 * bindings and closes the screen. Prepare has to run before either command, because Submit relies
 * on CellElement and ElementType.
 */
using Caldavex.Core.Contexts.Interfaces;
using Caldavex.Core.Enums;
using Caldavex.Core.Helpers.Interfaces;
using Caldavex.Core.ViewModels.Base;
using Caldavex.Core.ViewModels.Elements;
using Caldavex.Module.ClientSettings.ViewModels.Elements;
using Caldavex.Module.ClientSettings.ViewModels.Observables;
using MvvmCross;
using MvvmCross.Commands;
using System.Threading.Tasks;
using ZXing;

namespace Caldavex.Module.ClientSettings.ViewModels
{
    public class ClientSettingDetailsViewModel : BaseViewModel<CellElement>
    {
        #region Fields
        private string _title;
        private string _value;
        private bool _valueChecked;
        #endregion

        #region Commands
        public IMvxCommand ScanQrCodeCommand
        {
            get
            {
                return new MvxAsyncCommand(DoScanQrCodeCommand);
            }
        }

        public IMvxCommand SubmitCommand
        {
            get
            {
                return new MvxAsyncCommand(DoSubmitCommand); 
            }
        }
        #endregion

        #region Properties
        public CellElement CellElement { get; private set; }

        public ObservableClientEnvironment Environment { get; private set; }

        public CellElementType ElementType { get; private set; }

        public string Header { get; private set; }

        public string Name { get; private set; }

        public override string Title
        {
            get
            {
                return _title;
            }
        }

        public string Value
        {
            get
            {
                return _value;
            }
            private set
            {
                SetProperty(ref _value, value);
            }
        }

        public bool ValueChecked
        {
            get
            {
                return _valueChecked;
            }
            private set
            {
                SetProperty(ref _valueChecked, value);
            }
        }

        /// <summary>
        /// True only for editable text cells and writable checkboxes; read-only checks and
        /// ClientSettingsCellElement cells both map to IsReadyOnlyCheck and stay not editable.
        /// </summary>
        public bool IsEditable
        {
            get
            {
                return ElementType == CellElementType.Editable || ElementType == CellElementType.Checked;
            }
        }
        #endregion

        #region Command Logic
        private async Task DoSubmitCommand()
        {

            // Cells that don't implement IUpdateValueCellElement are left unchanged, but the
            // screen still closes.
            if(CellElement is IUpdateValueCellElement cellElement)
            {
                // Checked cells receive the boxed bool ValueChecked, and every other type receives
                // the string Value; an editable cell edited to "abc" gets "abc".
                cellElement.UpdateValue(ElementType == CellElementType.Checked ? (object)ValueChecked : Value);

                // Raising every property change lets views bound to the cell show the new value.
                CellElement.RaiseAllPropertiesChanged();
            }

            await NavigationService.Close(this);
        }

        private async Task DoScanQrCodeCommand()
        {
            // The scan only happens when both a scanner helper and a scanner context are
            // registered; otherwise the command returns without doing anything.
            if(Mvx.IoCProvider.TryResolve(out IBarCodeScannerHelper helper)
                && Mvx.IoCProvider.TryResolve(out IBarCodeScannerContext ctx))
            {
                // Clearing first limits the resolved context to QR codes alone, dropping any
                // formats it already held.
                ctx.Formats.Clear();
                ctx.Formats.Add(BarcodeFormat.QR_CODE);

                var email = await helper.Scan(ctx);

                // A null or empty scan result keeps the current Value.
                if(string.IsNullOrEmpty(email))
                {
                    return;
                }

                Value = email;
            }
        }
        #endregion

        #region Overrides
        public override void Prepare(CellElement parameter)
        {
            // A cell of any type not matched here leaves these properties at their defaults, while
            // the cell and title below are still stored.
            switch (parameter)
            {
                case EditableCellElement e:
                    ElementType = CellElementType.Editable;
                    Environment = e.Entity;
                    Name = e.Text;
                    Value = e.DetailText;
                    Header = e.DisplayDescription;
                    break;
                case CheckedCellElement e:
                    // Read-only checkboxes map to IsReadyOnlyCheck, so IsEditable becomes false
                    // for them.
                    ElementType = e.ReadOnly ? CellElementType.IsReadyOnlyCheck : CellElementType.Checked;
                    Environment = e.Entity;
                    Name = e.Text;
                    ValueChecked = e.IsChecked;
                    Header = e.DisplayDescription;
                    break;
                case ClientSettingsCellElement cse:
                    ElementType = CellElementType.IsReadyOnlyCheck;
                    Environment = cse.Entity;
                    Name = cse.Text;
                    Value = cse.DetailText;
                    Header = cse.DisplayDescription;
                    break;
            }

            CellElement = parameter;
            // Title has no setter, so the backing field is set directly and the change is raised
            // by hand.
            _title = CellElement.Text;
            RaisePropertyChanged(() => Title);
        }
        #endregion
    }
}
