/*
 * Declares no members, so deserializing into it fills nothing.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace PelroLio.Models
{
    public class REM_CheckTokenModel
    {

    }
}
