/*
 * Base class for exceptions that carry text for the UI and an HTTP status. The constructor picks
 * the status from an explicit value, from the Data of the inner exception, or from a table of
 * HRESULT codes. It then sets HResult from that status when no HRESULT was given. The values live
 * in Exception.Data, so they travel with the exception and are printed by ToString.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Exceptions
{
    public class BaseUiException : Exception
    {
        /// <summary>
        /// HResult of a plain Exception; a passed hresult equal to this counts as not given, so the
        /// HTTP status chooses HResult instead.
        /// </summary>
        private static readonly int DefaultHresult = new Exception().HResult;

        private static readonly List<(ErrorCode? hresult, int? httpCode)> ErrorCodeToHttpCodeMap = new List<(ErrorCode?, int?)>
        {
            ((ErrorCode)(-2147024891), 403),
            ((ErrorCode)(-2147020583), 523),
            ((ErrorCode)(-2147023728), 404),
            ((ErrorCode)(-2147024894), 404),
            ((ErrorCode)(-2147024809), 400),
            ((ErrorCode)(-2147020579), 400),
            ((ErrorCode)(-2147024846), 400),
            ((ErrorCode)(-2137260026), 400),
            ((ErrorCode)(-2137260023), 422)
        };

        /// <summary>
        /// This property and the next two are kept in Exception.Data under their own names rather
        /// than in fields, so another exception wrapping this one can read them.
        /// </summary>
        public string TextForUi
        {
            get => Data[nameof(TextForUi)] as string;
            protected set => Data[nameof(TextForUi)] = value;
        }

        public int? HttpCode
        {
            get => Data[nameof(HttpCode)] as int?;
            protected set => Data[nameof(HttpCode)] = value;
        }

        public string TypeName
        {
            get => Data[nameof(TypeName)] as string;
            protected set => Data[nameof(TypeName)] = value;
        }

        protected BaseUiException(string uiText, int? httpCode = null, Exception innerException = null, int? hresult = null, int? defaultHttpCode = null) : base(uiText, innerException)
        {
            TextForUi = uiText;
            // The first non-null value wins, in this order: the explicit code, a status stored in
            // the Data of the inner exception or of its own inner exception, the table entry for
            // hresult, the table entry for the inner HResult, defaultHttpCode, and finally 500.
            // For example, a null httpCode with an inner exception whose Data holds 404 gives 404.
            HttpCode =
                httpCode
                ?? TryGetHttpCode(innerException)
                ?? TryGetHttpCode(hresult)
                ?? TryGetHttpCode(innerException?.HResult)
                ?? defaultHttpCode
                ?? 500;

            hresult = hresult == DefaultHresult ? null : hresult;
            // The reverse lookup takes the first table pair with this status, so 404 yields the
            // HRESULT of the first 404 pair. A status missing from the table, such as 500, leaves
            // HResult as the base constructor set it.
            HResult = hresult ?? TryGetHresult(HttpCode) ?? HResult;
        }

        /// <summary>
        /// FirstOrDefault returns a tuple of nulls when nothing matches, so an unknown or null code
        /// yields null.
        /// </summary>
        private static int? TryGetHttpCode(int? hresult)
            => ErrorCodeToHttpCodeMap.FirstOrDefault(p => (int?)p.hresult == hresult).httpCode;

        private static int? TryGetHresult(int? httpCode)
            => (int?)ErrorCodeToHttpCodeMap.FirstOrDefault(p => p.httpCode == httpCode).hresult;

        private static int? TryGetHttpCode(Exception ex)
            => ex != null ? ex.Data[nameof(HttpCode)] as int? ?? ex.InnerException?.Data[nameof(HttpCode)] as int? : null;

        /// <summary>
        /// Get full exception info: message, data and stack trace
        /// </summary>
        public override string ToString()
        {
            var dataLines =
                from pair in Data.OfType<DictionaryEntry>()
                select $"\r\n\t{pair.Key}: {pair.Value}";
            return base.ToString() + string.Concat(dataLines);
        }
    }
}
