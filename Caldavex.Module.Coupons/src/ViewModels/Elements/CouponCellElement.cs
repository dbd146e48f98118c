/*
 * Wraps one CouponViewModel as a list cell and reads its display values from that entity. Several
 * members are fixed placeholders: empty texts, a null image and a shown progress indicator.
 */
using Caldavex.Core.ViewModels.Elements;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Coupons.ViewModels.Elements
{
    public class CouponCellElement : CellElement<CouponViewModel>
    {
        public CouponCellElement(CouponViewModel coupon) => Entity = coupon;

        public sealed override CouponViewModel Entity { get; set; }

        public string Description => string.Empty;
        public string ShortDescription => string.Empty;
        public FileViewModel ImageFile => null;
        public string Code => Entity.Code;
        public string QrContent => Entity.QrContent;
        /// <summary>
        /// .Value requires the entity's CreateDate to be set. A set date formats as day.month.year,
        /// for example 05.03.2024.
        /// </summary>
        public string CreateDate => Entity.CreateDate.Value.ToString("dd.MM.yyyy");
        /// <summary>
        /// As with CreateDate, UpdateDate must have a value.
        /// </summary>
        public string UpdateDate => Entity.UpdateDate.Value.ToString("dd.MM.yyyy");
        public string ExpiryDate => string.Empty;
        public string ActivationDate => string.Empty;
        /// <summary>
        /// Always empty, so the IntervalDate that the list passes into the details navigation is
        /// empty too.
        /// </summary>
        public string IntervalDate => string.Empty;
        public bool LeftProgressHidden => false;
        public CouponState? CouponState => Entity.CouponState;

        /// <summary>
        /// The cell's main text is the coupon's emission title.
        /// </summary>
        public override string Text => Entity.EmissionTitle;
    }
}
