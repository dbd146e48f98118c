using Newtonsoft.Json;
using System.Net.Http;
using System.Threading.Tasks;
namespace Caldavex.PublicApi.SDK
{
	/// <summary>
	/// HTTP Клиент для реализации API
	/// </summary>
	public interface IClient
	{
		/// <summary>
		/// Получение вопросов анкеты
		/// </summary>
		/// <returns>Возвращает коллекцию вопросов анкеты пользователя</returns>
		Task<ResultModelOfListOfAnketaQuestionViewModel> Anketa_GetQuestionsAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение анонса
		/// </summary>
		/// <param name="id">Идентификатор анонса</param>
		/// <returns>Анонс</returns>
		Task<ResultModelOfAnnouncementModel> Announcements_GetAnnouncementAsync(int id, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение страницы анонсов доступных пользователю
		/// </summary>
		/// <param name="filter_spaceLogicalName">Фильтр по логическому имени пространства анонсов</param>
		/// <param name="filter_from">Пропустить анонсов</param>
		/// <param name="filter_count">Сколько анонсов выбрать</param>
		/// <returns>Страница анонсов с поиском по логическому имени пространства</returns>
		Task<ResultModelOfPagedViewModelOfAnnouncementModel> Announcements_GetAnnouncementsAsync(string filter_spaceLogicalName = null, int? filter_from = default, int? filter_count = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение коллекции мобильных приложений авторизованного пользователя
		/// </summary>
		/// <returns>Возвращает коллекцию мобильных приложений авторизованного пользователя</returns>
		Task<ResultModelOfListOfUserApplicationViewModel> Application_GetApplicationsAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Удаление мобильного приложения из списка мобильных приложений авторизованного пользователя
		/// </summary>
		/// <param name="userApplicationId">Идентификтор мобильного приложения</param>
		/// <returns>Удаленное мобильное приложение из коллекции мобильных приложений</returns>
		Task<ResultModel> Application_RemoveAsync(int userApplicationId, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Cведения о торговой марке
		/// </summary>
		/// <param name="id">Идентификатор торговой марки</param>
		/// <returns>Информация о торговой марке компании</returns>
		Task<ResultModelOfBrandModel> Brands_GetBrandAsync(System.Guid id, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Cведения о торговых марках
		/// </summary>
		/// <param name="filter_from">Пропустить торговых марок</param>
		/// <param name="filter_count">Сколько торговых марок выбрать</param>
		/// <returns>Информация о торговых марках компаний</returns>
		Task<ResultModelOfPagedViewModelOfBrandModel> Brands_GetBrandsAsync(int? filter_from = default, int? filter_count = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение привязанных к учетной записи карт
		/// </summary>
		/// <returns>Коллекция карт</returns>
		Task<ResultModelOfListOfCardInfo> Card_GetCardsAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение метода привязки, использующегося для привязки карт и параметров привязки
		/// </summary>
		/// <returns>Метод привязки карты</returns>
		Task<ResultModelOfSetCardActionInfoModel> Card_SetCardInfoAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Привязка карты к учетной записи (устаревшее)
		/// </summary>
		/// <param name="model">Пустая модель</param>
		/// <returns>Результат привязки карты</returns>
		Task<ResultModel> Card_SetCardAsync(SetCardModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Состояние привязки карты
		/// </summary>
		/// <returns>Информация о результатах проверки присутствия карты привязанной к PS</returns>
		Task<ResultModelOfAttachCardState> Card_AttachCardStateAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Операция предварительной привязки карты
		/// </summary>
		/// <param name="attachCardModel">Модель привязки карты</param>
		/// <returns>Результат начальной проверки данных для привязки карты</returns>
		Task<ResultModelOfBeginAttachCardResultModel> Card_AttachCardAsync(AttachCardModel attachCardModel, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение привязанной к учетной записи карты
		/// </summary>
		/// <param name="cardId">Идентификатор карты</param>
		/// <returns>Привязанная к учетной записи карта</returns>
		Task<ResultModelOfCardInfo> Card_GetCardAsync(int cardId, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение метода привязки виртуальной карты, использующегося для привязки карт и параметров привязки (параметры, которые должны быть запрошены у пользователя перед привязкой)
		/// </summary>
		/// <returns>Модель привязки карты</returns>
		Task<ResultModelOfEmitVirtualCardInfoModel> Card_EmitVirtualCardInfoAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Выпуск новой виртуальной Caldavex карты
		/// </summary>
		/// <returns>Идентификатор выпущенной карты</returns>
		Task<ResultModelOfInt32> Card_EmitVirtualCardAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение QR-кода пользователя
		/// </summary>
		/// <param name="cardId">Идентификатор карты, для которой генерируется QR-код</param>
		/// <returns>Информация о результатах генерации QR-кода</returns>
		Task<ResultModelOfQrCodeModel> Card_GetQrCodeAsync(int cardId, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Операция отмены привязки карты
		/// </summary>
		Task<ResultModel> Card_AttachCardCancelAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Операция привязки карты
		/// </summary>
		/// <param name="confirmCode">Код подтверждения</param>
		Task<ResultModel> Card_AttachCardConfirmAsync(string confirmCode, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Замена карты
		/// </summary>
		/// <param name="cardId">Идентификатор карты, которую необходимо заменить</param>
		/// <param name="replaceCardModel">Модель замены карты</param>
		/// <returns>Результат замены карты</returns>
		Task<ResultModelOfReplaceCardResult> Card_ReplaceCardAsync(int cardId, ReplaceCardModel replaceCardModel, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Отправляет код, который необходимо указать для завершения привязки карты
		/// </summary>
		/// <returns>Результат</returns>
		Task<ResultModel> Card_AttachCardSendConfirmCodeAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Блокировка карты пользователя
		/// </summary>
		/// <param name="cardId">Идентификатор карты</param>
		/// <param name="password">Пароль для проверки возможности выполнения действия</param>
		/// <param name="reason">Причина блокировки карты</param>
		/// <returns>Результат блокировки карты</returns>
		Task<ResultModel> Card_ChangeBlockStateAsync(int cardId, string password, string reason = null, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение информации о возможных счетчиках
		/// </summary>
		/// <param name="filter_nameText">Фильтрация по имени</param>
		/// <param name="filter_from">Страница результата</param>
		/// <param name="filter_count">Количество результатов на странице</param>
		/// <returns>Информация о возможных счетчиках</returns>
		Task<ResultModelOfPagedViewModelOfCounterViewModel> Counter_GetAvailableCountersAsync(string filter_nameText = null, int? filter_from = default, int? filter_count = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение информации о значениях счетчика
		/// </summary>
		/// <param name="counterId">Идентификатор счетчика</param>
		/// <param name="filter_from">Страница результата</param>
		/// <param name="filter_count">Количество результатов на странице</param>
		/// <returns>Значения счетчика</returns>
		Task<ResultModelOfPagedViewModelOfCounterValueViewModel> CounterValue_GetCounterValuesAsync(int counterId, int? filter_from = default, int? filter_count = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение информации о выпуске купонов
		/// </summary>
		/// <param name="id">Идентификатор выпуска купонов</param>
		/// <returns>Информация о выпуске купонов</returns>
		Task<ResultModelOfCouponEmissionViewModel> CouponEmission_GetCouponEmissionsAsync(int id, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение доступных выпусков купонов
		/// </summary>
		/// <param name="offset">Смещение относительно начала, с которого необходимо вернуть запрошенное количество единиц</param>
		/// <param name="limit">Количество запрашиваемых страниц</param>
		/// <returns>Страница с информацией о выпусках купонов</returns>
		Task<ResultModelOfPagedViewModelOfCouponEmissionViewModel> CouponEmission_GetCouponsEmissionsAsync(int? offset = default, int? limit = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение информации о купоне
		/// </summary>
		/// <param name="couponId">Идентификатор купона</param>
		/// <returns>Модель со сведениями о купоне</returns>
		Task<ResultModelOfCouponViewModel> Coupons_GetInfoAsync(int couponId, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение купонов пользователя
		/// </summary>
		/// <param name="from">Пропустить купонов</param>
		/// <param name="count">Сколько купонов выбрать</param>
		/// <param name="couponListFilter_emissionIds">Выпуски</param>
		/// <param name="couponListFilter_couponStates">Состояния</param>
		/// <param name="couponListFilter_changedStateDateFrom">Дата создания с</param>
		/// <param name="couponListFilter_changedStateDateTo">Дата создания по</param>
		/// <param name="couponListFilter_couponNumber">Номер купона</param>
		/// <returns>Форматированная страница с результатом</returns>
		Task<ResultModelOfPagedViewModelOfCouponViewModel> Coupons_GetCouponsAsync(int? from = default, int? count = default, System.Collections.Generic.IEnumerable<int> couponListFilter_emissionIds = null, System.Collections.Generic.IEnumerable<CouponState> couponListFilter_couponStates = null, System.DateTimeOffset? couponListFilter_changedStateDateFrom = default, System.DateTimeOffset? couponListFilter_changedStateDateTo = default, string couponListFilter_couponNumber = null, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Покупка купонов
		/// </summary>
		/// <param name="model">Покупаемые купоны</param>
		/// <returns>Коллекция купонов</returns>
		Task<ResultModelOfCouponPurchaseViewModel> Coupons_BuyAsync(CouponBuyModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Возврат купонов
		/// </summary>
		/// <param name="model">Идентификаторы возвращаемых приобретенных купонов</param>
		/// <returns>Информация о транзакции</returns>
		Task<ResultModelOfCouponPurchaseViewModel> Coupons_RefundAsync(CouponRefundModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Генерация купонов
		/// </summary>
		/// <param name="model">Запрос генерации купонов</param>
		/// <returns>Информация о сгенерированных купонах</returns>
		Task<ResultModelOfListOfCouponViewModel> Coupons_GenerateAsync(CouponsGenerateModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Аннулирование купона
		/// </summary>
		/// <param name="couponId">Идентификатор купона</param>
		/// <returns>Информация о факте аннулирования купона</returns>
		Task<ResultModel> Coupons_CancelAsync(int couponId, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение информации о списке избранных товаров по ID
		/// </summary>
		/// <param name="id">ID коллекции/подборки товаров</param>
		/// <returns>информация о списке избранных товаров</returns>
		Task<ResultModelOfFavoriteGoodsCommonViewModel> FavoriteGoods_GetFavoriteGoodsAsync(int id, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Задать товар в списке избранных
		/// </summary>
		/// <param name="id">ID коллекции/подборки товаров</param>
		/// <param name="position">Позиция в списке избранных</param>
		/// <param name="goodsId">ID товара</param>
		/// <param name="pin">pin-код подтверждения</param>
		/// <returns>Возвращается 200 ОК в случае успеха</returns>
		Task<ResultModel> FavoriteGoods_SetFavoriteGoodsAsync(int id, int position, int goodsId, string pin = null, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Удаление коллекции избранных товаров
		/// </summary>
		/// <param name="id">ID избранной коллекции</param>
		/// <returns>Возвращается 200 ОК в случае успеха</returns>
		Task<ResultModel> FavoriteGoods_DeleteFavoriteGoodsAsync(int id, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение товаров листа из списка избранных
		/// </summary>
		/// <param name="id">ID избранного списка</param>
		/// <param name="from">Начиная с записи N (по умолчанию 0)</param>
		/// <param name="count">Получить количество записей (по умолчанию 10)</param>
		/// <param name="name">Наименование (для поиска)</param>
		/// <returns>список товараов листов из избранных</returns>
		Task<ResultModelOfPagedViewModelOfGoodsCatalogLeafViewModel> FavoriteGoods_GetGoodsAsync(int id, int? from = default, int? count = default, string name = null, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение информации о списке избранных товаров по начальной и конечной дате
		/// </summary>
		/// <param name="fromDate">Дата начала периода подборки</param>
		/// <param name="toDate">Дата окончания периода подборки</param>
		/// <param name="from">Пропустить</param>
		/// <param name="count">Сколько выбрать</param>
		/// <returns>cписок избранных товаров</returns>
		Task<ResultModelOfPagedViewModelOfFavoriteGoodsCommonViewModel> FavoriteGoods_GetFavoriteGoodsListAsync(System.DateTimeOffset fromDate, System.DateTimeOffset toDate, int? from = default, int? count = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение файла
		/// </summary>
		/// <param name="id">Идентификатор файла</param>
		/// <param name="taskId">Идентификатор файл-задачи</param>
		/// <param name="isDownload">Режим скачевания</param>
		/// <returns>Контент файла</returns>
		Task<object> FileStorage_GetAsync(System.Guid id, int? taskId = default, bool? isDownload = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Установить координаты местоположения пользователя
		/// </summary>
		/// <param name="coordinate">Информация о координатах местоположения пользователя</param>
		/// <returns>Координаты успешно записаны</returns>
		Task<ResultModel> Geo_PostCoordinateAsync(GeoCoordinateModel coordinate, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Информация о позиции товарной иерархии
		/// </summary>
		/// <param name="catalogItemId">Идентификатор позиции товарной иерархи</param>
		/// <returns>Информация о позиции товарной иерархии</returns>
		Task<ResultModelOfGoodsCatalogLeafViewModel> GoodsCatalog_GetCatalogItemInfoAsync(int catalogItemId, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение страницы товарной иерархии дочерних элементов родительского узла ЗГТ
		/// </summary>
		/// <param name="goodsGroupId">Id группы номенклатур</param>
		/// <param name="parentNodeId">ID родительского узла товарной иерархии</param>
		/// <param name="from">Страница записей коллекции номенклатур</param>
		/// <param name="count">Количество записей</param>
		/// <returns>Страница товарной иерархии дочерних элементов родительского узла</returns>
		Task<ResultModelOfPagedViewModelOfGoodsCatalogBaseViewModel> GoodsGroupCatalog_GetGoodsGroupCatalogAsync(int goodsGroupId, int? parentNodeId = default, int? from = default, int? count = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Возвращает страницу товарной иерархии конечных узлов удовлетворяющих условиям фильтрации
		/// </summary>
		/// <param name="goodsGroupId">Id группы номенклатур</param>
		/// <param name="from">Страница записей коллекции номенклатур</param>
		/// <param name="count">Количество записей</param>
		/// <param name="filter_searchedText">Строка поиска</param>
		/// <param name="filter_searchParameter">Поиск по имени или артикулу</param>
		/// <returns>Страница товарной иерархии конечных узлов удовлетворяющих условиям фильтрации поиска</returns>
		Task<ResultModelOfPagedViewModelOfGoodsCatalogBaseViewModel> GoodsGroupCatalog_GetCatalogHierarchyToFilteredGoodsGroupCatalogItemsAsync(int goodsGroupId, int? from = default, int? count = default, string filter_searchedText = null, GoodsCatalogSearchParameter? filter_searchParameter = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение истории баланса учетной записи
		/// </summary>
		/// <param name="filter_fromDate">Фильтр: дата начала</param>
		/// <param name="filter_toDate">Фильтр: дата окончания</param>
		/// <param name="filter_cardId">Фильтр: идентификатор карты</param>
		/// <param name="filter_from">Фильтр: записей пропустить</param>
		/// <param name="filter_count">Фильтр: записей выбрать</param>
		/// <param name="filter_historyItemType">Фильтр: тип записи истории (начисление/списание)</param>
		/// <param name="filter_chequeNumber">Фильтр: номер чека</param>
		/// <param name="filter_operationTypes">Фильтр: тип операции</param>
		/// <param name="filter_currentUser">Данные запрашивает владелец карты?</param>
		/// <returns>История операций баланса пользователя</returns>
		Task<ResultModelOfHistoryListModel> History_GetHistoryAsync(System.DateTimeOffset? filter_fromDate = default, System.DateTimeOffset? filter_toDate = default, int? filter_cardId = default, int? filter_from = default, int? filter_count = default, HistoryItemType? filter_historyItemType = default, string filter_chequeNumber = null, System.Collections.Generic.IEnumerable<HistoryItemOperationType> filter_operationTypes = null, bool? filter_currentUser = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение агрегированной истории списаний/начислений баллов
		/// </summary>
		/// <param name="filter_fromDate">фильтр: дата начала</param>
		/// <param name="filter_toDate">фильтр: дата окончания</param>
		/// <param name="filter_cardId">фильтр: идентификатор карты</param>
		/// <param name="filter_historyItemType">фильтр: тип записи истории (начисление/списание, наценние/уценка)</param>
		/// <param name="filter_currentUser">Данные запрашивает владелец карты?</param>
		/// <returns>Сумма операций с баллами по типам записей истории баланса загруженных пользователем</returns>
		Task<ResultModelOfHistoryAggregateWithdrawRewardModel> History_GetHistoryAggregateWithdrawRewardPurchaseAsync(System.DateTimeOffset? filter_fromDate = default, System.DateTimeOffset? filter_toDate = default, int? filter_cardId = default, HistoryItemType? filter_historyItemType = default, bool? filter_currentUser = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Отправка истории списаний и начислений баллов на почтовый адрес
		/// </summary>
		/// <param name="filter_fromDate">фильтр: дата начала</param>
		/// <param name="filter_toDate">фильтр: дата окончания</param>
		/// <param name="filter_cardId">фильтр: идентификатор карты</param>
		/// <param name="filter_from">фильтр: пропустить</param>
		/// <param name="filter_count">фильтр: количество записей</param>
		/// <param name="filter_historyItemType">фильтр: тип записи истории (начисление/списание, наценние/уценка)</param>
		/// <param name="filter_chequeNumber">фильтр: номер чека</param>
		/// <param name="filter_operationTypes">фильтр: тип операции</param>
		/// <param name="filter_currentUser">фильтр: данные запрашивает владелец карты?</param>
		/// <returns>Информация об обработке запроса</returns>
		Task<ResultModel> History_SendHistoryToEmailAsync(System.DateTimeOffset? filter_fromDate = default, System.DateTimeOffset? filter_toDate = default, int? filter_cardId = default, int? filter_from = default, int? filter_count = default, HistoryItemType? filter_historyItemType = default, string filter_chequeNumber = null, System.Collections.Generic.IEnumerable<HistoryItemOperationType> filter_operationTypes = null, bool? filter_currentUser = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Поиск населенных пунктов
		/// </summary>
		/// <param name="startWith">Файильтр: Шаблон поиска</param>
		/// <param name="count">Фильтр: максимальное количество городов в ответе</param>
		/// <returns>Список населенных пунктов</returns>
		Task<ResultModelOfListOfString> Location_GetCitiesAsync(string startWith = null, int? count = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Поиск населенных пунктов по id региона
		/// </summary>
		/// <param name="regionId">Идентификатор региона</param>
		/// <param name="from">Пропустить населенных пунктов</param>
		/// <param name="count">Сколько населенных пунктов выбрать</param>
		/// <returns>Список населенных пунктов в регионе</returns>
		Task<ResultModelOfPagedViewModelOfCityViewModel> Location_GetCitiesByRegionIdAsync(int regionId, int? from = default, int? count = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Поиск регионов
		/// </summary>
		/// <param name="startWith">Файильтр: Шаблон поиска</param>
		/// <param name="from">Пропустить регионов</param>
		/// <param name="count">Сколько регионов выбрать</param>
		/// <returns>Список регионов</returns>
		Task<ResultModelOfPagedViewModelOfRegionViewModel> Location_GetRegionsAsync(string startWith = null, int? from = default, int? count = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Поиск улиц
		/// </summary>
		/// <param name="startWith">Файильтр: Шаблон поиска</param>
		/// <param name="count">Фильтр: максимальное количество улиц в ответе</param>
		/// <param name="city">Фильтр: имя города</param>
		/// <returns>Список улиц</returns>
		Task<ResultModelOfListOfString> Location_GetStreetsAsync(string startWith = null, int? count = default, string city = null, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Поиск домов
		/// </summary>
		/// <param name="startWith">Файильтр: Шаблон поиска</param>
		/// <param name="count">Фильтр: максимальное количество домов в ответе</param>
		/// <param name="street">Параметр: имя улицы</param>
		/// <param name="city">Параметр: имя города</param>
		/// <returns>Список домов</returns>
		Task<ResultModelOfListOfString> Location_GetHousesAsync(string startWith = null, int? count = default, string street = null, string city = null, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение информации о торговой точки
		/// </summary>
		/// <param name="id">Идентификатор торговой точки</param>
		/// <returns>Информация о торговой точке</returns>
		Task<ResultModelOfMerchantInfoModel> Merchants_GetInfoAsync(int id, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение информации о торговых точках
		/// </summary>
		/// <param name="brandId">Фильтр ТМ</param>
		/// <param name="merchantsIds">Фильтр: список идентификаторов ТП</param>
		/// <param name="cityId">Фильтр: идентификатор города</param>
		/// <param name="from">Пропустить торговых точек</param>
		/// <param name="count">Сколько торговых точек выбрать</param>
		/// <returns>Информация о торговых точках</returns>
		Task<ResultModelOfPagedViewModelOfMerchantInfoModel> Merchants_GetMerchantsAsync(System.Guid? brandId = default, System.Collections.Generic.IEnumerable<int> merchantsIds = null, int? cityId = default, int? from = default, int? count = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Возвращает информацию о количестве уведомлений
		/// </summary>
		/// <returns>Количество непрочитанных уведомлений</returns>
		Task<ResultModelOfNotificationsCountViewModel> Notification_GetCountAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение новостей пользователя
		/// </summary>
		/// <param name="from">Пропустить новостей</param>
		/// <param name="count">Сколько новостей выбрать</param>
		/// <returns>Форматированная страница с результатом</returns>
		Task<ResultModelOfPagedViewModelOfNotificationViewModel> Notification_GetNotificationsAsync(int? from = default, int? count = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Пометить пользовательское оповещение как прочитанное
		/// </summary>
		/// <param name="notificationId">ID оповещения</param>
		Task<ResultModelOfNotificationViewModel> Notification_ReadAsync(long notificationId, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Скрыть выбранное пользовательское оповещение
		/// </summary>
		/// <param name="notificationId">ID оповещения</param>
		/// <returns>Результат запроса</returns>
		Task<ResultModel> Notification_DeleteAsync(long notificationId, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение информации о доступных предложениях
		/// </summary>
		/// <param name="filter_merchantId">ID торговой точки</param>
		/// <param name="filter_offerState">Фильтр состояния предложение</param>
		/// <param name="filter_from">Предложений пропустить</param>
		/// <param name="filter_count">Сколько предложений выбрать</param>
		/// <param name="filter_type">Фильтр типа предложения</param>
		/// <param name="filter_categoryFilterType">Фильтр способа определения категорий предложений (AND или OR). OR по умолчанию</param>
		/// <param name="filter_categoryLogicalNames">Список категорий коммуникаций для фильтрации предложений</param>
		Task<ResultModelOfPagedViewModelOfOfferModel> Offer_GetOffersAsync(int? filter_merchantId = default, OfferState? filter_offerState = default, int? filter_from = default, int? filter_count = default, CommunicationOfferType? filter_type = default, OfferCategoryFilterType? filter_categoryFilterType = default, System.Collections.Generic.IEnumerable<string> filter_categoryLogicalNames = null, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение предложения по идентификатору
		/// </summary>
		/// <param name="id">Идентификатор предложения</param>
		Task<ResultModelOfOfferModel> Offer_GetOfferAsync(int id, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение определенного количества торговых точек предложения по идентификатору
		/// </summary>
		/// <param name="id">Идентификатор предложения</param>
		Task<ResultModelOfListOfMerchantInfoModel> Offer_GetOfferMerchantsAsync(int id, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получить детализированное предложение по идентификатору
		/// </summary>
		/// <param name="offerId">Идентификатор предложения</param>
		/// <param name="detailId">Идентификатор детализированного предложения</param>
		Task<ResultModelOfDetailItem> Offer_GetDetailAsync(int offerId, string detailId, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение списка предложений по идентификатору предложения
		/// </summary>
		/// <param name="id">Целочисленный идентификатор предложения для поиска</param>
		/// <param name="from">Пропустить количество предложений</param>
		/// <param name="count">Максимальное количество сущностей по подобному фильтру</param>
		Task<ResultModelOfPagedViewModelOfDetailItem> Offer_GetDetailsAsync(int id, int? from = default, int? count = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получить детализированное предложение по идентификатору
		/// </summary>
		/// <param name="offerId">Идентификатор предложения</param>
		/// <param name="detailId">Идентификатор детализированного предложения</param>
		Task<ResultModelOfListOfMerchantInfoModel> Offer_GetDetailMerchantsAsync(int offerId, string detailId, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение информации о сбросе пароля (человекочитаемое имя и контакт по которому был выполнен запрос смены пароля)
		/// </summary>
		/// <param name="model">В какой системе проводится вход</param>
		/// <returns>Информация о сбросе пароля (человекочитаемое имя и контакт)</returns>
		Task<ResultModelOfResetPasswordInfoModel> Password_ResetInfoAsync(ResetPasswordInfoSearchModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Установка нового пароля (если он задавался пользователю через ActionCallback.UserNeedsNewPassword)
		/// </summary>
		/// <param name="passwordModel">Модель модели информации об установке пароля задаваемая в случае команды UserNeedsNewPassword</param>
		/// <returns>Модель информации об установке пароля задаваемая в случае команды UserNeedsNewPassword</returns>
		Task<ResultModelOfAuthResultModel> Password_SetAsync(SetPasswordModel passwordModel, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Отправка пароля пользователю
		/// </summary>
		/// <param name="cardNumber">Номер карты или телефон пользователя в зависимости от параметра</param>
		Task<ResultModel> Password_SendPasswordAsync(string cardNumber, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Начало редактирования пароля
		/// </summary>
		/// <param name="model">Модель начала редактирования пароля</param>
		/// <returns>Идентификатор задачи и результат начала редактирования</returns>
		Task<ResultModelOfConfirmCodeResultModel> Password_ResetStartAsync(ResetPasswordStartModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Отмена редактирования пароля
		/// </summary>
		/// <param name="model">Модель отмены редактирования пароля</param>
		/// <returns>Результат отмены редактирования пароля</returns>
		Task<ResultModel> Password_ResetCancelAsync(ResetPasswordCancelModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Смена пароля
		/// </summary>
		/// <param name="model">Модель смены пароля</param>
		/// <returns>Результат смены пароля</returns>
		Task<ResultModelOfAuthResultModel> Password_ChangeAsync(ChangePasswordModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Подтверждение редактирования пароля
		/// </summary>
		/// <param name="model">Модель подтверждения редактирования пароля</param>
		/// <returns>Результат отмены редактирования пароля</returns>
		Task<ResultModelOfAuthResultModel> Password_ResetConfirmAsync(ResetPasswordConfirmModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение 
		/// </summary>
		/// <returns>Коллекция активных условий</returns>
		Task<ResultModelOfListOfPasswordRequirementViewModel> PasswordRequirements_GetAllActiveRulesAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение
		/// </summary>
		/// <returns>Значения атрибута клиента (JSON формат)</returns>
		Task<ResultModelOfObject> PersonalOffer_GetContentsAsync(string logicalName, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Сохранение
		/// </summary>
		Task<ResultModel> PersonalOffer_SetContentsAsync(string logicalName, PersonalOfferValueModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение настроек документов в сообщениях при формировании рассылки СМС
		/// </summary>
		/// <returns>Список сообщений содержащих настроки документов</returns>
		Task<ResultModelOfListOfPhoneSettingsViewModel> PhoneSettings_GetSettingsListAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Запрос баланса пользователя
		/// </summary>
		/// <param name="model">Модель запроса баланса</param>
		/// <returns>Результат запроса</returns>
		Task<ResultModelOfBalanceResponseModel> Processing_BalanceAsync(BalanceRequestModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Выполнить списание
		/// </summary>
		/// <param name="purchaseId">Идентификатор покупки на стороне партнера</param>
		/// <param name="model">Модель запроса на списание</param>
		/// <returns>Результат выполнения скидки</returns>
		Task<ResultModelOfDiscountResponseModel> Processing_ExecuteDiscountAsync(string purchaseId, DiscountRequestModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Отмена покупки на партерской стороны
		/// </summary>
		/// <param name="purchaseId">Идентификатор покупки на стороне партнера</param>
		/// <param name="model">Модель отмены покупки</param>
		/// <returns>Содержит список операций над балансом пользователя при отмене покупки</returns>
		Task<ResultModelOfCancelPurchaseResponseModel> Processing_CancelPurchaseAsync(string purchaseId, CancelPurchaseRequestModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Выполнить возврат покупки
		/// </summary>
		/// <param name="purchaseId">Идентификатор покупки на стороне партнера</param>
		/// <param name="model">Модель запроса возврата покупки</param>
		/// <returns>Результат возврата покупки</returns>
		Task<ResultModelOfRefundResponseModel> Processing_RefundAsync(string purchaseId, RefundRequestModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Подтвердить покупку
		/// </summary>
		/// <param name="purchaseId">Идентификатор покупки в системе партнера</param>
		/// <param name="model">Модель запроса операции подтверждения покупки</param>
		/// <returns>Возвращает результат подтверждения покупки и токен права на скидку</returns>
		Task<ResultModelOfConfirmPurchaseResponseModel> Processing_ConfirmPurchaseAsync(string purchaseId, ConfirmPurchaseRequestModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Выполнение расчёта покупки
		/// </summary>
		/// <param name="purchaseId">Идентификатор операции в системе партнера</param>
		/// <param name="model">Модель запроса расчета покупки</param>
		/// <returns>Принятие данной модели подтверждает факт покупки и одобрения выполнения расчета со стороны пользователя</returns>
		Task<ResultModelOfCalculateResponseModel> Processing_ExecuteCalculateAsync(string purchaseId, CalculateRequestModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Выполнить списание баллов недостающих для производимой оплаты
		/// </summary>
		/// <param name="purchaseId">Идентификатор покупки в системе партнера</param>
		/// <param name="model">Модель запроса операции оплаты</param>
		/// <returns>Детализированная информация о статусе запроса</returns>
		Task<ResultModelOfPaymentResponseModel> Processing_ExecutePaymentAsync(string purchaseId, PaymentRequestModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Запрос информации о доступной к выплате сумме и разрешенных суммах скидок
		/// </summary>
		/// <param name="purchaseId">Идентификатор покупки в системе партнера</param>
		/// <param name="model">Модель запроса операции доступности к выплате суммы</param>
		/// <returns>Результат выполнения операции запроса доступных к списанию сумм</returns>
		Task<ResultModelOfAvailableAmountResponseModel> Processing_ExecuteAvailableAmountAsync(string purchaseId, AvailableAmountRequestModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Отмена банковских операций (начислений и списаний в рамках одной покупки)
		/// </summary>
		/// <param name="purchaseId">Идентификатор покупки в системе партнера</param>
		/// <param name="operationId">Идентификатор операции</param>
		/// <returns>Детализированная информация о статусе запроса</returns>
		Task<ResultModelOfCancelOperationResponseModel> Processing_CancelOperationAsync(string purchaseId, string operationId, CancelOperationRequestModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение суммы покупок по отдельно взятой торговой точке
		/// </summary>
		/// <param name="partnerId">ID торговой точки в партнерской ПС</param>
		/// <returns>Возвращает сумму покупок по торговой точке в партнерской ПС</returns>
		Task<ResultModelOfMoneyViewModel> Purchases_SumByPartnerAsync(System.Guid partnerId, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получить детали о сообщении
		/// </summary>
		/// <param name="messageId">Идентификатор сообщения</param>
		/// <returns>Детали по сообщению</returns>
		Task<ResultModelOfNotificationDetailsViewModel> PushNotification_GetDetailsAsync(long messageId, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Регистрация идентификатора устройства для получения push-уведомлений
		/// </summary>
		/// <param name="model">Модель регистрации идентификатора устройства</param>
		/// <returns>Идентификатор сообщения</returns>
		Task<ResultModel> PushNotification_RegisterAsync(NotificationRegisterModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Изменить новое состояние сообщения
		/// </summary>
		/// <param name="messageId">Идентификатор сообщения</param>
		/// <param name="model">Модель состояния сообщения</param>
		/// <returns>Информация о результате</returns>
		Task<ResultModel> PushNotification_SetStateAsync(long messageId, PushNotificationStateModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение всех регулярных выражений для проверки правильности ввода/копирования атрибутов
		/// </summary>
		/// <returns>Коллекция регулярных выражений для проверки правильности ввода/копирования атрибутов</returns>
		Task<ResultModelOfListOfRegexpConfigurationModel> Regexp_GetAllAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Выполнить анонимную регистрацию
		/// </summary>
		/// <param name="anonimousRegistrationModel">Модель анонимной регистрации</param>
		/// <returns>Идентификатор созданной учетной записи и новая авторизационная сессия</returns>
		Task<ResultModelOfAnonymousRegistrationResult> Registration_RegisterAnonymousAsync(AnonymousRegistrationModel anonimousRegistrationModel, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Запуск операции регистрации
		/// </summary>
		/// <param name="registrationModel">Модель регистрации</param>
		/// <returns>Результат запуска регистрации</returns>
		Task<ResultModelOfRegistrationResult> Registration_PostBeginRegistrationAsync(RegistrationModel registrationModel, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Завершение регистрации
		/// </summary>
		/// <returns>Результат регистрации</returns>
		Task<ResultModelOfFinishRegistrationResultModel> Registration_PostTryFinishRegistrationAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение списка доступных соц.сетей для авторизации\регистрации
		/// </summary>
		/// <returns>Список соц.сетей с информацией о способе авторизации\регистрации</returns>
		Task<ResultModelOfListOfOAuthSettingsViewModel> Social_GetAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение соц.сети по типу провайдера
		/// </summary>
		/// <param name="provider">Провайдер</param>
		/// <returns>Соц.сети с информацией о способе авторизации\регистрации</returns>
		Task<ResultModelOfOAuthSettingsViewModel> Social_GetSocialClientsByProviderAsync(OAuthProviderType provider, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение информации о способах входа в учетную запись
		/// </summary>
		/// <returns>Способы входа в учетную запись</returns>
		Task<ResultModelOfUserIdentifiersInfoResult> User_GetLoginsAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение баланса по картам и виртуальным счетам
		/// </summary>
		/// <returns>Модели с информацией о балансе пользователя</returns>
		Task<ResultModelOfListOfAccountBalanceModel> User_GetBalancesAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Информация о реферере без авторизации
		/// </summary>
		/// <returns>Коллекция реферральных данных</returns>
		Task<ResultModelOfReferrerInfoViewModel> User_GetReferrerAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Сохранение реферральных данных
		/// </summary>
		/// <param name="model">Модель реферральных данных</param>
		/// <returns>Результат сохранения</returns>
		Task<ResultModel> User_AddReferrerInfoAsync(ReferrerInfo model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение списка партнерских атрибутов с значениями
		/// </summary>
		/// <returns>Коллекция атрибутов</returns>
		Task<ResultModelOfListOfAttributePartnerValueModel> User_GetAttributesAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение разрешений доступа к методам API для текущей партнерской системы
		/// </summary>
		/// <returns>Коллекция с идентификаторами разрешений</returns>
		Task<ResultModelOfListOfString> User_GetPermissionsAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение необходимых действий с пользователем
		/// </summary>
		/// <returns>Модель действий пользователя с идентификаторами действий</returns>
		Task<ResultModelOfUserActionsResult> User_GetRegistrationActionsAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение детализированного баланса пользователя
		/// </summary>
		/// <param name="date">Дата на которую получается информация</param>
		/// <returns>Информация о балансе</returns>
		Task<ResultModelOfDetailedBalanceInfoViewModel> User_GetDetailedBalanceAsync(System.DateTimeOffset? date = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение вопросов анкеты пользователя
		/// </summary>
		/// <param name="filter_onlyRequired">Фильтр только обязательных анкет</param>
		/// <returns>Коллекция вопросов анкеты пользователя</returns>
		Task<ResultModelOfListOfQuestionnaireItemModel> User_GetQuestionnaireItemsAsync(bool? filter_onlyRequired = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение информации о пользователе
		/// </summary>
		/// <param name="payload">Идентификаторы данных, которые необходимо получить</param>
		/// <returns>Информация о пользователе</returns>
		Task<ResultModelOfUserInfoResult> User_GetUserInfoAsync(System.Collections.Generic.IEnumerable<string> payload = null, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение детализированной истории операций по бонусным счетам клиента в выбранной валюте (аналог таблицы БалансДетализированный)
		/// </summary>
		/// <param name="from">Начиная с записи N (по умолчанию 0)</param>
		/// <param name="count">Получить количество записей (по умолчанию 10)</param>
		/// <param name="orderByDateAscending">Упорядочивать по дате от старых записей к новым?</param>
		/// <param name="filter_fromDate">Дата начала</param>
		/// <param name="filter_toDate">Дата окончания</param>
		/// <param name="filter_changeTypes">Типы изменения начисленных бонусов</param>
		/// <returns>Страница с операциями по бонусным счетам</returns>
		Task<ResultModelOfPagedViewModelOfAccountChangeViewModel> User_GetDetailedBalanceItemOperationsAsync(int currencyId, int? from = default, int? count = default, bool? orderByDateAscending = default, System.DateTimeOffset? filter_fromDate = default, System.DateTimeOffset? filter_toDate = default, System.Collections.Generic.IEnumerable<AccountChangeType> filter_changeTypes = null, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение подписок клиента
		/// </summary>
		/// <param name="subscriptionExternalIds">Массив идентификаторов подписок клиента, которые необходимо получить</param>
		/// <returns>Подписка</returns>
		Task<ResultModelOfListOfSubscriptionViewModel> User_GetSubscriptionsAsync(System.Collections.Generic.IEnumerable<string> subscriptionExternalIds, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Обновление подписок клиента
		/// </summary>
		/// <param name="subscriptions">Массив подписок для обновления</param>
		/// <returns>Результат обновления</returns>
		Task<ResultModel> User_UpdateSubscriptionsAsync(System.Collections.Generic.IEnumerable<SubscriptionViewModel> subscriptions, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение детализации по операциям проведения начислений баллов.
		/// </summary>
		/// <param name="currencyId">Идентификатор валюты начислений</param>
		/// <param name="from">Начиная с записи N (по умолчанию 0)</param>
		/// <param name="count">Получить количество записей (по умолчанию 10)</param>
		/// <param name="fromDate">Начальная дата для выборки.</param>
		/// <param name="toDate">Конечная дата для выборки.</param>
		/// <param name="orderByDateAscending">Флаг сортировки по возрастанию даты (FALSE - новые операций по вверху).</param>
		/// <returns>Коллекция с операциями по начислениям баллов.</returns>
		Task<ResultModelOfPagedViewModelOfAccountChangeViewModel> User_GetActivationOperationsAsync(int currencyId, int? from = default, int? count = default, System.DateTimeOffset? fromDate = default, System.DateTimeOffset? toDate = default, bool? orderByDateAscending = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение детализации по операциям проведения списаний баллов.
		/// </summary>
		/// <param name="currencyId">Идентификатор валюты начислений</param>
		/// <param name="from">Начиная с записи N (по умолчанию 0)</param>
		/// <param name="count">Получить количество записей (по умолчанию 10)</param>
		/// <param name="fromDate">Начальная дата для выборки.</param>
		/// <param name="toDate">Конечная дата для выборки.</param>
		/// <param name="orderByDateAscending">Флаг сортировки по возрастанию даты (FALSE - новые операций по вверху).</param>
		/// <returns>Коллекция с операциями по списаниям баллов.</returns>
		Task<ResultModelOfPagedViewModelOfAccountChangeViewModel> User_GetExpirationOperationsAsync(int currencyId, int? from = default, int? count = default, System.DateTimeOffset? fromDate = default, System.DateTimeOffset? toDate = default, bool? orderByDateAscending = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получает историю стробок клиента
		/// </summary>
		/// <param name="filter_createDateFrom">Начало периода получения истории (фильтрация по времени строк)</param>
		/// <param name="filter_createDateTo">Окончание периода получения истории (фильтрация по времени строк)</param>
		/// <param name="filter_sortDescendingByCreateDateTime">Сортировать по убыванию по дате создания строки</param>
		/// <param name="filter_from">Пропустить записей</param>
		/// <param name="filter_count">Сколько записей выбрать</param>
		/// <returns>Форматированная страница с результатом</returns>
		Task<ResultModelOfPersonAttributeValueHistoryModel> User_GetUserAttributeValuesHistoryAsync(string logicalName, System.DateTimeOffset? filter_createDateFrom = default, System.DateTimeOffset? filter_createDateTo = default, bool? filter_sortDescendingByCreateDateTime = default, int? filter_from = default, int? filter_count = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Обновление ответов на вопросы анкеты клиента
		/// </summary>
		/// <param name="updateAnswersModel">Ответы для обновления анкеты пользователя</param>
		/// <returns>Коллекция ответов с описанием ошибок</returns>
		Task<ResultModelOfQuestionsErrorsModel> User_PostQuestionnaireAnswersAsync(System.Collections.Generic.IEnumerable<QuestionAnswerModel> updateAnswersModel, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Запрос подтверждения тендерного предложения
		/// </summary>
		/// <returns>Результат загрузки</returns>
		Task<ResultModel> User_PostAcceptTenderOfferAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Запрос удаления подписок клиента
		/// </summary>
		/// <returns>Результат загрузки</returns>
		Task<ResultModel> User_RejectSubscriptionsAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Запрос сохранения подписок клиента
		/// </summary>
		/// <returns>Результат загрузки</returns>
		Task<ResultModel> User_ConfirmSubscriptionsAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Подтверждение дерегистрации учётной записи
		/// </summary>
		/// <param name="model">Модель подтверждения дерегистраци учётной записи (телефон)</param>
		/// <returns>Результат подтверждения дерегистраци учётной записи</returns>
		Task<ResultModel> User_ConfirmDeregistrationAsync(ConfirmDeregistrationModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Отправка кода подтверждения дерегистрации учётной записи
		/// </summary>
		/// <returns>Отправка кода подтверждения дерегистрации учётной записи</returns>
		Task<ResultModelOfSendDeregistrationConfirmCodeResultModel> User_SendDeregistrationConfirmCodeAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Удалить ответ на вопрос анкеты пользователя
		/// </summary>
		/// <param name="tag">Идентификатор ответа на вопрос анкеты</param>
		Task<ResultModel> User_DeleteAnswerAsync(int tag, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение значений PA клиента
		/// </summary>
		/// <param name="model_attributesIds">Массив ID атрибутов клиента</param>
		/// <returns>Значения атрибута клиента</returns>
		Task<ResultModelOfListOfPersonalOfferAttributeValueModel> UserAttributes_GetPersonalOfferAttributesAsync(System.Collections.Generic.IEnumerable<int> model_attributesIds = null, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение значений атрибута клиента (JSON формат)
		/// </summary>
		/// <param name="logicalName">Логическое имя атрибута </param>
		/// <returns>Значения атрибута клиента (JSON формат)</returns>
		Task<ResultModelOfCommonAttributeJsonModel> UserAttributes_GetCommonAttributeValueAsync(string logicalName, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Сохранение значений атрибута клиента (JSON формат)
		/// </summary>
		/// <param name="logicalName">Логическое имя атрибута </param>
		/// <returns>Значения атрибута клиента (JSON формат)</returns>
		Task<ResultModel> UserAttributes_SetPersonOfferValueAsync(string logicalName, CommonAttributeValueModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение значений атрибута клиента
		/// </summary>
		/// <param name="logicalName">Идентификатор атрибута</param>
		/// <returns>Атрибут с заданным идентификатором атрибута</returns>
		Task<CommonAttributeJsonModel> UserAttributes_GetValueAsync(string logicalName, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Добавление новых произвольных данных для указанного атрибута клиента
		/// </summary>
		/// <param name="logicalName">Логическое имя атрибута</param>
		/// <param name="jsonValue">JSON значение для атрибута</param>
		/// <returns>Статус выполения команды</returns>
		Task<ResultModel> UserAttributes_SetValueAsync(string logicalName, JsonValueModel jsonValue, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение значений атрибутома клиента по XPath
		/// </summary>
		/// <param name="logicalName">Логическое имя атрибута</param>
		/// <param name="xPath">Путь для поиска свойств в JSON-объекте</param>
		/// <returns>Значения атрибута клиента</returns>
		Task<CommonAttributeJsonModel> UserAttributes_GetObjectsAsync(string logicalName, string xPath, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Добавление нового объекта для указанного атрибута клиента
		/// </summary>
		/// <param name="logicalName">Логическое имя атрибута</param>
		/// <param name="jsonValue">JSON объект, который необходимо добавить</param>
		/// <returns>Статус выполнения команды</returns>
		Task<ResultModel> UserAttributes_AddObjectAsync(string logicalName, JsonValueModel jsonValue, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Обновление объекта для указанного атрибута клиента
		/// </summary>
		/// <param name="logicalName">Логическое имя атрибута</param>
		/// <param name="jsonValue">JSON объект, который необходимо добавить</param>
		/// <returns>Статус выполнения команды</returns>
		Task<ResultModel> UserAttributes_UpdateObjectAsync(string logicalName, JsonValueModel jsonValue, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Удаление объекта для указанного атрибута клиента
		/// </summary>
		/// <param name="logicalName">Логическое имя атрибута</param>
		/// <param name="xPath">Путь, по которому выбираются записи для удаления</param>
		/// <returns>Статус выполнения команды</returns>
		Task<ResultModel> UserAttributes_DeleteObjectAsync(string logicalName, JsonValueModel xPath, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение информации о списке подборок клиента (типа Коллекция)
		/// </summary>
		/// <param name="fromDate">Дата начала периода подборки</param>
		/// <param name="toDate">Дата окончания периода подборки</param>
		/// <param name="from">Пропустить</param>
		/// <param name="count">Сколько выбрать</param>
		/// <param name="periodType">Тип периода для определения даты</param>
		/// <returns>cписок подборок клиента</returns>
		Task<ResultModelOfPagedViewModelOfFavoriteGoodsCommonViewModel> UserAttributes_GetPersonalOfferSetsAsync(System.DateTimeOffset fromDate, System.DateTimeOffset toDate, int? from = default, int? count = default, TimePeriodType? periodType = default, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Сохранения значений для атрибута типа Коллекция
		/// </summary>
		/// <returns>Возвращается 200 ОК в случае успеха</returns>
		Task<ResultModel> UserAttributes_SetPersonalOfferAttributeAsync(int attributeId, PersonalOfferAttributeValueModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение информации об адресе электронной почты клиента
		/// </summary>
		/// <returns>Информация об адресе электронной почты</returns>
		Task<ResultModelOfUserEmailInfo> UserEmail_GetEmailAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Запуск операции добавления или изменения адреса электронной почты
		/// </summary>
		/// <param name="email">Новый адрес электронной почты</param>
		/// <returns>Идентификатор задачи подтверждения нового адреса электронной почты</returns>
		Task<ResultModelOfConfirmCodeResultModel> UserEmail_PostEmailAsync(NewEmailInfo email, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Заполнение кода подтверждения нового адреса электронной почты
		/// </summary>
		/// <param name="confirmCode">Код подтверждения адреса электронной почты</param>
		/// <returns>Информация о подтверждения кода адреса электронной почты</returns>
		Task<ResultModel> UserEmail_PostEmailConfirmCodeAsync(PostConfirmCodeModel confirmCode, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Подтверждение факта изменения адреса электронной почты
		/// </summary>
		/// <param name="model">Модель подтверждения изменения адреса электронной почты</param>
		/// <returns>Результат подтверждения изменения адреса электронной почты</returns>
		Task<ResultModel> UserEmail_PostEmailConfirmAsync(NewEmailConfirmModel model, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Отмена смены адреса электронной почты
		/// </summary>
		/// <returns>Результат отмены смены адреса электронной почты</returns>
		Task<ResultModel> UserEmail_ChangeEmailCancelAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Отправка кода подтверждения адреса электронной почты
		/// </summary>
		/// <returns>Информация о запросе отправке кода подтверждения</returns>
		Task<ResultModel> UserEmail_SendEmailConfirmCodeAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение информации о номере телефона привязанного к карте клиента
		/// </summary>
		/// <returns>Информация о номере телефона</returns>
		Task<ResultModelOfUserPhoneNumberInfo> UserPhone_GetPhoneAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Запуск операции привязки номера телефона
		/// </summary>
		/// <param name="phone">Номер телефона</param>
		/// <returns>Идентификатор задачи подтверждения нового номера телефона</returns>
		Task<ResultModelOfConfirmCodeResultModel> UserPhone_PostPhoneAsync(NewPhoneNumberInfo phone, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Подтверждение привязки телефонного номера
		/// </summary>
		/// <param name="confirmCode">Полученный код подтверждения на телефонный номер</param>
		/// <returns>Результат подтверждения привязки телефонного номера</returns>
		Task<ResultModelOfAuthResultModel> UserPhone_PostPhoneConfirmCodeAsync(PostConfirmCodeModel confirmCode, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Отмена изменения номера телефона
		/// </summary>
		/// <returns>Информация о результатах отмены изменения номера телефона</returns>
		Task<ResultModel> UserPhone_ChangePhoneCancelAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Отправка кода подтверждения на новый телефон клиента
		/// </summary>
		/// <returns>Информация о результатах отправки кода подтверждения на новый телефон</returns>
		Task<ResultModel> UserPhone_SendPhoneConfirmCodeAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Информация о социальных группах учетной записи
		/// </summary>
		/// <returns>Коллекция с информацией о социальных группах</returns>
		Task<ResultModelOfListOfOAuthUserGroupMember> UserSocial_SocialGroupsAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Установка социальной сети
		/// </summary>
		/// <param name="provider">Провайдер соц. сети</param>
		/// <param name="code">Код авторизации</param>
		/// <param name="redirect_uri">URI на который выполнить редирект, если не указан, будет использован первый из разрешенных</param>
		/// <returns>Результат установки социальной сети</returns>
		Task<ResultModel> UserSocial_SetSocialAsync(OAuthProviderType provider, string code, string redirect_uri = null, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Авторизация по соц.сети V1.2
		/// </summary>
		/// <param name="provider">Провайдер соц. сети</param>
		/// <param name="code">Код авторизации</param>
		/// <param name="redirect_uri">URI на который выполнить редирект, если не указан, будет использован первый из разрешенных</param>
		/// <returns>Результат авторизации</returns>
		Task<ResultModelOfAuthResultModel> UserSocial_LoginSocialV12Async(OAuthProviderType provider, string code, string redirect_uri = null, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Удаление социальной сети
		/// </summary>
		/// <param name="provider">Провайдер соц. сети</param>
		/// <returns>Результат удаления социальной сети</returns>
		Task<ResultModel> UserSocial_RemoveSocialAsync(OAuthProviderType provider, System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получения информации о статусах клиента
		/// </summary>
		/// <returns>Колекция с информацией о статусах клиента</returns>
		Task<ResultModelOfListOfPersonStatusViewModel> UserStatus_GetStatusInfoAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение версии API
		/// </summary>
		/// <returns>Версия API</returns>
		Task<ResultModelOfVersionModel> Version_GetVersionAsync(System.Threading.CancellationToken cancellationToken = default);
		/// <summary>
		/// Получение номера последней актуальной версии мобильного клиента
		/// </summary>
		/// <returns>Номер последней актуальной версии мобильного клиента</returns>
		Task<ResultModelOfListOfMobileVersionViewModel> Version_GetMobileVersionAsync(System.Threading.CancellationToken cancellationToken = default);
	}
}
