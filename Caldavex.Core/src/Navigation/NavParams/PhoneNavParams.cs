/*
 * Pairs the phone input currently in use with the full list of inputs; both are get-only and fixed
 * at construction.
 */
using System.Collections.Generic;

namespace Caldavex.Core.Navigation.NavParams
{
    public class PhoneNavParams : BundleNavParams
    {
        public Models.PhoneInputData CurrentInputData { get; }
        public IList<Models.PhoneInputData> InputDatas { get; }

        public PhoneNavParams(Models.PhoneInputData crrentInputData, IList<Models.PhoneInputData> inputDatas)
        {
            CurrentInputData = crrentInputData;
            InputDatas = inputDatas;
        }

        /// <summary>
        /// Hands the string dictionary to the base constructor, while the other overload uses the
        /// base parameterless one; neither checks its arguments for null.
        /// </summary>
        public PhoneNavParams(Models.PhoneInputData crrentInputData, IList<Models.PhoneInputData> inputDatas, IDictionary<string, string> data)
            : base(data)
        {
            CurrentInputData = crrentInputData;
            InputDatas = inputDatas;
        }
    }
}
