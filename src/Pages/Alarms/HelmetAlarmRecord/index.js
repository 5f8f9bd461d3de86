// The alarm records in the filter's window, of the chosen device or of any; each opens its position.
const list = document.getElementById('list'), filter = document.getElementById('filter');
const refresh = () => ui.fill(list, `/api/helmet/helmet-alarm-record?startTime=${filter.FilterStartTime.value}&endTime=${filter.FilterEndTime.value}&clientId=${filter.ClientId.value}`,
    ['recordTime', 'clientName', 'deviceNo', 'areaName', 'lng', 'lat'],
    [{ text: 'Edit', modal: record => `${list.dataset.edit}?Id=${record.id}`, saved: refresh },
        { text: 'Position', href: record => `/Helmet/Alarms/HelmetAlarmRecord/Position?Lng=${record.lng}&Lat=${record.lat}` }]);
filter.onchange = refresh;
document.getElementById('new').onclick = () => ui.modal(list.dataset.create, refresh);
refresh();
