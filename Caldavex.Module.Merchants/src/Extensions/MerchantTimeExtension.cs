/*
 * Works out from a merchant's weekly schedule and the local clock whether the merchant is open
 * now, and builds a localized status line. Both methods return early for everyday merchants. They
 * then pick today's slot list from a Sunday-first array indexed by DayOfWeek. Each slot is
 * compared with inclusive bounds, and an end time of 24:00 or 00:00 is read as 23:59.
 */
using System;
using System.Linq;
using Caldavex.Core;
using Caldavex.Module.Merchants.ViewModels;
using Caldavex.PublicApi.SDK;

namespace Caldavex.Module.Merchants.Extensions
{
    /// <summary>
    /// Содержит в себе набор статических методов,которые упрощают логику проверки режима работы мерчанта и 
    /// вывод статуса его режима работы
    /// в зависимости от того открыты сейчас или нет.
    /// </summary>
    public static class MerchantTimeExtension
    {
        /// <summary>
        /// Stands in for a midnight closing time, so a slot such as 18:00–00:00 runs to the end of
        /// the day instead of ending at zero.
        /// </summary>
        private static readonly TimeSpan maxHours = TimeSpan.Parse("23:59");

        /// <summary>
        /// Возвращает, открыт ли в данный момент мерчант.
        /// </summary>
        /// <param name="merchant">Текущий мерчант.</param>
        /// <returns>Статус, открыт ли мерчант сейчас или нет.</returns>
        public static bool GetWorkTimeStatus(this MerchantViewModel merchant)
        {
            if (merchant.IsWorkEveryday())
                return true;

            var schedule = merchant.Entity.ScheduleModel;
            if (schedule == null)
                return false;

            // Sunday comes first because DayOfWeek numbers Sunday as 0 through Saturday as 6, so
            // casting the day gives its index directly.
            var currentDate = new[]
            {
                schedule.Sun,
                schedule.Mon,
                schedule.Tue,
                schedule.Wed,
                schedule.Thu,
                schedule.Fri,
                schedule.Sat
            };

            var day = DateTime.Now.DayOfWeek;
            var currentDay = currentDate[(int) day];
            // A missing or empty list for today means the merchant is closed all day.
            if (currentDay == null || currentDay.Count <= 0)
                return false;

            var now = DateTime.Now.TimeOfDay;
            foreach (var item in currentDay)
            {
                var from = TimeSpan.Parse(item.From);
                // Example: a slot 09:00–00:00 checked at 22:30 gives to = 23:59, so 22:30 falls
                // inside and the merchant counts as open.
                var @to = (item.To == "24:00" || item.To == "00:00") ? maxHours : TimeSpan.Parse(item.To);
                if (now >= from && now <= @to)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Возвращает текстовое представление статуса работы мерчанта
        /// На основании статуса и часов работы.
        /// </summary>
        /// <param name="merchant">Текущий мерчант</param>
        /// <returns>Возвращает текстовое представление статуса работы мерчанта
        /// На основании статуса и часов работы</returns>
        public static string GetWorkTimeStatusText(this MerchantViewModel merchant)
        {
            if (merchant.IsWorkEveryday())
                return Localize.GetText("Merchants.Everyday") ?? "";

            var schedule = merchant.Entity.ScheduleModel;
            if (schedule == null)
                return "";

            var currentDate = new[]
            {
                schedule.Sun,
                schedule.Mon,
                schedule.Tue,
                schedule.Wed,
                schedule.Thu,
                schedule.Fri,
                schedule.Sat
            };

            var day = (int) DateTime.Now.DayOfWeek;
            var currentDay = currentDate[day];
            if (currentDay == null || currentDay.Count <= 0)
                return Localize.GetText("Merchants.NotWorkingNow");

            var now = DateTime.Now.TimeOfDay;
            foreach (var item in currentDay)
            {
                var from = TimeSpan.Parse(item.From);
                // 00:00 becomes 24:00 so the displayed closing time reads as the end of the day,
                // and that string also selects maxHours for the comparison.
                var to = item.To == "00:00" ? "24:00" : item.To;
                var toTime = (to == "24:00") ? maxHours : TimeSpan.Parse(to);
                if (now >= from && now <= toTime)
                    return Localize.GetText("Merchants.WorkingNow") +" "+ Localize.GetText("Merchants.Until") + " " + to;
            }
            
            // Reached only when no slot contains now. The first and last slots are taken as the
            // day's earliest and latest, so slots are expected in time order.
            if (now < TimeSpan.Parse(currentDay.First().From))
                return Localize.GetText("Merchants.NotWorkingNow") +" "+ Localize.GetText("Merchants.Until") + " " + currentDay.First().From;
            
            if (now > ((currentDay.Last().To == "24:00" || currentDay.Last().To == "00:00") ? maxHours : TimeSpan.Parse(currentDay.Last().To)))
            {
                // The modulo wraps Saturday (6) to Sunday (0). If tomorrow has no slots, or now
                // falls in a gap between slots, the plain not-working text below is returned.
                var nextDay = currentDate[(day + 1) % currentDate.Length];
                if (nextDay != null && nextDay.Count > 0)
                    return Localize.GetText("Merchants.NotWorkingNow") +" "+ Localize.GetText("Merchants.Until") + " " + nextDay.First().From;
            }

            return Localize.GetText("Merchants.NotWorkingNow") ?? "";
            
        }
    }
}
