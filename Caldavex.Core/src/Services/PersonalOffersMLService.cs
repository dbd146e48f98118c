/*
 * Fetches personal offers by reading one common user attribute over HTTP and deserializing its
 * JSON reply. GetMyOffers passes the request to the base SendApiMethod as a callback, with the
 * optional context, and hands Parse to the client as the body reader.
 */
using Caldavex.PublicApi.SDK;
using Caldavex.Core.Models;
using Caldavex.Core.Models.PersonalOffersML;
using Caldavex.Core.Services.Decorators;
using Caldavex.Core.Services.Interfaces;
using Caldavex.Core.Services.Models;
using Caldavex.Core.Settings.Interfaces;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace Caldavex.Core.Services
{
	public class PersonalOffersMLService : BaseService, IPersonalOffersMLService
	{
		public PersonalOffersMLService(IAppSettings appSettings, IServiceDecorator serviceDecorator) : base(appSettings, serviceDecorator)
		{
		}

		public Task<ResultWrapper<ResultModelPersonalGoods>> GetMyOffers(string logicalName, ApiMethodContext context = null)
		{
			return SendApiMethod<ResultModelPersonalGoods>(() =>
			{
				// The logical name becomes the last path segment and selects which attribute value
				// is read; the request accepts JSON.
				return (AppSettings.Client as MobileClient).Send<ResultModelPersonalGoods>($"/v1.2/User/Attributes/Common/Values/{logicalName}", HttpMethod.Get, new MediaTypeWithQualityHeaderValue("application/json"), Parse<ResultModelPersonalGoods>);
			}, context);
		}

		public async Task<T> Parse<T>(HttpContent httpContent)
		{
			// Reads the whole body into a string first, then Newtonsoft.Json maps it onto T.
			return JsonConvert.DeserializeObject<T>(await httpContent.ReadAsStringAsync() );
		}
	}
}
