/*
 * Exercises the script compiler and its value types end to end: expressions are built into an
 * assembly, checked through the IsError and ErrorText pair, then executed by Compiler.Run with
 * property, tag and logger inputs. Build compiles CASE expressions that run as "Act" with
 * name-keyed properties, while BuildCondition compiles conditions that run as "Act1" with id-keyed
 * properties and a tag dictionary. The two Run calls take their dictionaries and logger in
 * different orders. The last tests pin down case-insensitive FlexString comparison and
 * concatenation, and how xDate reads a FlexNumber file time.
 */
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
            // Registers Name as a known property before Build compiles the CASE text that refers
            // to it.
            Compiler.InitProps(new[] { new Compiler.PropInfo("Name") });
            var asm = Compiler.Build("CASE\r\nWHEN Name = \"sql01\" THEN \"Server\"\r\nELSE \"Other\"\r\nEND");
            Assert.False(asm.IsError, asm.ErrorText);
            var none = new Dictionary<string, FlexString>();
            // The dictionary ignores case, so the key "name" still serves the expression's Name,
            // and sql01 selects the first WHEN branch, giving Server.
            var props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase) { { "name", "sql01" } };
            Assert.Equal("Server", Compiler.Run(asm.Asm, "Act", props, new LoggerProxy(), none, none, none).ToString());

            // The WHEN clause has no right-hand operand, so Build reports the failure through
            // IsError and ErrorText instead of throwing.
            var bad = Compiler.Build("CASE\r\nWHEN Name = THEN \"Server\"\r\nEND");
            Assert.True(bad.IsError);
            Assert.Contains("CS1525", bad.ErrorText);
        }

        [Fact]
        public void WildcardConditionIgnoresCaseOfTheValue()
        {
            // Id 861 tests the object's tags: the tag env of value PROD01 against the mask prod*.
            var asm = Compiler.BuildCondition("MatchesWildcard(861,\"/tags/env/prod*\")");
            Assert.False(asm.IsError, asm.ErrorText);
            var none = new Dictionary<string, FlexString>();
            var tags = new Dictionary<string, FlexString> { { "env", new FlexString("PROD01") } };
            var props = new Dictionary<uint, object> { { 861u, "" } };
            // PROD01 matches prod* only when case is ignored, so a true result shows the wildcard
            // comparison folds case.
            Assert.Equal(true, Compiler.Run(asm.Asm, "Act1", props, tags, none, none, new LoggerProxy()));
        }

        [Fact]
        public void TagTextConditionsIgnoreCaseOfTheValue()
        {
            // The tag env of value PROD01 starts with prod and contains od0.
            var none = new Dictionary<string, FlexString>();
            var tags = new Dictionary<string, FlexString> { { "env", new FlexString("PROD01") } };
            var props = new Dictionary<uint, object> { { 861u, "" } };
            // Each tuple pairs a condition with its expected result: PROD01 starts with prod, and
            // it contains od0 once case is ignored, so NotContainsValue gives false.
            foreach (var check in new[] { Tuple.Create("StartsWithValue(861,\"/tags/env/prod\")", true), Tuple.Create("NotContainsValue(861,\"/tags/env/od0\")", false) })
            {
                var asm = Compiler.BuildCondition(check.Item1);
                Assert.False(asm.IsError, asm.ErrorText);
                Assert.Equal(check.Item2, Compiler.Run(asm.Asm, "Act1", props, tags, none, none, new LoggerProxy()));
            }
        }

        [Fact]
        public void EqualTextIsNeitherLessNorGreater()
        {
            // sql01 and SQL01 compare as equal, so neither strict operator holds while <= does;
            // the sql02 line checks that unequal values still order.
            Assert.False(new FlexString("sql01") < new FlexString("SQL01"));
            Assert.False(new FlexString("sql01") > new FlexString("SQL01"));
            Assert.True(new FlexString("sql01") <= new FlexString("SQL01"));
            Assert.True(new FlexString("sql01") < new FlexString("sql02"));
        }

        [Fact]
        public void PrefixingTextLeavesTheValueAsItWas()
        {
            var env = new FlexString("PROD01");
            // Adding a string in front must yield a new value; the next assertion checks that env
            // still reads PROD01.
            Assert.Equal("env-PROD01", ("env-" + env).ToString());
            Assert.Equal("PROD01", env.ToString());
        }

        [Fact]
        public void DateFromANumberReadsTheWholeFileTime()
        {
            // A file time counts 100-nanosecond ticks since 1601 and needs more than 32 bits, so a
            // truncated number would not give the year 2024.
            long fileTime = new DateTime(2024, 3, 5, 12, 0, 0, DateTimeKind.Utc).ToFileTimeUtc();
            Assert.Equal(2024, new xDate(new FlexNumber(fileTime)).Date.Year);
        }
    }
}
