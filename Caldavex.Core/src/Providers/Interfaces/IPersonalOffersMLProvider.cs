/*
 * Loads offer cells for one logical name. The ApiMethodContext is optional and defaults to null.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Caldavex.Core.Services.Models;
using Caldavex.Core.ViewModels.Elements.PersonalOffersML;

namespace Caldavex.Core.Providers.Interfaces
{
	public interface IPersonalOffersMLProvider
	{
		Task<List<PersonalOfferMLCellElement>> GetMyOffers(string logicalName, ApiMethodContext context = null);
	}
}
