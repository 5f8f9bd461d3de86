// Stand-in for the theme's list filling and modal dialogs, and for EasySelector's searched selects.
const ui = {
    get: url => fetch(url).then(response => response.json()),
    // Fills the table's body from the items of url. A column is a field name or a function of the item, whose
    // value may be a promise; an action gives a link (href) or a dialog (modal, then saved) for the item.
    fill: (table, url, columns, actions = []) => ui.get(url).then(result => {
        const body = table.tBodies[0];
        body.innerHTML = '';
        result.items.forEach(item => {
            const row = body.insertRow();
            columns.forEach(column => {
                const cell = row.insertCell();
                Promise.resolve(typeof column === 'function' ? column(item) : item[column]).then(value => cell.textContent = value ?? '');
            });
            const cell = row.insertCell();
            actions.forEach(action => {
                const link = cell.appendChild(document.createElement('a'));
                link.textContent = action.text;
                link.href = action.href ? action.href(item) : '#';
                if (action.modal) link.onclick = () => (ui.modal(action.modal(item), action.saved, action.opened), false);
                cell.append(' ');
            });
        });
    }),
    // Opens the dialog page at url and posts its form there: 204 closes it and calls saved; any other answer is
    // shown in the dialog.
    modal: (url, saved, opened) => fetch(url).then(response => response.text()).then(html => {
        const dialog = document.getElementById('ui-modal'), error = dialog.querySelector('.ui-error');
        dialog.firstElementChild.innerHTML = html;
        error.textContent = '';
        const form = dialog.querySelector('form');
        form.onsubmit = () => (fetch(url, { method: 'POST', body: new FormData(form) }).then(response => {
            if (response.status === 204) {
                dialog.close();
                saved?.();
            } else {
                response.text().then(text => error.textContent = text || response.statusText);
            }
        }), false);
        dialog.querySelectorAll('select[data-list-url]').forEach(ui.selector);
        dialog.showModal();
        opened?.(dialog);
    }),
    // A select whose options are searched on the server by the text typed into the search box before it.
    selector: select => {
        const data = select.dataset, search = select.previousElementSibling;
        const show = items => {
            const value = select.value;
            select.innerHTML = '<option value=""></option>';
            items.forEach(item => select.add(new Option(item[data.text], item[data.key], false, item[data.key] === value)));
        };
        search.oninput = () => ui.get(`${data.listUrl}?${data.filter}=${encodeURIComponent(search.value)}&maxResultCount=${data.pageSize}`)
            .then(result => show(result[data.items]));
        if (select.value) ui.get(data.singleUrl.replace('{id}', select.value)).then(item => show([item]));
        else search.oninput();
    }
};
