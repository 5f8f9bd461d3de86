// Stand-in for the platform's message center module: its group endpoints, over the groups listed in the host's
// settings under MessageCenter:Groups.
using Microsoft.AspNetCore.Mvc;
using Microsoft.Extensions.Configuration;

namespace Stubs.MessageCenter;

public record MessageCenterGroup(Guid Id, string Name);

[ApiController]
[Route("api/ics/message-center/message-center-group")]
public class MessageCenterGroupController(IConfiguration configuration) : ControllerBase
{
    private List<MessageCenterGroup> Groups =>
        configuration.GetSection("MessageCenter:Groups").Get<List<MessageCenterGroup>>() ?? new();

    [HttpGet]
    public object GetList(string filter, int maxResultCount = 10) => new
    {
        items = Groups.Where(group => string.IsNullOrEmpty(filter) || group.Name.Contains(filter, StringComparison.OrdinalIgnoreCase))
            .Take(maxResultCount)
    };

    [HttpGet("{id}")]
    public ActionResult<MessageCenterGroup> Get(Guid id) =>
        Groups.FirstOrDefault(group => group.Id == id) is { } found ? found : NotFound();
}
