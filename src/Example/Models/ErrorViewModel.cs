/*
 * Carries the error page's request id; ShowRequestId is false when that id is null or empty.
 */
namespace Example.Models;

public class ErrorViewModel
{
    public string? RequestId { get; set; }

    public bool ShowRequestId => !string.IsNullOrEmpty(RequestId);
}
