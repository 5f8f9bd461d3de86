// The setting profiles; the group column shows the message center group's name.
const list = document.getElementById('list');
const refresh = () => ui.fill(list, '/api/helmet/helmet-client-setting',
    ['name', 'interval', setting => setting.messageGroupId && ui.get(`/api/ics/message-center/message-center-group/${setting.messageGroupId}`).then(group => group.name), 'remark'],
    [{ text: 'Edit', modal: setting => `${list.dataset.edit}?Id=${setting.id}`, saved: refresh }]);
document.getElementById('new').onclick = () => ui.modal(list.dataset.create, refresh);
refresh();
