// The client list of the page's type, for helmets and forklifts alike; the setting column shows the profile's name.
const list = document.getElementById('list');
const settingNames = ui.get('/api/helmet/helmet-client-setting').then(result => new Map(result.items.map(setting => [setting.id, setting.name])));
const refresh = () => ui.fill(list, `/api/helmet/helmet-client?clientType=${document.getElementById('ClientType').value}`,
    ['code', 'name', client => settingNames.then(names => names.get(client.settingId)), 'remark'],
    [{ text: 'Edit', modal: client => `${list.dataset.edit}?Id=${client.id}`, saved: refresh }]);
document.getElementById('new').onclick = () => ui.modal(list.dataset.create, refresh);
refresh();
