using System;
using System.Collections.Generic;
using MvvmCross.Commands;
using System.Threading.Tasks;
using Caldavex.Core.Models;
using Caldavex.Core.Platform.Map.Models;

namespace Caldavex.Core.Platform.Map.Interfaces
{
    /// <summary>
    /// Bridges shared annotations of type TGeoAnnotation to the native map object TAnnotation; it
    /// is IDisposable, so it is disposed together with its map.
    /// </summary>
    public interface IMapAdapter<TGeoAnnotation, TAnnotation> : IDisposable
        where TGeoAnnotation : IGeoAnnotation
    {
        /// <summary>
		/// Команда для нажатия на точку.
		/// </summary>
		MvxCommand<TGeoAnnotation> SelectedAnnotationCommand { get; set; }

        /// <summary>
        /// Элементы отображаемые на карте.
        /// </summary>
        IList<TGeoAnnotation> ItemsSource { get; set; }

        /// <summary>
		/// Получает нативный объект точки из геометки.
		/// </summary>
		/// <param name="annotation">Геометодка.</param>
		/// <returns>Результат операции.</returns>
		Task<TAnnotation> GetAnnotation(TGeoAnnotation annotation);

        /// <summary>
		/// Передвинуть камеру на определенные координаты.
		/// </summary>
		/// <param name="parameters">Параметры камеры.</param>
		/// <param name="animated">Анимировать или нет.</param>
		void MoveCameraTo(MoveCameraParameters parameters, bool animated = true);

        /// <summary>
        /// Перезагрузить все.
        /// </summary>
        void ReloadAll();
    }
}
