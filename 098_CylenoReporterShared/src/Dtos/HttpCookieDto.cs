/*
 * Describes a cookie. Unless overridden, it uses path "/", is Secure and HttpOnly with Strict
 * SameSite, and leaves Expires null.
 */
using System;

using MelneRio.Enums;

namespace Cyleno.Reporter.Shared.Dtos
{
    public class HttpCookieDto
    {
        public string Key { get; set; }

        public string Value { get; set; }

        public string Path { get; set; } = "/";

        public bool Secure { get; set; } = true;

        public bool HttpOnly { get; set; } = true;

        public ReporterWebApiCookieSameSite SameSite { get; set; } = ReporterWebApiCookieSameSite.Strict;

        public DateTimeOffset? Expires { get; set; }
    }
}
