/*
 * Model with no properties, used as the data type of ResultModelPersonalGoodsAttributes.
 */
using Newtonsoft.Json;
using Caldavex.PublicApi.SDK;


namespace Caldavex.Core.Models.PersonalOffersML
{
    public class PersonalGoodsAttributesModel
    {
        public PersonalGoodsAttributesModel()
        {

        }

    }
}
