/*
 * Requires each request to report which EN_REQ_ACTION it performs.
 */
namespace PelroLio.Models
{
    public interface IBaseActionModelRequest
    {
        EN_REQ_ACTION ACTION_REQ_CODE { get; }
    }
}
