// The areas. No map service can be had here: in the dialog, each click on the drawing surface adds a point of the
// area's outline to ShapeData, and a stored outline is drawn again.
const list = document.getElementById('list');
const draw = dialog => {
    const canvas = dialog.querySelector('canvas'), context = canvas.getContext('2d'), shapeData = dialog.querySelector('#ViewModel_ShapeData');
    const points = shapeData.value ? JSON.parse(shapeData.value) : [];
    const paint = () => {
        context.clearRect(0, 0, canvas.width, canvas.height);
        context.beginPath();
        points.forEach(([x, y]) => context.lineTo(x, y));
        context.closePath();
        context.stroke();
    };
    canvas.onclick = event => {
        points.push([event.offsetX, event.offsetY]);
        shapeData.value = JSON.stringify(points);
        paint();
    };
    paint();
};
const refresh = () => ui.fill(list, '/api/helmet/helmet-area', ['name', 'index', 'order', 'remark'],
    [{ text: 'Edit', modal: area => `${list.dataset.edit}?Id=${area.id}`, saved: refresh, opened: draw }]);
document.getElementById('new').onclick = () => ui.modal(list.dataset.create, refresh, draw);
refresh();
