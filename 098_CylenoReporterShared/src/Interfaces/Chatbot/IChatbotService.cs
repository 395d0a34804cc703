using System;
using System.Threading;
using System.Threading.Tasks;
using Cyleno.Reporter.Shared.Dtos.Chatbot;
using Cyleno.Reporter.Shared.Infos.Chatbot;

namespace Cyleno.Reporter.Shared.Interfaces.Chatbot
{
    /// <summary>
    /// Сервис для взаимодействия с чат-ботом
    /// </summary>
    public interface IChatbotService : IDisposable
    {
        /// <summary>
        /// Выполняет аутентификацию
        /// </summary>
        /// <param name="request">Запрос аутентификации</param>
        /// <param name="userSid">Идентификатор пользователя Cyleno ONE</param>
        /// <param name="cancellationToken">Токен отмены операции</param>
        Task<ChatbotAuthenticateResponseInfo> AuthenticateAsync(ChatbotAuthenticateRequest request, string userSid, CancellationToken cancellationToken);

        /// <summary>
        /// Скачивает JS-компонент кнопки для указанного пользователя
        /// </summary>
        /// <param name="userSid">Идентификатор пользователя, которому нужно отдать компонент</param>
        /// <param name="cancellationToken">Токен отмены операции</param>
        Task<ChatbotJavaScriptComponentDto> DownloadJavaScriptComponentAsync(string userSid, CancellationToken cancellationToken);

        /// <summary>
        /// Получить сведения о настройках использования Chatbot
        /// </summary>
        /// <param name="requestCancel">Токен отмены операции</param>
        Task<ChatbotServiceInfoDto> GetServiceInfoAsync(CancellationToken requestCancel);
    }
}
