using Newtonsoft.Json.Linq;
using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos.Chatbot;

namespace Cyleno.Reporter.Shared.Interfaces.Chatbot
{
    /// <summary>
    /// Клиент, обеспечивающий взаимодействие с API чат-бота
    /// </summary>
    public interface IChatbotClient : IDisposable
    {
        /// <summary>
        /// Выполняет авторизацию пользователя
        /// </summary>
        /// <param name="request">Модель запроса</param>
        /// <param name="cancellationToken">Токен отмены операции</param>
        Task<ChatbotAuthResponseDto> AuthorizeAsync(ChatbotAuthRequestDto request, CancellationToken cancellationToken);

        /// <summary>
        /// Выполняет аутентификацию
        /// </summary>
        /// <param name="accessTokenRequest">Модель запроса с токеном для Grafana</param>
        /// <param name="cancellationToken">Токен отмены операции</param>
        Task<JObject> AuthenticateAsync(JObject accessTokenRequest, CancellationToken cancellationToken);

        /// <summary>
        /// Выполняет скачивание компонента
        /// </summary>
        /// <param name="request">Запрос на скачивание</param>
        /// <param name="cancellationToken">Токен отмены операции</param>
        Task<ChatbotJavaScriptComponentDto> DownloadJavaScriptComponentAsync(ChatbotDownloadJavaScriptFileRequestDto request, CancellationToken cancellationToken);

        /// <summary>
        /// Выполняет скачивание манифеста актуального компонента с указанной версией
        /// </summary>
        /// <param name="request">Запрос на скачивание манифеста</param>
        /// <param name="cancellationToken">Токен отмены операции</param>
        Task<ChatbotJavaScriptComponentManifestDto> DownloadJavaScriptComponentManifestAsync(ChatbotDownloadJavaScriptFileManifestRequestDto request, CancellationToken cancellationToken);
    }
}
