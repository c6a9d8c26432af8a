/*
 * Checks conversions the models do on their own, with no server: command names to EN_SYS_COMMANDS,
 * a build string to a number, and date and time strings to a DateTime.
 */
using System;
using System.Collections.Generic;
using PelroLio.Models;
using PelroLio.Server;
using Xunit;

namespace PelroLio.Tests
{
    public class ModelConversionTests
    {
        [Fact]
        public void SysCommandsKnownByNameOthersAreNull()
        {
            // Only the exact upper-case name matches. Lower case, unknown and empty names all
            // become NULL, and the list keeps its length of four.
            var response = new SysCommandResponse { Commands = new List<string> { "LOGOUT", "logout", "BOGUS", "" } };

            Assert.Equal(new[] { EN_SYS_COMMANDS.LOGOUT, EN_SYS_COMMANDS.NULL, EN_SYS_COMMANDS.NULL, EN_SYS_COMMANDS.NULL }, response.COMMANDS);
        }

        [Fact]
        public void BuildNumberParsedAndZeroWhenNotANumber()
        {
            // A string that is not wholly numeric, such as 4x2, gives 0 rather than throwing.
            Assert.Equal(42, new VersionInfo { BuildString = "42" }.Build);
            Assert.Equal(0, new VersionInfo { BuildString = "4x2" }.Build);
        }

        [Fact]
        public void CheckDateJoinsDateAndTime()
        {
            // Date is given as yyyyMMdd and Time as HHmmss. A missing Time gives midnight, and a
            // dashed date gives null even when a Time is present.
            Assert.Equal(new DateTime(2022, 7, 1, 8, 30, 5), new BarcodeCheckModel { Date = "20220701", Time = "083005" }.DateTimeCheck);
            Assert.Equal(new DateTime(2022, 7, 1), new BarcodeCheckModel { Date = "20220701" }.DateTimeCheck);
            Assert.Null(new BarcodeCheckModel { Date = "2022-07-01", Time = "083005" }.DateTimeCheck);
        }
    }
}
