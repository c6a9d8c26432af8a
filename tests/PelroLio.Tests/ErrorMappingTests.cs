/*
 * Checks that the two exception extensions turn each exception in Cases into a failed Outcome, and
 * that the error type on each Outcome matches the kind expected for that row. No server is
 * involved, so the mapping is tested on exception values alone.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json;
using PelroLio;
using PelroLio.Error;
using PelroLio.Server;
using Xunit;

namespace PelroLio.Tests
{
    public class ErrorMappingTests
    {
        /// <summary>
        /// Each row gives an exception with its expected data and media types. RemoteException rows
        /// differ only in status: 400 expects invalidData and 500 expects generic. The
        /// InvalidOperationException row expects generic for both.
        /// </summary>
        public static TheoryData<Exception, DataException.Types, MediaException.Types> Cases => new TheoryData<Exception, DataException.Types, MediaException.Types>
        {
            { new RemoteException(400, "bad"), DataException.Types.invalidData, MediaException.Types.invalidData },
            { new RemoteException(500, "down"), DataException.Types.generic, MediaException.Types.generic },
            { new HttpRequestException("no route"), DataException.Types.nointernet, MediaException.Types.nointernet },
            { new TaskCanceledException(), DataException.Types.canceled, MediaException.Types.canceled },
            { new TimeoutException(), DataException.Types.timedOut, MediaException.Types.timedOut },
            { new JsonReaderException("bad json"), DataException.Types.invalidData, MediaException.Types.invalidData },
            { new InvalidOperationException(), DataException.Types.generic, MediaException.Types.generic },
        };

        [Theory]
        [MemberData(nameof(Cases))]
        public void ExceptionsBecomeFailedOutcomesOfTheirKind(Exception ex, DataException.Types dataType, MediaException.Types mediaType)
        {
            // Both conversions start from the same exception, so each row compares the data and
            // media mappings side by side.
            Outcome<string, DataException> data = ex.ReturnDataException<string>();
            Outcome<string, MediaException> media = ex.ReturnMediaException<string>();

            Assert.False(data.Success);
            Assert.Equal(dataType, data.Error.Type);
            Assert.False(media.Success);
            Assert.Equal(mediaType, media.Error.Type);
        }
    }
}
