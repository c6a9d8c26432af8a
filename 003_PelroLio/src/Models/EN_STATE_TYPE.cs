/*
 * State type codes; NONE is the zero default and F the only other.
 */
using Newtonsoft.Json;

namespace PelroLio.Models
{
    public enum EN_STATE_TYPE
    {
        NONE,
        F
    }
}
