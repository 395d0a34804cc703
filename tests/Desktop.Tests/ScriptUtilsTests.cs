using System;
using System.Collections.Generic;
using ScriptUtils;
using Xunit;

namespace Desktop.Tests
{
    public class ScriptUtilsTests
    {
        [Fact]
        public void CompilesRunsAndReportsErrors()
        {
            Compiler.InitProps(new[] { new Compiler.PropInfo("Name") });
            var asm = Compiler.Build("CASE\r\nWHEN Name = \"sql01\" THEN \"Server\"\r\nELSE \"Other\"\r\nEND");
            Assert.False(asm.IsError, asm.ErrorText);
            var none = new Dictionary<string, FlexString>();
            var props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "name", "sql01" } };
            Assert.Equal("Server", Compiler.Run(asm.Asm, "Act", props, new LoggerProxy(), none, none, none).ToString());

            var bad = Compiler.Build("CASE\r\nWHEN Name = THEN \"Server\"\r\nEND");
            Assert.True(bad.IsError);
            Assert.Contains("CS1525", bad.ErrorText);
        }
    }
}
