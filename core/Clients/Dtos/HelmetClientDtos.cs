/*
 * Carries clients and their setting profiles to and from the dialogs and the list endpoints. Each
 * create-and-update form holds the stored fields, and each listed form only adds the Id. A client
 * names its profile through the optional SettingId.
 */
using Zalvotia.Ics.Helmet.Enums;

namespace Zalvotia.Ics.Helmet.Clients.Dtos;

public class CreateUpdateHelmetClientDto
{
    public string Code { get; set; }

    public string Name { get; set; }

    public HelmetClientType ClientType { get; set; }

    public Guid? SettingId { get; set; }

    public string Remark { get; set; }
}

public class HelmetClientDto : CreateUpdateHelmetClientDto
{
    public Guid Id { get; set; }
}

public class CreateUpdateHelmetClientSettingDto
{
    public string Name { get; set; }

    public int Interval { get; set; }

    public Guid? MessageGroupId { get; set; }

    public string Remark { get; set; }
}

public class HelmetClientSettingDto : CreateUpdateHelmetClientSettingDto
{
    public Guid Id { get; set; }
}
